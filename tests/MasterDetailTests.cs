using System;
using System.Linq;
using Core;
using Data;
using Newtonsoft.Json.Linq;
using Web;
using Xunit;

namespace Tests
{
    public class MasterDetailTests
    {
        // An application with its unit lines: each line takes the master's Application_No, whether or not it names it.
        private const string Xml = @"
<SqlSetting>
    <Table>Rental_AppForm_M</Table>
    <Where><Fields><Field Name='Application_No' Cp='equal' /></Fields></Where>
    <Children>
        <SqlSetting>
            <Table>Rental_AppForm_D</Table>
            <JsonName> units </JsonName>
            <Where><Fields><Field Name='Detail_RowId' Cp='equal' /></Fields></Where>
            <Dependency><Item Name='Application_No' DependencyName='Application_No' /></Dependency>
        </SqlSetting>
    </Children>
</SqlSetting>";

        private readonly Rental_AppForm_MService _masters = new Rental_AppForm_MService();
        private readonly Rental_AppForm_DService _details = new Rental_AppForm_DService();
        /// <summary>
        /// Prefix and ticks keep each test's application apart from the others and from earlier
        /// runs.
        /// </summary>
        private readonly string _no = "A" + DateTime.Now.Ticks;

        private JObject Request(string master, string detail)
        {
            // The master always carries this test's number. Each detail is one object holding its
            // rows under inserted or updated.
            return JObject.Parse("{master: {Application_No: '" + _no + "', " + master + "}, detail: [{name: 'units', " + detail + "}]}");
        }

        private ParamQuery Mine()
        {
            return ParamQuery.Instance().AddWhere("Application_No", _no);
        }

        private void InsertTwoUnits()
        {
            var request = Request("Application_Date: '2024-01-15', Status: 'draft'",
                "inserted: [{Application_No: '', Floor: '3', Unit: 'A', Amount: '100.50'}, {Floor: '3', Unit: 'B'}]");
            Assert.True(_masters.Edit(new ReqWrapperMasterDetailInsert(request).ToParams(Xml)));
        }

        [Fact]
        public void AnInsertStoresTheMasterAndItsDetailsUnderItsApplicationNo()
        {
            InsertTwoUnits();

            var master = _masters.GetModel(Mine());
            Assert.Equal(new DateTime(2024, 1, 15), master.Application_Date);
            var details = _details.GetModels(Mine().SetOrderBy("Unit"));
            Assert.Equal(new[] { "A", "B" }, details.Select(d => d.Unit));
            Assert.Equal(100.50m, details[0].Amount);
        }

        [Fact]
        public void AnUpdateChangesTheMasterAndADetail()
        {
            InsertTwoUnits();
            var rowId = _details.GetModels(Mine().SetOrderBy("Unit"))[0].Detail_RowId;

            // Blanks Application_No on the detail again. The Dependency must refill it, or the row
            // would leave this application.
            var request = Request("Status: 'submitted'", "updated: [{Detail_RowId: " + rowId + ", Application_No: '', Floor: '4'}]");
            _masters.Edit(new ReqWrapperMasterDetailUpdate(request).ToParams(Xml));

            Assert.Equal("submitted", _masters.GetModel(Mine()).Status);
            // Sorted by Unit, A takes Floor 4 and B keeps 3, so only the named row changed.
            Assert.Equal(new[] { "4", "3" }, _details.GetModels(Mine().SetOrderBy("Unit")).Select(d => d.Floor));
        }

        [Fact]
        public void ASaveWhoseSecondStatementFailsLeavesNothingBehind()
        {
            // The master insert runs first and the detail fails on an unknown column. Both must
            // roll back together.
            var request = Request("Status: 'draft'", "inserted: [{Application_No: '', No_Such_Column: 'x'}]");

            Assert.ThrowsAny<Exception>(() => _masters.Edit(new ReqWrapperMasterDetailInsert(request).ToParams(Xml)));
            Assert.Null(_masters.GetModel(Mine()));
            Assert.Empty(_details.GetModels(Mine()));
        }
    }
}
