/*
 * Holds one expense entry as a serializable set of properties with no checks, which IExpense
 * passes whole to Add and Update. Delete there takes an int, while ID here is int?, so a caller
 * must make sure ID has a value before passing it on.
 */
using System;

namespace Cyribex.Model
{
    /// <summary>
    /// 实体类Expense：费用支出
    /// </summary>
    [Serializable]
    public class Expense
    {
        public Expense()
        {
        }
        /// <summary>
        /// Nullable like BusinessDate and Total, so a new entry holds null in all three rather than
        /// 0 or a default date.
        /// </summary>
        private int? _id;
        private DateTime? _businessdate;
        private string _type;
        private string _subname;
        private string _username;
        private decimal? _total;
        private string _salonname;
        private string _remark;
        public int? ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public DateTime? BusinessDate
        {
            get { return _businessdate; }
            set { _businessdate = value; }
        }
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public string SubName
        {
            get { return _subname; }
            set { _subname = value; }
        }
        public string UserName
        {
            get { return _username; }
            set { _username = value; }
        }
        public decimal? Total
        {
            get { return _total; }
            set { _total = value; }
        }
        public string SalonName
        {
            get { return _salonname; }
            set { _salonname = value; }
        }
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
    }
}
