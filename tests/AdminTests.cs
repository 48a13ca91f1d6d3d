using System.IO;
using System.Net.Http;
using Xunit;

namespace projEAD.Tests
{
    public class AdminTests
    {
        static string SignIn(string password) => new Visitor().PostForm("Admin/login", "userName", "test-admin", "password", password);

        [Fact]
        public void SignInWithRightPasswordGoesOnToAddDress()
        {
            Db.Scalar("INSERT INTO \"AdminPanel\" (\"UserName\", \"Password\") SELECT 'test-admin', 'right' " +
                "WHERE NOT EXISTS (SELECT 1 FROM \"AdminPanel\" WHERE \"UserName\" = 'test-admin')");
            Assert.Equal("/Admin/Index1", SignIn("right"));
            Assert.Equal("/Admin/Index", SignIn("wrong"));
        }

        static HttpResponseMessage Save(int code, string category, byte[] picture)
        {
            var form = new MultipartFormDataContent();
            form.Add(new StringContent(code.ToString()), "DressCode");
            form.Add(new StringContent("Test Designer"), "DesignerName");
            form.Add(new StringContent("1500"), "Price");
            form.Add(new StringContent("new"), "Status");
            form.Add(new StringContent(category), "Category");
            if (picture != null) form.Add(new ByteArrayContent(picture), "file", "dress.jpg");
            return new Visitor().Post("Admin/save", form);
        }

        [Fact]
        public void AddedDressIsStoredWithItsPictureAndListed()
        {
            int code = Db.NewCode();
            Assert.Equal("/Admin", new Visitor().RedirectOf(Save(code, "Mehndi", new byte[] { 0xFF, 0xD8, 0xFF })));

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
            Assert.Equal("/Admin", new Visitor().RedirectOf(Save(code, "Barat", null)));
            Assert.Equal(0L, Db.Scalar("SELECT count(*) FROM \"Dress\" WHERE \"DressCode\" = @p0", code));
        }
    }
}
