/*
 * Holds one stock list record: a salon name, an int? ID, a date, a type, a total, a user name,
 * summary, content and remark texts, an InOrTo string and a BusinessGuid. Every value is stored as
 * given, and nothing relates Total to Content.
 */
using System;

namespace Cyribex.Model
{
    [Serializable]
    public class Stock_List
    {
        public Stock_List()
        {
        }
        private string _salonname;
        private int? _id;
        /// <summary>
        /// BusinessDate is a string here, unlike the DateTime? of the same name in Business.
        /// Comparing or sorting by it works on the text and depends on its format; for example,
        /// text without leading zeros puts 10 before 9.
        /// </summary>
        private string _businessdate;
        private string _type;
        private decimal? _total;
        private string _username;
        private string _summary;
        private string _content;
        private string _remark;
        /// <summary>
        /// InOrTo is free text, and nothing limits it to a fixed set of values.
        /// </summary>
        private string _inorto;
        private string _businessguid;
        public string SalonName
        {
            get { return _salonname; }
            set { _salonname = value; }
        }
        public int? ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string BusinessDate
        {
            get { return _businessdate; }
            set { _businessdate = value; }
        }
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public decimal? Total
        {
            get { return _total; }
            set { _total = value; }
        }
        public string UserName
        {
            get { return _username; }
            set { _username = value; }
        }
        public string Summary
        {
            get { return _summary; }
            set { _summary = value; }
        }
        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        public string InOrTo
        {
            get { return _inorto; }
            set { _inorto = value; }
        }
        public string BusinessGuid
        {
            get { return _businessguid; }
            set { _businessguid = value; }
        }
    }
}
