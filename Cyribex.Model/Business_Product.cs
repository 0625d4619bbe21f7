/*
 * Holds one product line of a business document as plain properties with no logic; the numeric
 * fields are nullable, so each can stay unset (null) instead of defaulting to zero.
 */
using System;

namespace Cyribex.Model
{
    /// <summary>
    /// 实体类Business_Product：单据产品明细
    /// </summary>
    [Serializable]
    public class Business_Product
    {
        /// <summary>
        /// Leaves every field null; callers assign only the properties they have values for.
        /// </summary>
        public Business_Product()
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
        private decimal? _itotal;
        private string _itype;
        private string _iremark;
        /// <summary>
        /// AutoID stays null until a value is assigned, which keeps an unassigned id distinct from
        /// 0.
        /// </summary>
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
        /// <summary>
        /// ITotal is stored exactly as assigned; nothing in this class computes it from INum,
        /// IPrice or IAgio, so whoever sets those values must also keep ITotal consistent with
        /// them.
        /// </summary>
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
        public string IRemark
        {
            get { return _iremark; }
            set { _iremark = value; }
        }
    }
}
