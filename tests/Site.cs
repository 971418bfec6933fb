/*
 * HTTP client for the running site, used by the screen tests. Each Site has one CookieContainer
 * that keeps the session cookie set by Login, so later calls through that instance run as the
 * logged-in user, while a fresh Site has no session. Send returns the status, the body and the raw
 * response without judging them. Api builds on Send and fails on any status other than 200.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json.Linq;

namespace Tests
{
    /// <summary>A browser-like client of the running site (SITE_URL, set by run.sh), keeping its cookies.</summary>
    public class Site
    {
        public readonly CookieContainer Cookies = new CookieContainer();
        private readonly HttpClient _client;

        public Site()
        {
            // Falls back to local port 8080 when SITE_URL is unset.
            var url = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080";
            // Redirects are not followed, so a redirect comes back as its own status, which Api
            // then treats as a failure.
            _client = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = false }) { BaseAddress = new Uri(url) };
        }

        public static Site LoggedIn()
        {
            var site = new Site();
            site.Login("admin", "admin");
            return site;
        }

        public JObject Login(string userCode, string password)
        {
            // The login answer is parsed as a JSON object, whose "state" the tests expect to be
            // "success".
            return JObject.Parse(Send("POST", "/Login/DoAction", new JObject { ["user_code"] = userCode, ["password"] = password }).Body);
        }

        public (HttpStatusCode Status, string Body, HttpResponseMessage Response) Send(string method, string path, JObject json = null)
        {
            var request = new HttpRequestMessage(new HttpMethod(method), path);
            if (json != null) request.Content = new StringContent(json.ToString(), Encoding.UTF8, "application/json");
            // Blocking on Result makes every call synchronous.
            var response = _client.SendAsync(request).Result;
            return (response.StatusCode, response.Content.ReadAsStringAsync().Result, response);
        }

        /// <summary>An API call that must succeed; its JSON answer.</summary>
        public JToken Api(string method, string path, JObject json = null)
        {
            var (status, body, _) = Send(method, path, json);
            if (status != HttpStatusCode.OK) throw new Exception(method + " " + path + ": " + status + " " + body);
            // The answer is parsed as a JToken because it may be a bare number, such as a delete
            // count, or an object.
            return JToken.Parse(body);
        }
    }
}
