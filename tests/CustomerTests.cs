/*
 * Signs customers up, in and out through the Home pages and checks the cart and search against the
 * database. SignedUp makes each name unique from a fresh code and expects sign-up to redirect to
 * /Home/Index. The line asking to sign in is what marks a visitor the site treats as signed out.
 */
using Xunit;

namespace projEAD.Tests
{
    public class CustomerTests
    {
        const string SignInLine = "sign in</a> first";

        static Visitor SignedUp(out string name)
        {
            name = "customer" + Db.NewCode();
            var v = new Visitor();
            Assert.Equal("/Home/Index", v.PostForm("Home/signUp", "UserName", name, "Password", "pw",
                "EmailId", "a@b.pk", "ContactNo", "0300", "Address", "Lahore"));
            return v;
        }

        [Fact]
        public void SignedUpCustomerSignsInAndOut()
        {
            string name;
            var v = SignedUp(out name);
            Assert.Equal("a@b.pk", Db.Scalar("SELECT \"EmailId\" FROM \"Customer\" WHERE \"UserName\" = @p0", name));
            // A wrong password to save1 is expected to go to the sign-in page Index5, and the
            // right one to Home/Index.
            Assert.Equal("/Home/Index5", v.PostForm("Home/save1", "u", name, "p", "wrong"));
            Assert.Equal("/Home/Index", v.PostForm("Home/save1", "u", name, "p", "pw"));
            Assert.Equal("/Home/Index", v.RedirectOf(v.Get("Home/logout")));
            // Once signed out, adding to the cart from the Barat page redirects back to Index2,
            // which then shows the sign-in line.
            Assert.Equal("/Home/Index2", v.RedirectOf(v.Get("Home/cartsave2/1")));
            Assert.Contains(SignInLine, v.Page("Home/Index2"));
        }

        [Fact]
        public void SignedInCustomerAddsToCartAndSeesIt()
        {
            string name;
            var v = SignedUp(out name);
            v.PostForm("Home/save1", "u", name, "p", "pw");
            int code = Db.NewCode();
            Assert.Equal("/Home/Index3", v.RedirectOf(v.Get("Home/cartsave3/" + code)));
            // ProId is matched as text, so the code is passed as a string.
            Assert.Equal(1L, Db.Scalar("SELECT count(*) FROM \"Cart\" WHERE \"ProId\" = @p0", code.ToString()));
            Assert.DoesNotContain(SignInLine, v.Page("Home/Index3"));
            Assert.Contains("Dress " + code + "</li>", v.Page("Home/viewCart"));

            var other = SignedUp(out name);
            other.PostForm("Home/save1", "u", name, "p", "pw");
            // A second customer who has added nothing, and a visitor who never signed in, are both
            // expected to be sent from viewCart to Index3.
            Assert.Equal("/Home/Index3", other.RedirectOf(other.Get("Home/viewCart")));
            var visitor = new Visitor();
            Assert.Equal("/Home/Index3", visitor.RedirectOf(visitor.Get("Home/viewCart")));
        }

        [Fact]
        public void SignedOutVisitorAddsNothingToCart()
        {
            var v = new Visitor();
            int code = Db.NewCode();
            Assert.Equal("/Home/Index4", v.RedirectOf(v.Get("Home/cartsave4/" + code)));
            Assert.Equal(0L, Db.Scalar("SELECT count(*) FROM \"Cart\" WHERE \"ProId\" = @p0", code.ToString()));
            Assert.Contains(SignInLine, v.Page("Home/Index4"));
        }

        [Fact]
        public void SearchListsTheDesignersDressesAndNothingWithoutName()
        {
            int code = Db.NewCode();
            Db.Scalar("INSERT INTO \"Dress\" (\"DressCode\", \"DesignerName\", \"Category\") VALUES (@p0, @p1, 'Barat')", code, "Designer " + code);
            var v = new Visitor();
            // Search answers with JSON: a matching designer gives the code and name fields side by
            // side, while an unknown name or no name at all gives an empty array.
            Assert.Contains("\"DressCode\":" + code + ",\"DesignerName\":\"Designer " + code + "\"", v.Page("Home/search?nvlName=Designer%20" + code));
            Assert.Equal("[]", v.Page("Home/search?nvlName=Nobody" + code));
            Assert.Equal("[]", v.Page("Home/search"));
        }
    }
}
