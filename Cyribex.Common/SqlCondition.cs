/*
 * Describes filter conditions as an operator, a field, a value and a joining word, and SqlCondList
 * turns a list of them into one expression string. BuildCondition walks the list in order. It
 * joins each later entry to the text before it with that entry's Logic and renders every entry
 * through Build. Build formats values with Literal or Escape, using single-quoted strings and
 * #-delimited dates.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Cyribex.Common
{
    /// <summary>
    /// 查询比较方式
    /// </summary>
    public enum SqlCompareOper
    {
        /// <summary>等于</summary>
        Equal,
        /// <summary>包含</summary>
        LIKE,
        /// <summary>左包含</summary>
        LeftLike,
        /// <summary>大于</summary>
        Greater,
        /// <summary>大于等于</summary>
        GreaterAndEqual,
        /// <summary>小于</summary>
        Less,
        /// <summary>小于等于</summary>
        LessAndEqual,
        /// <summary>介于（值为两个元素的数组）</summary>
        Between
    }

    /// <summary>
    /// 一个查询条件
    /// </summary>
    [Serializable]
    public class SqlCondition
    {
        private SqlCompareOper _oper;
        private string _field;
        private object _value;
        private string _logic;

        public SqlCondition(SqlCompareOper oper, string field, object value, string logic)
        {
            _oper = oper;
            _field = field;
            _value = value;
            _logic = logic;
        }
        public SqlCompareOper Oper
        {
            get { return _oper; }
            set { _oper = value; }
        }
        public string Field
        {
            get { return _field; }
            set { _field = value; }
        }
        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }
        /// <summary>
        /// 与前一条件的连接方式：AND、OR
        /// </summary>
        public string Logic
        {
            get { return _logic; }
            set { _logic = value; }
        }
    }

    /// <summary>
    /// 查询条件列表。生成的条件既可作为SQL的Where子句，也可作为BindingSource.Filter
    /// </summary>
    public class SqlCondList : List<SqlCondition>
    {
        /// <summary>
        /// 生成条件文本，没有条件时返回空字符串
        /// </summary>
        public string BuildCondition()
        {
            StringBuilder sb = new StringBuilder();
            foreach (SqlCondition item in this)
            {
                // The first entry's Logic is never used. For example, Name LIKE "a" followed by
                // Age Greater 30 with Logic "AND" gives "Name LIKE '%a%' AND Age > 30".
                if (sb.Length > 0)
                {
                    sb.Append(" " + item.Logic + " ");
                }
                sb.Append(Build(item));
            }
            return sb.ToString();
        }

        private static string Build(SqlCondition item)
        {
            // Equal and any value outside the listed cases fall through to the default "=" form.
            switch (item.Oper)
            {
                case SqlCompareOper.LIKE:
                    // The value is only quote-escaped, so any % or _ it contains still acts as a
                    // wildcard inside the pattern.
                    return item.Field + " LIKE '%" + Escape(item.Value) + "%'";
                case SqlCompareOper.LeftLike:
                    return item.Field + " LIKE '" + Escape(item.Value) + "%'";
                case SqlCompareOper.Greater:
                    return item.Field + " > " + Literal(item.Value);
                case SqlCompareOper.GreaterAndEqual:
                    return item.Field + " >= " + Literal(item.Value);
                case SqlCompareOper.Less:
                    return item.Field + " < " + Literal(item.Value);
                case SqlCompareOper.LessAndEqual:
                    return item.Field + " <= " + Literal(item.Value);
                case SqlCompareOper.Between:
                    // Value must be an array with at least two elements; elements after index 1
                    // are ignored and both bounds are inclusive. For example, {1, 5} on Qty gives
                    // "(Qty >= 1 AND Qty <= 5)", and the parentheses keep the pair together when
                    // it is joined with OR.
                    Array range = (Array)item.Value;
                    return "(" + item.Field + " >= " + Literal(range.GetValue(0)) + " AND " + item.Field + " <= " + Literal(range.GetValue(1)) + ")";
                default:
                    return item.Field + " = " + Literal(item.Value);
            }
        }

        private static string Escape(object value)
        {
            // Invariant culture keeps decimal points as '.', and doubling each single quote keeps
            // the value inside its quoted literal; a null value becomes an empty string.
            return Convert.ToString(value, CultureInfo.InvariantCulture).Replace("'", "''");
        }

        private static string Literal(object value)
        {
            if (value is DateTime)
            {
                DateTime date = (DateTime)value;
                // A date at exactly midnight is written with the date only; any other date also
                // gets a 24-hour time, always with month before day.
                return "#" + date.ToString(date.TimeOfDay == TimeSpan.Zero ? "MM/dd/yyyy" : "MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
            }
            if (value is bool)
            {
                return (bool)value ? "True" : "False";
            }
            // A null value is written as an empty quoted string, not as NULL.
            if (value is string || value == null)
            {
                return "'" + Escape(value) + "'";
            }
            // Numbers and other types are written unquoted in invariant culture, so 12.5m becomes
            // 12.5 whatever the current culture is.
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
