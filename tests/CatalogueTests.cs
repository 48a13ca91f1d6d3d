/*
 * Inserts one dress per category under fresh codes. It then expects the full list to show every
 * new picture and the total row count, and each category page to show only the picture of its own
 * category.
 */
using System.Collections.Generic;
using Xunit;

namespace projEAD.Tests
{
    public class CatalogueTests
    {
        [Fact]
        public void EveryDressIsListedAndEachCategoryPageListsOnlyItsOwn()
        {
            var codes = new Dictionary<string, int>();
            foreach (var category in new[] { "Barat", "Walima", "Mehndi" })
            {
                codes[category] = Db.NewCode();
                Db.Scalar("INSERT INTO \"Dress\" (\"DressCode\", \"DesignerName\", \"Category\", \"Picture\") VALUES (@p0, 'Catalogue', @p1, @p2)",
                    codes[category], category, "Images/" + codes[category] + ".jpg");
            }

            string all = new Visitor().Page("Home/Index");
            // The count is read after the inserts and over the whole table, so it includes rows
            // left by earlier runs and other tests.
            Assert.Contains("<p>" + Db.Scalar("SELECT count(*) FROM \"Dress\"") + " dresses</p>", all);
            var pages = new Dictionary<string, string> { { "Barat", "Home/Index2" }, { "Walima", "Home/Index3" }, { "Mehndi", "Home/Index4" } };
            foreach (var page in pages)
            {
                string html = new Visitor().Page(page.Value);
                foreach (var code in codes)
                {
                    string img = "src=\"/Images/" + code.Value + ".jpg\"";
                    Assert.Contains(img, all);
                    if (code.Key == page.Key) Assert.Contains(img, html); else Assert.DoesNotContain(img, html);
                }
            }
        }
    }
}
