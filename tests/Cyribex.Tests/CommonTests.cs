/*
 * Checks two helpers without a database: SqlCondList, which joins conditions into one filter
 * string, and PinYin, which turns Chinese text into initials.
 */
using System;
using System.Data;
using Cyribex.Common;
using Xunit;

namespace Cyribex.Tests
{
    public class CommonTests
    {
        [Fact]
        public void SqlCondListBuildsOneClausePerOperator()
        {
            // An empty list builds an empty string, with no stray connector.
            Assert.Equal("", new SqlCondList().BuildCondition());

            SqlCondList list = new SqlCondList();
            // The quote in O'Neil is doubled; each condition's connector is written before it and
            // the first one's is dropped, which is why the OR appears before ID.
            list.Add(new SqlCondition(SqlCompareOper.Equal, "Name", "O'Neil", "AND"));
            list.Add(new SqlCondition(SqlCompareOper.LIKE, "Jm", "zs", "AND"));
            list.Add(new SqlCondition(SqlCompareOper.LeftLike, "ID", "0", "OR"));
            list.Add(new SqlCondition(SqlCompareOper.Greater, "Price", 1.5m, "AND"));
            list.Add(new SqlCondition(SqlCompareOper.GreaterAndEqual, "Fund", 2, "AND"));
            list.Add(new SqlCondition(SqlCompareOper.Less, "Nodis", true, "AND"));
            list.Add(new SqlCondition(SqlCompareOper.LessAndEqual, "TimeLimit", 3, "AND"));
            // Between takes a two-date array and gives an inclusive pair in parentheses, with
            // dates written as #MM/dd/yyyy#.
            list.Add(new SqlCondition(SqlCompareOper.Between, "BusinessDate", new DateTime[2] { new DateTime(2026, 1, 2), new DateTime(2026, 12, 31) }, "AND"));
            Assert.Equal("Name = 'O''Neil' AND Jm LIKE '%zs%' OR ID LIKE '0%' AND Price > 1.5 AND Fund >= 2 AND Nodis < True"
                + " AND TimeLimit <= 3 AND (BusinessDate >= #01/02/2026# AND BusinessDate <= #12/31/2026#)", list.BuildCondition());
        }

        [Fact]
        public void SqlCondListTextWorksAsBindingSourceFilter()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("BusinessDate", typeof(DateTime));
            dt.Rows.Add("张三", new DateTime(2026, 3, 1));
            dt.Rows.Add("李四", new DateTime(2026, 5, 1));
            SqlCondList list = new SqlCondList();
            list.Add(new SqlCondition(SqlCompareOper.LIKE, "Name", "三", "AND"));
            list.Add(new SqlCondition(SqlCompareOper.Between, "BusinessDate", new DateTime[2] { new DateTime(2026, 1, 1), new DateTime(2026, 3, 1) }, "AND"));
            // The built text serves as a DataView row filter: 张三 matches %三% and its date equals
            // the inclusive upper bound, while 李四 fails both, so one row remains.
            DataView view = new DataView(dt, list.BuildCondition(), "", DataViewRowState.CurrentRows);
            Assert.Single(view);
        }

        [Fact]
        public void PinYinGivesInitialsAndKeepsLettersAndDigits()
        {
            Assert.Equal("ZS", PinYin.ToChineseSpell("张三"));
            // 卡, 美, 容 and 房 give K, M, R and F; the hyphen and brackets are dropped, and VIP and
            // 88 are kept.
            Assert.Equal("VIPKMRF88", PinYin.ToChineseSpell("VIP卡-美容(房)88"));
        }
    }
}
