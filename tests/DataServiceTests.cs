using System;
using System.Linq;
using Core;
using Data;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class DataServiceTests
    {
        private readonly Rental_AppForm_OptionService _service = new Rental_AppForm_OptionService();
        /// <summary>
        /// Tick-based number keeps each run's rows apart in a shared table.
        /// </summary>
        private readonly string _no = "T" + DateTime.Now.Ticks;

        private ParamQuery Mine()
        {
            return ParamQuery.Instance().AddWhere("Application_No", _no);
        }

        [Fact]
        public void AServiceInsertsListsUpdatesAndDeletesTheRowsOfItsTable()
        {
            for (int id = 1; id <= 3; id++)
            {
                _service.Insert(new ParamBase
                {
                    FieldInserts = { new Field("Application_No", _no), new Field("Details_RowId", "1"), new Field("OptionId", id + ""), new Field("Option_Type", "renew"), new Field("Option_Capped", "1.25") }
                });
            }
            var models = _service.GetModels(Mine().SetOrderBy("OptionId desc"));
            Assert.Equal(new[] { 3, 2, 1 }, models.Select(m => m.OptionId));
            // The model's decimal takes the "1.25" string that was inserted.
            Assert.Equal(1.25m, models[0].Option_Capped);

            Assert.Equal(1, _service.Update(new ParamBase().AddFieldUpdate("Option_Type", "capped").AddWhere("Application_No", _no).AddWhere("OptionId", "2")));
            Assert.Equal("capped", _service.GetModel(Mine().AddWhere("OptionId", "2")).Option_Type);

            Assert.Equal(1, _service.Delete(new ParamBase().AddWhere("Application_No", _no).AddWhere("OptionId", "1")));
            // Reads the whole table, so only rows carrying this run's number are counted: 3
            // inserted, 1 deleted, 2 left.
            Assert.Equal(2, _service.GetDynamicList().Count(row => (string)row.Application_No == _no));

            // Two rows remain (OptionId 3 and 2). Sorted desc with one row per page, page 2 holds
            // only OptionId 2.
            var page = JObject.FromObject(_service.GetDynamicListWithPaging(new ParamQuery
            {
                Select = "*", From = "Rental_AppForm_Option", Where = Mine().Where, SortName = "OptionId", SortOrder = "desc", PageNumber = 2, PageSize = 1
            }));
            Assert.Equal(2, (int)page["totalRecords"]);
            Assert.Equal(2, (int)page["data"][0]["OptionId"]);
            Assert.Single(page["data"]);
        }

        [Fact]
        public void AQuotedValueCannotWidenTheWhereClause()
        {
            var users = new sys_userService();
            // Proves admin exists, so the empty results below come from the escaping and not from
            // an empty table.
            Assert.NotNull(users.GetModel(ParamQuery.Instance().AddWhere("user_code", "admin")));
            Assert.Empty(users.GetModels(ParamQuery.Instance().AddWhere("user_code", "x' or '1'='1")));
            Assert.Empty(users.GetModels(ParamQuery.Instance().AddWhere(SqlCondition.Like("user_code", "x\\' or 1=1 -- "))));
        }
    }
}
