using System;
using System.Net;
using System.Linq;
using System.Net.Http;
using Npgsql;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace projEAD.Tests
{
    /// <summary>A visitor of the running site (site.sh start): keeps its cookies, follows no redirect.</summary>
    public class Visitor
    {
        public static readonly string WebRoot = System.IO.Path.GetFullPath(System.IO.Path.Combine(AppContext.BaseDirectory, "../../../../src"));

        public readonly HttpClient Http = new HttpClient(
            new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() })
        { BaseAddress = new Uri("http://127.0.0.1:8080/") };

        public HttpResponseMessage Get(string path) => Http.GetAsync(path).Result;

        public string Page(string path) => Http.GetStringAsync(path).Result;

        public string RedirectOf(HttpResponseMessage r) =>
            r.StatusCode == HttpStatusCode.Found ? r.Headers.Location.OriginalString : "no redirect: " + r.StatusCode;

        public HttpResponseMessage Post(string path, HttpContent content) => Http.PostAsync(path, content).Result;

        /// <summary>Posts a form of names and values, given in turn.</summary>
        public string PostForm(string path, params string[] fields) => RedirectOf(Post(path, new FormUrlEncodedContent(
            Enumerable.Range(0, fields.Length / 2).ToDictionary(i => fields[2 * i], i => fields[2 * i + 1]))));
    }

    /// <summary>The site's PostgreSQL database (site.sh db).</summary>
    public static class Db
    {
        static readonly Random random = new Random();

        /// <summary>A random dress code, unlikely to be taken by rows of earlier runs.</summary>
        public static int NewCode() => 100000 + random.Next(int.MaxValue - 100000);

        public static object Scalar(string sql, params object[] values)
        {
            using (var connection = new NpgsqlConnection("Host=127.0.0.1;Database=projead;Username=projead;Password=projead"))
            {
                connection.Open();
                var command = new NpgsqlCommand(sql, connection);
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("p" + i, values[i]);
                return command.ExecuteScalar();
            }
        }
    }
}
