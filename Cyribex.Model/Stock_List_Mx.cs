using System;

namespace Cyribex.Model
{
    /// <summary>
    /// 实体类Stock_List_Mx：库存单据明细
    /// </summary>
    [Serializable]
    public class Stock_List_Mx
    {
        public Stock_List_Mx()
        {
        }
        /// <summary>
        /// Null properties are left out of the insert built by Stock_List_Mx_Add, so those columns
        /// take the database default. ID is never written by that insert.
        /// </summary>
        private int? _id;
        /// <summary>
        /// ProductID is the key for merging lines and for the Stock existence check, and it is
        /// compared case-sensitively.
        /// </summary>
        private string _productid;
        private string _productname;
        /// <summary>
        /// INum is the quantity added to or subtracted from stock. IPrice and ITotal do not affect
        /// stock.
        /// </summary>
        private decimal? _inum;
        private decimal? _iprice;
        private decimal? _itotal;
        private string _iremark;
        private string _businessguid;
        public int? ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string ProductID
        {
            get { return _productid; }
            set { _productid = value; }
        }
        public string ProductName
        {
            get { return _productname; }
            set { _productname = value; }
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
        public decimal? ITotal
        {
            get { return _itotal; }
            set { _itotal = value; }
        }
        public string IRemark
        {
            get { return _iremark; }
            set { _iremark = value; }
        }
        public string BusinessGuid
        {
            get { return _businessguid; }
            set { _businessguid = value; }
        }
    }
}
