/*
 * Tests how the request wrappers turn a JSON body or a query string, together with an XML
 * SqlSetting, into the parameter object for insert, update, delete and query. Each wrapper's
 * ToParam reads the setting's table, Where, the optional WhereUpdate and WhereDelete, and the
 * field lists, and fills the matching field collections from the request values. The tests compare
 * those collections as ordered "name=value" strings, so the order of the fields matters.
 */
using System.Collections.Specialized;
using System.Linq;
using Core;
using Newtonsoft.Json.Linq;
using Web;
using Xunit;

namespace Tests
{
    public class ReqWrapperTests
    {
        // RoleApiController's update setting: its key is named only in Where.
        private const string Keyed = @"
<SqlSetting>
    <Table>
        sys_role
    </Table>
    <Where><Fields><Field Name='role_code' Cp='equal'></Field></Fields></Where>
</SqlSetting>";

        /// <summary>
        /// Each operation is narrowed here: Agency_Id is ignored on insert, only Agency_Desc is
        /// updated, and updates and deletes are keyed on Agency_Id while queries filter on
        /// Agency_Name.
        /// </summary>
        private const string Limited = @"
<SqlSetting>
    <Table>Agency_M</Table>
    <Where><Fields><Field Name='Agency_Name' Cp='like' /></Fields></Where>
    <WhereUpdate><Fields><Field Name='Agency_Id' Cp='equal' /></Fields></WhereUpdate>
    <WhereDelete><Fields><Field Name='Agency_Id' Cp='equal' /></Fields></WhereDelete>
    <FieldInserts><Field Name='Agency_Id' IsIgnore='true' /></FieldInserts>
    <FieldUpdates><Field Name='Agency_Desc' /></FieldUpdates>
</SqlSetting>";

        private static readonly JObject Row = JObject.Parse("{Agency_Id: '7', Agency_Name: 'North', Agency_Desc: 'd'}");

        /// <summary>
        /// Joins the fields as name=value pairs separated by commas, for example
        /// "role_code=r1,role_name=Clerk".
        /// </summary>
        private static string Names(System.Collections.Generic.List<Core.Field> fields)
        {
            return string.Join(",", fields.Select(f => f.Name + "=" + f.Value));
        }

        [Fact]
        public void AnUpdateWithoutWhereUpdateIsKeyedOnTheWhere()
        {
            // Keyed has no WhereUpdate, so its Where fields become the update key.
            var param = new ReqWrapperUpdate(JObject.Parse("{role_code: 'r1', role_name: 'Clerk'}")).ToParam(Keyed);

            Assert.Equal("sys_role", param.Table);
            Assert.Equal(OperateType.Update, param.Operator);
            Assert.Equal("role_code=r1", Names(param.FieldWheres));
            // role_code serves as the key and is left out of the updated fields.
            Assert.Equal("role_name=Clerk", Names(param.FieldUpdates));

            var insert = new ReqWrapperInsert(JObject.Parse("{role_code: 'r1', role_name: 'Clerk'}")).ToParam(Keyed);
            // Keyed has no insert field list, so every body property is inserted, in body order.
            Assert.Equal("role_code=r1,role_name=Clerk", Names(insert.FieldInserts));
        }

        [Fact]
        public void FieldListsChooseWhatInsertUpdateAndDeleteTake()
        {
            var insert = new ReqWrapperInsert(Row).ToParam(Limited);
            // IsIgnore drops Agency_Id, and the other properties are kept in body order.
            Assert.Equal("Agency_Name=North,Agency_Desc=d", Names(insert.FieldInserts));

            var update = new ReqWrapperUpdate(Row).ToParam(Limited);
            // FieldUpdates names only Agency_Desc, so Agency_Name is not updated even though the
            // body carries it.
            Assert.Equal("Agency_Desc=d", Names(update.FieldUpdates));
            Assert.Equal("Agency_Id=7", Names(update.FieldWheres));

            var delete = new ReqWrapperDelete(Row).ToParam(Limited);
            Assert.Equal(OperateType.Delete, delete.Operator);
            Assert.Equal("Agency_Id=7", Names(delete.FieldWheres));
        }

        [Fact]
        public void AQueryFiltersOnlyOnGivenValuesAndFallsBackToTheDefaultSort()
        {
            const string xml = @"
<SqlSetting DefaultSortName='role_code' DefaultSortOrder='asc'>
    <Select>A.*</Select>
    <From>sys_role A</From>
    <Where><Fields>
        <Field Name='role_code' Cp='like'></Field>
        <Field Name='state' Cp='equal'></Field>
    </Fields></Where>
</SqlSetting>";
            var query = new NameValueCollection { { "role_code", "" }, { "state", "2" }, { "page", "3" }, { "rows", "5" } };

            var q = new ReqWrapperQuery(query).ToParam(xml);

            Assert.Equal("A.*", q.Select);
            Assert.Equal("sys_role A", q.From);
            // The empty role_code adds no condition, and state "2" is quoted as text.
            Assert.Equal(" 1 = 1   And state = '2' ", q.Where);
            // The query has no sort, so DefaultSortName and DefaultSortOrder apply.
            Assert.Equal(" role_code asc ", q.OrderBy);
            Assert.Equal(3, q.PageNumber);
            Assert.Equal(5, q.PageSize);

            query.Add("sort", "role_name");
            query.Add("order", "desc");
            // The sort and order parameters override the defaults.
            Assert.Equal(" role_name desc ", new ReqWrapperQuery(query).ToParam(xml).OrderBy);
        }
    }
}
