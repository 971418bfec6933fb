/*
 * Unit tests of ParamQuery and SqlCondition that compare the generated SQL text exactly, spacing
 * included, so any spacing change in those builders breaks them. They cover how conditions join
 * the Where clause, how the sort field and direction are filtered, and how quotes and backslashes
 * are escaped inside literals.
 */
using Core;
using Xunit;

namespace Tests
{
    public class ParamQueryTests
    {
        [Fact]
        public void EqualAndLikeConditionsJoinTheWhereClause()
        {
            var q = ParamQuery.Instance().AddWhere("user_code", "admin")
                .AddWhere(SqlCondition.GetSql("like", "user_name", "Adm"));
            q.Select = "*";
            q.From = "sys_user";

            // Where starts with "1 = 1" so every condition can begin with And, and like wraps the
            // value in % on both sides.
            Assert.Equal("Select * From sys_user  Where  1 = 1  And user_code = 'admin'  And user_name like '%Adm%'  ", q.GetSql());
            // An operator the builder does not know yields an empty condition.
            Assert.Equal("", SqlCondition.GetSql("between", "user_name", "x"));
        }

        [Fact]
        public void SortsOnlyByAValidDirectionAndAFilteredField()
        {
            var q = new ParamQuery { SortName = "user_code;drop table x", SortOrder = " DESC " };
            // The semicolon and spaces are removed from the field name, and the direction " DESC "
            // is accepted.
            Assert.Equal(" user_codedroptablex DESC ", q.OrderBy);

            q = new ParamQuery { SortName = "user_code", SortOrder = "desc, password" };
            // A direction that is not plain asc or desc is dropped, leaving only the field.
            Assert.Equal(" user_code  ", q.OrderBy);
        }

        [Fact]
        public void AQuoteOrBackslashInAValueStaysInsideItsLiteral()
        {
            // Each single quote in the value is doubled.
            Assert.Equal(" And user_code = 'x'' or ''1''=''1'", SqlCondition.Equal("user_code", "x' or '1'='1"));
            // The backslash is doubled as well, so the quote after it cannot close the literal; in
            // C# the expected "\\\\" is two backslashes.
            Assert.Equal(" And user_code like '%x\\\\'' or 1=1 -- %'", SqlCondition.Like("user_code", "x\\' or 1=1 -- "));
            // A null value becomes an empty literal.
            Assert.Equal(" And a = ''", SqlCondition.Equal("a", null));
        }
    }
}
