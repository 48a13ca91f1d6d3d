/*
 * Checks that a page comes back with the layout's admin link, and that an api path naming no
 * controller gives 404 with a message naming the missing controller.
 */
using System.Net;
using Xunit;

namespace projEAD.Tests
{
    public class StartTests
    {
        [Fact]
        public void PageIsBuiltThroughTheKernelAndRenderedInTheLayout()
        {
            var r = new Visitor().Get("Home/Index1");
            Assert.Equal(HttpStatusCode.OK, r.StatusCode);
            Assert.Contains("href=\"/Admin\"", r.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void ApiPathWithoutControllerIsNotFound()
        {
            var r = new Visitor().Get("api/nothing");
            Assert.Equal(HttpStatusCode.NotFound, r.StatusCode);
            Assert.Contains("controller named 'nothing'", r.Content.ReadAsStringAsync().Result);
        }
    }
}
