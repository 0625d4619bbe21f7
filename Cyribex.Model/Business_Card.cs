/*
 * Holds one card line of a bill: the bill and list keys, an item ID and name, a card number, INum,
 * IPrice, IAgio, ITotal, CardFund, IType, an IsDel flag and a remark. Each property only reads or
 * writes its own field, so every value starts null and nothing computes ITotal from the other
 * amounts.
 */
using System;

namespace Cyribex.Model
{
    [Serializable]
    public class Business_Card
    {
        public Business_Card()
        {
        }
        private int? _autoid;
        /// <summary>
        /// BusinessGuid and Business_ListGuid use the same property names as Business and the other
        /// line classes. This class does not require them to match any bill.
        /// </summary>
        private string _businessguid;
        private string _business_listguid;
        private string _id;
        private string _iname;
        private string _cardsn;
        private decimal? _inum;
        private decimal? _iprice;
        private decimal? _iagio;
        private decimal? _itotal;
        private decimal? _cardfund;
        private string _itype;
        /// <summary>
        /// IsDel is bool?, so callers testing it must decide how null counts. IsDel == true is
        /// false when the value is null.
        /// </summary>
        private bool? _isdel;
        private string _iremark;
        public int? AutoID
        {
            get { return _autoid; }
            set { _autoid = value; }
        }
        public string BusinessGuid
        {
            get { return _businessguid; }
            set { _businessguid = value; }
        }
        public string Business_ListGuid
        {
            get { return _business_listguid; }
            set { _business_listguid = value; }
        }
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string IName
        {
            get { return _iname; }
            set { _iname = value; }
        }
        public string CardSN
        {
            get { return _cardsn; }
            set { _cardsn = value; }
        }
        public decimal? INum
        {
            get { return _inum; }
            set { _inum = value; }
        }
        public decimal? IPrice
        {
            get { return _iprice; }
            set { _iprice = value; }
        }
        public decimal? IAgio
        {
            get { return _iagio; }
            set { _iagio = value; }
        }
        public decimal? ITotal
        {
            get { return _itotal; }
            set { _itotal = value; }
        }
        public decimal? CardFund
        {
            get { return _cardfund; }
            set { _cardfund = value; }
        }
        public string IType
        {
            get { return _itype; }
            set { _itype = value; }
        }
        public bool? IsDel
        {
            get { return _isdel; }
            set { _isdel = value; }
        }
        public string IRemark
        {
            get { return _iremark; }
            set { _iremark = value; }
        }
    }
}
