/*
 * Drives the admin pages of the running site through Visitor and checks the results in the
 * database through Db. The static constructor inserts an admin named test-admin with password
 * right only when no such row exists, so repeated runs add no duplicate. SignIn posts the login
 * form and returns where the site redirects; Save posts the dress form as multipart data with the
 * picture as a file part.
 */
using System.IO;
using System.Net.Http;
using Xunit;

namespace projEAD.Tests
{
    public class AdminTests
    {
        static string SignIn(Visitor v, string password) => v.PostForm("Admin/login", "userName", "test-admin", "password", password);

        static AdminTests() => Db.Scalar("INSERT INTO \"AdminPanel\" (\"UserName\", \"Password\") SELECT 'test-admin', 'right' " +
            "WHERE NOT EXISTS (SELECT 1 FROM \"AdminPanel\" WHERE \"UserName\" = 'test-admin')");

        [Fact]
        public void SignInWithRightPasswordGoesOnToAddDress()
        {
            var v = new Visitor();
            // A wrong password is sent back to /Admin/Index, and the form page Index1 redirects to
            // /Admin until the right password is given; after Home/logout it redirects there
            // again.
            Assert.Equal("/Admin/Index", SignIn(v, "wrong"));
            Assert.Equal("/Admin", v.RedirectOf(v.Get("Admin/Index1")));
            Assert.Equal("/Admin/Index1", SignIn(v, "right"));
            Assert.Contains("Add a dress</h2>", v.Page("Admin/Index1"));
            v.Get("Home/logout");
            Assert.Equal("/Admin", v.RedirectOf(v.Get("Admin/Index1")));
        }

        static HttpResponseMessage Save(Visitor v, int code, string category, byte[] picture)
        {
            var form = new MultipartFormDataContent();
            form.Add(new StringContent(code.ToString()), "DressCode");
            form.Add(new StringContent("Test Designer"), "DesignerName");
            form.Add(new StringContent("1500"), "Price");
            form.Add(new StringContent("new"), "Status");
            form.Add(new StringContent(category), "Category");
            // With no picture the file part is left out of the form entirely, not sent empty.
            if (picture != null) form.Add(new ByteArrayContent(picture), "file", "dress.jpg");
            return v.Post("Admin/save", form);
        }

        static Visitor SignedIn()
        {
            var v = new Visitor();
            SignIn(v, "right");
            return v;
        }

        [Fact]
        public void AddedDressIsStoredWithItsPictureAndListed()
        {
            int code = Db.NewCode();
            var v = new Visitor();
            // A save before signing in is expected to redirect to /Admin and store no row;
            // count(*) comes back as a long, hence 0L.
            Assert.Equal("/Admin", v.RedirectOf(Save(v, code, "Mehndi", new byte[] { 0xFF, 0xD8, 0xFF })));
            Assert.Equal(0L, Db.Scalar("SELECT count(*) FROM \"Dress\" WHERE \"DressCode\" = @p0", code));
            v = SignedIn();
            Assert.Equal("/Admin", v.RedirectOf(Save(v, code, "Mehndi", new byte[] { 0xFF, 0xD8, 0xFF })));

            // The three posted bytes are expected under the site's Images folder, named by the
            // code, with the row keeping that relative path. The dress should show on the full
            // list and the Mehndi page (Index4) but not on the Barat one (Index2).
            Assert.Equal(3, File.ReadAllBytes(Path.Combine(Visitor.WebRoot, "Images", code + ".jpg")).Length);
            Assert.Equal("Images/" + code + ".jpg", Db.Scalar("SELECT \"Picture\" FROM \"Dress\" WHERE \"DressCode\" = @p0", code));
            string img = "src=\"/Images/" + code + ".jpg\"";
            Assert.Contains(img, new Visitor().Page("Home/Index"));
            Assert.Contains(img, new Visitor().Page("Home/Index4"));
            Assert.DoesNotContain(img, new Visitor().Page("Home/Index2"));
        }

        [Fact]
        public void SaveWithoutFileAddsNothing()
        {
            int code = Db.NewCode();
            var v = SignedIn();
            // Without a file the save is expected to go back to the form page Index1 and store
            // nothing.
            Assert.Equal("/Admin/Index1", v.RedirectOf(Save(v, code, "Barat", null)));
            Assert.Equal(0L, Db.Scalar("SELECT count(*) FROM \"Dress\" WHERE \"DressCode\" = @p0", code));
        }
    }
}
