/*
 * Holds one link row between a card and a Technic, joined by their guid strings. The row also
 * keeps a copy of the Technic code and name, a count and an AveragePrice. The copied code and name
 * are plain strings, so they do not follow later changes to the Technic they were taken from.
 */
using System;

namespace Cyribex.Model
{
    [Serializable]
    public class Card_Technic
    {
        public Card_Technic()
        {
        }
        private string _autoguid;
        private string _cardguid;
        private string _technicguid;
        private string _technicid;
        private string _technicname;
        /// <summary>
        /// TechnicNum and AveragePrice are decimal?, so fractional counts are possible and either
        /// value may be null.
        /// </summary>
        private decimal? _technicnum;
        private decimal? _averageprice;
        private string _remark;
        public string AutoGuid
        {
            get { return _autoguid; }
            set { _autoguid = value; }
        }
        public string CardGuid
        {
            get { return _cardguid; }
            set { _cardguid = value; }
        }
        public string TechnicGuid
        {
            get { return _technicguid; }
            set { _technicguid = value; }
        }
        public string TechnicID
        {
            get { return _technicid; }
            set { _technicid = value; }
        }
        public string TechnicName
        {
            get { return _technicname; }
            set { _technicname = value; }
        }
        public decimal? TechnicNum
        {
            get { return _technicnum; }
            set { _technicnum = value; }
        }
        public decimal? AveragePrice
        {
            get { return _averageprice; }
            set { _averageprice = value; }
        }
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
    }
}
