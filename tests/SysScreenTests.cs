/*
 * End-to-end tests of the system user and role screens against the running site, each using a
 * ticks-based code unique to its test instance. They show that deleting a user or role through the
 * API leaves the row in place with state 2, so searches still find it afterwards. The user test
 * also logs in as the new user through a separate Site, which has its own cookies and therefore
 * its own session.
 */
using System;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class SysScreenTests
    {
        private readonly Site _site = Site.LoggedIn();
        private readonly string _code = "t" + DateTime.Now.Ticks;

        [Fact]
        public void AUserIsAddedFoundLogsInIsRenamedAndDeleted()
        {
            Assert.Contains("\"masterKeyName\":\"user_code\"", _site.Send("GET", "/sys/user").Body);
            Assert.Equal(1, (int)_site.Api("POST", "/api/sys/user/edit",
                new JObject { ["user_id"] = "0", ["user_code"] = _code, ["user_name"] = "Test user", ["password"] = "secret", ["state"] = "0" }));

            var found = _site.Api("GET", "/api/sys/user?page=1&rows=5&user_code=" + _code);
            Assert.Equal(1, (int)found["totalRecords"]);
            Assert.Equal("Test user", (string)found["data"][0]["user_name"]);
            // A new Site carries no cookies, so this login is checked apart from the admin
            // session.
            Assert.Equal("success", (string)new Site().Login(_code, "secret")["state"]);

            // The PUT omits the password and takes user_id from the search result.
            _site.Api("PUT", "/api/sys/user/edit", new JObject { ["user_id"] = found["data"][0]["user_id"], ["user_code"] = _code, ["user_name"] = "Renamed", ["state"] = "0" });
            // The edit page is addressed by user_code, not by user_id.
            Assert.Contains("\"user_name\":\"Renamed\"", _site.Send("GET", "/sys/user/edit/" + _code).Body);

            Assert.Equal(1, (int)_site.Api("DELETE", "/api/sys/user/edit/" + _code));
            var deleted = _site.Api("GET", "/api/sys/user?user_name=Renamed&user_code=" + _code)["data"][0];
            // The deleted user is still found, now with state 2.
            Assert.Equal(2, (int)deleted["state"]);
        }

        [Fact]
        public void ARoleIsAddedFoundChangedAndDeleted()
        {
            Assert.Contains("\"getUrl\":\"/api/sys/role\"", _site.Send("GET", "/sys/role").Body);
            _site.Api("POST", "/api/sys/role/edit", new JObject { ["role_code"] = _code, ["role_name"] = "Clerk", ["state"] = "0" });

            // The role is keyed on role_code, so the update needs no id.
            _site.Api("PUT", "/api/sys/role/edit", new JObject { ["role_code"] = _code, ["role_name"] = "Head clerk", ["remark"] = "changed" });
            var found = _site.Api("GET", "/api/sys/role?role_code=" + _code)["data"];
            Assert.Single(found);
            Assert.Equal("Head clerk", (string)found[0]["role_name"]);
            Assert.Equal("changed", (string)found[0]["remark"]);

            _site.Api("DELETE", "/api/sys/role/edit/" + _code);
            Assert.Equal("2", (string)_site.Api("GET", "/api/sys/role?role_code=" + _code)["data"][0]["state"]);
            // The deleted role row still holds the code, so a new insert with it must collide;
            // Send keeps the failure from throwing.
            Assert.Contains("Duplicate entry", _site.Send("POST", "/api/sys/role/edit", new JObject { ["role_code"] = _code }).Body);
        }
    }
}
