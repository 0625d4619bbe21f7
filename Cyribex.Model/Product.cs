/*
 * Holds one product record as a serializable set of properties with no checks, passed whole to
 * IProduct.Add and Update. Two keys sit side by side: IProduct.Exists takes a product ID string
 * and Delete takes an iGuid string, so both ID and IGuid matter.
 */
using System;

namespace Cyribex.Model
{
    /// <summary>
    /// 实体类Product：产品资料
    /// </summary>
    [Serializable]
    public class Product
    {
        public Product()
        {
        }
        private string _id;
        private string _name;
        private string _jm;
        /// <summary>
        /// Price is nullable: an unset price is null, not 0.
        /// </summary>
        private decimal? _price;
        private string _type;
        private string _code;
        private string _remark;
        /// <summary>
        /// Nodis is a bool?, so it has three states, true, false and null, and a plain if on it
        /// needs Value or a comparison with true.
        /// </summary>
        private bool? _nodis;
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
        public decimal? Price
        {
            get { return _price; }
            set { _price = value; }
        }
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        public bool? Nodis
        {
            get { return _nodis; }
            set { _nodis = value; }
        }
        public string IGuid
        {
            get { return _iguid; }
            set { _iguid = value; }
        }
    }
}
