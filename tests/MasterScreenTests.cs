/*
 * Drives the running site end to end for two master screens, agency and tenant unit, through a
 * logged-in Site. Each test first checks that the screen's page carries its key setting. It then
 * creates a record under a name unique to this test instance, finds it by that name, updates it
 * and deletes it. xUnit builds a new instance for every test, so each test gets its own login
 * session and its own name, and searches by that name return only the rows this test made.
 */
using System;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class MasterScreenTests
    {
        private readonly Site _site = Site.LoggedIn();
        /// <summary>
        /// Prefixing the current ticks with "t" gives a name unlikely to match rows left by earlier
        /// runs.
        /// </summary>
        private readonly string _name = "t" + DateTime.Now.Ticks;

        [Fact]
        public void AnAgencyIsAddedFoundChangedAndDeleted()
        {
            // The page HTML embeds the screen's configuration as JSON, so this key name shows that
            // the screen's setup reached the page.
            Assert.Contains("\"masterKeyName\":\"Agency_Id\"", _site.Send("GET", "/master/agency").Body);
            // The insert sends Agency_Id "0", so the real id is learned afterwards by searching on
            // the unique name.
            _site.Api("POST", "/api/master/agency/edit", new JObject { ["Agency_Id"] = "0", ["Agency_Name"] = _name, ["Agency_Desc"] = "first" });
            var id = (string)_site.Api("GET", "/api/master/agency?Agency_Name=" + _name)["data"][0]["Agency_Id"];

            _site.Api("PUT", "/api/master/agency/edit", new JObject { ["Agency_Id"] = id, ["Agency_Name"] = _name, ["Agency_Desc"] = "second" });
            Assert.Contains("\"Agency_Desc\":\"second\"", _site.Send("GET", "/master/agency/edit/" + id).Body);

            // The DELETE answer must parse as the integer 1.
            Assert.Equal(1, (int)_site.Api("DELETE", "/api/master/agency/edit/" + id, new JObject { ["Agency_Id"] = id }));
            // Once the row is deleted, the same name search must report zero records.
            Assert.Equal(0, (int)_site.Api("GET", "/api/master/agency?Agency_Name=" + _name)["totalRecords"]);
        }

        [Fact]
        public void AUnitGetsItsComposedIdIsChangedAndDeletedAndCannotBeAddedTwice()
        {
            Assert.Contains("\"IDField\":\"Unit_Id\"", _site.Send("GET", "/tenant_mtce/unit").Body);
            var unit = new JObject
            {
                ["Unit_Id"] = "", ["Premises"] = _name, ["Premises_Shortname"] = _name, ["Floor"] = "3", ["Unit"] = "A",
                ["Gross_Area"] = "100", ["Net_Area"] = "90", ["Lettable_Area"] = "80", ["Rentable_Area"] = "70"
            };
            _site.Api("POST", "/api/tenant_mtce/unit/edit", unit);
            var id = (string)_site.Api("GET", "/api/tenant_mtce/unit?Floor=3&Premises=" + _name)["data"][0]["Unit_Id"];
            // The server composes Unit_Id from Premises, Floor and Unit: a name "t123" with Floor
            // "3" and Unit "A" gives "t1233A".
            Assert.Equal(_name + "3A", id);
            // Send is used here instead of Api because Send never throws on a non-OK status, and
            // the body must carry the duplicate key message.
            Assert.Contains("Duplicate entry", _site.Send("POST", "/api/tenant_mtce/unit/edit", unit).Body);

            unit["Unit_Id"] = id;
            unit["Gross_Area"] = "120";
            _site.Api("PUT", "/api/tenant_mtce/unit/edit", unit);
            // The edited area comes back on the edit page as a JSON number, not a string.
            Assert.Contains("\"Gross_Area\":120", _site.Send("GET", "/tenant_mtce/unit/edit/" + id).Body);

            _site.Api("DELETE", "/api/tenant_mtce/unit/edit/" + id, new JObject { ["Unit_Id"] = id });
            Assert.Equal(0, (int)_site.Api("GET", "/api/tenant_mtce/unit?Premises=" + _name)["totalRecords"]);
        }
    }
}
