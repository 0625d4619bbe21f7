/*
 * Holds one row per card number and Technic: the card number and name, an IGuid, the Technic code
 * and name, an AveragePrice, a bought count and a spare count. Both counts are stored
 * independently. The class never derives TechnicSpareNum from TechnicBuyNum or keeps it within
 * that count, so a spare count above the bought count is accepted.
 */
using System;

namespace Cyribex.Model
{
    [Serializable]
    public class Customer_Card_Technic
    {
        public Customer_Card_Technic()
        {
        }
        private int? _autoid;
        private string _cardsn;
        private string _cardname;
        private string _iguid;
        private string _technicid;
        private string _technicname;
        /// <summary>
        /// The fields are declared in a different order from the properties below. Because the
        /// fields are only reached through their properties, this changes nothing at runtime.
        /// </summary>
        private decimal? _averageprice;
        private decimal? _technicbuynum;
        private decimal? _technicsparenum;
        public int? AutoID
        {
            get { return _autoid; }
            set { _autoid = value; }
        }
        public string CardSN
        {
            get { return _cardsn; }
            set { _cardsn = value; }
        }
        public string CardName
        {
            get { return _cardname; }
            set { _cardname = value; }
        }
        public string IGuid
        {
            get { return _iguid; }
            set { _iguid = value; }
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
        public decimal? TechnicBuyNum
        {
            get { return _technicbuynum; }
            set { _technicbuynum = value; }
        }
        public decimal? AveragePrice
        {
            get { return _averageprice; }
            set { _averageprice = value; }
        }
        public decimal? TechnicSpareNum
        {
            get { return _technicsparenum; }
            set { _technicsparenum = value; }
        }
    }
}
