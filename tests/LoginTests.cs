using System.Linq;
using System.Net;
using Xunit;

namespace Tests
{
    public class LoginTests
    {
        [Fact]
        public void TheSeedUserLogsInAndItsCookieOpensTheApi()
        {
            var site = new Site();
            var answer = site.Login("admin", "admin");

            Assert.Equal("success", (string)answer["state"]);
            // The forms authentication cookie is found by its name ending in AUTH.
            Assert.NotNull(site.Cookies.GetCookies(new System.Uri("http://127.0.0.1")).Cast<Cookie>().FirstOrDefault(c => c.Name.EndsWith("AUTH")));
            Assert.NotNull(site.Api("GET", "/api/sys/role")["totalRecords"]);
            // The home page needs the logged-in session to render the user's role name.
            Assert.Contains("Administrator", site.Send("GET", "/").Body);
        }

        [Fact]
        public void AWrongPasswordOrAnEmptyUserCodeIsRefused()
        {
            var site = new Site();
            var wrong = site.Login("admin", "nimda");
            Assert.Equal("error", (string)wrong["state"]);
            // StartsWith, with the app's own spelling, since the message may carry more after it.
            Assert.StartsWith("User Name or Passowrd is incorrent!", (string)wrong["message"]);

            var empty = site.Login("", "admin");
            Assert.Equal("User Name must be type in!", (string)empty["message"]);
            // A failed login sets no cookie, so the API stays closed.
            Assert.NotEqual(HttpStatusCode.OK, site.Send("GET", "/api/sys/user").Status);
        }

        [Fact]
        public void WithoutLoggingInAPageGoesToLoginAndTheApiIsRefused()
        {
            var site = new Site();

            var page = site.Send("GET", "/sys/user");
            Assert.Equal(HttpStatusCode.Found, page.Status);
            // Pages redirect to the login form with the asked-for path in ReturnUrl. The API gives
            // no redirect target.
            Assert.StartsWith("/Login?ReturnUrl=", page.Response.Headers.Location.OriginalString);

            var api = site.Send("GET", "/api/sys/user");
            Assert.NotEqual(HttpStatusCode.OK, api.Status);
            Assert.DoesNotContain("totalRecords", api.Body);
        }
    }
}
