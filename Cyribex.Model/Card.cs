/*
 * Holds one card definition: ID, Name, Jm, Type, Price, two separate values TechnicAgio and
 * ProductAgio, a Fund amount, a TimeLimit number, a Remark and an IGuid string. Each value is
 * stored as given, and nothing checks the range of the decimals or the limit.
 */
using System;

namespace Cyribex.Model
{
    [Serializable]
    public class Card
    {
        public Card()
        {
        }
        private string _id;
        private string _name;
        private string _jm;
        private string _type;
        private decimal? _price;
        /// <summary>
        /// TechnicAgio and ProductAgio are separate fields, so one card can carry different values
        /// for the two. Nothing here bounds either of them.
        /// </summary>
        private decimal? _technicagio;
        private decimal? _productagio;
        private decimal? _fund;
        /// <summary>
        /// TimeLimit is an int? and the code gives it no unit. Null is a different value from 0.
        /// </summary>
        private int? _timelimit;
        private string _remark;
        private string _iguid;
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Jm
        {
            get { return _jm; }
            set { _jm = value; }
        }
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public decimal? Price
        {
            get { return _price; }
            set { _price = value; }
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
        public decimal? Fund
        {
            get { return _fund; }
            set { _fund = value; }
        }
        public int? TimeLimit
        {
            get { return _timelimit; }
            set { _timelimit = value; }
        }
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        public string IGuid
        {
            get { return _iguid; }
            set { _iguid = value; }
        }
    }
}
