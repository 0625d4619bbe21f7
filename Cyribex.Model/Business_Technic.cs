/*
 * Holds one service line of a bill. It has the same bill and list keys and item fields as
 * Business_Card, but without the card number, CardFund and IsDel, and with a CardTechnicAutoID
 * added. All properties are pass-through, so INum, IPrice, IAgio and ITotal are independent of
 * each other and a new instance has all of them null.
 */
using System;

namespace Cyribex.Model
{
    [Serializable]
    public class Business_Technic
    {
        public Business_Technic()
        {
        }
        private int? _autoid;
        private string _businessguid;
        private string _business_listguid;
        private string _id;
        private string _iname;
        private decimal? _inum;
        private decimal? _iprice;
        private decimal? _iagio;
        /// <summary>
        /// ITotal is set by the caller. With lifted operators, INum * IPrice gives null whenever
        /// either factor is null.
        /// </summary>
        private decimal? _itotal;
        private string _itype;
        /// <summary>
        /// CardTechnicAutoID is an int?, the same type as the AutoID of Customer_Card_Technic. This
        /// class only holds the number and does nothing to look it up; null means no value was set.
        /// </summary>
        private int? _cardtechnicautoid;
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
        public string IType
        {
            get { return _itype; }
            set { _itype = value; }
        }
        public int? CardTechnicAutoID
        {
            get { return _cardtechnicautoid; }
            set { _cardtechnicautoid = value; }
        }
        public string IRemark
        {
            get { return _iremark; }
            set { _iremark = value; }
        }
    }
}
