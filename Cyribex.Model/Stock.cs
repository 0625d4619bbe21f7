/*
 * Holds one product stock entry: SalonName, ProductID, ProductName and a ProductNum quantity, all
 * null until set.
 */
using System;

namespace Cyribex.Model
{
    /// <summary>
    /// 库存实体
    /// </summary>
    [Serializable]
    public class Stock
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public Stock()
        {
        }

        private string _salonname;
        private string _productid;
        private string _productname;
        /// <summary>
        /// ProductNum is decimal?, so fractional and negative quantities are accepted, and null is
        /// a different value from 0. A sum over entries that include a null gives null unless the
        /// nulls are coalesced.
        /// </summary>
        private decimal? _productnum;
        /// <summary>
        /// 门店名称
        /// </summary>
        public string SalonName
        {
            set { _salonname = value; }
            get { return _salonname; }
        }
        /// <summary>
        /// 产品编码
        /// </summary>
        public string ProductID
        {
            set { _productid = value; }
            get { return _productid; }
        }
        /// <summary>
        /// 产品名称
        /// </summary>
        public string ProductName
        {
            set { _productname = value; }
            get { return _productname; }
        }
        /// <summary>
        /// 数量
        /// </summary>
        public decimal? ProductNum
        {
            set { _productnum = value; }
            get { return _productnum; }
        }
    }
}
