using System.Net;
using System.Net.Http;

namespace projEAD.Tests
{
    /// <summary>A visitor of the running site (site.sh start): keeps its cookies, follows no redirect.</summary>
    public class Visitor
    {
        public readonly HttpClient Http = new HttpClient(
            new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() })
        { BaseAddress = new System.Uri("http://127.0.0.1:8080/") };

        public HttpResponseMessage Get(string path) => Http.GetAsync(path).Result;

        public string Page(string path) => Http.GetStringAsync(path).Result;

        public string RedirectOf(HttpResponseMessage r) =>
            r.StatusCode == HttpStatusCode.Found ? r.Headers.Location.OriginalString : "no redirect: " + r.StatusCode;
    }
}
