/*
 * Holds one promotion record as a plain data object with no logic. Every value is nullable, so a
 * field that was never set reads as null rather than zero, false or a default date. The
 * Serializable attribute lets serializers that require it copy the whole object.
 */
using System;

namespace Cyribex.Model
{
    /// <summary>
    /// 实体类Promotion：优惠活动
    /// </summary>
    [Serializable]
    public class Promotion
    {
        /// <summary>
        /// Leaves every field null; callers fill the record through the property setters.
        /// </summary>
        public Promotion()
        {
        }
        /// <summary>
        /// Each property reads and writes its own backing field unchanged, with no validation or
        /// range check.
        /// </summary>
        private int? _id;
        private string _name;
        private decimal? _technicagio;
        private decimal? _productagio;
        private DateTime? _startdate;
        private DateTime? _enddate;
        private bool? _autorun;
        private bool? _member;
        private string _remark;
        public int? ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public decimal? TechnicAgio
        {
            get { return _technicagio; }
            set { _technicagio = value; }
        }
        public decimal? ProductAgio
        {
            get { return _productagio; }
            set { _productagio = value; }
        }
        /// <summary>
        /// Nothing links StartDate to EndDate, so either may be null or in any order.
        /// </summary>
        public DateTime? StartDate
        {
            get { return _startdate; }
            set { _startdate = value; }
        }
        public DateTime? EndDate
        {
            get { return _enddate; }
            set { _enddate = value; }
        }
        /// <summary>
        /// Three states: true, false, or null when never assigned.
        /// </summary>
        public bool? AutoRun
        {
            get { return _autorun; }
            set { _autorun = value; }
        }
        public bool? Member
        {
            get { return _member; }
            set { _member = value; }
        }
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
    }
}
