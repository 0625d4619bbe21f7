/*
 * Holds one deduction record for a list entry: the list key, a DeductID, the work post, the
 * employee number and name, an IsDesignate flag and a DeductMoney amount. The class only stores
 * these values; nothing here computes DeductMoney.
 */
using System;

namespace Cyribex.Model
{
    [Serializable]
    public class Business_List_Deduct
    {
        public Business_List_Deduct()
        {
        }
        private int? _autoid;
        private string _business_listguid;
        /// <summary>
        /// DeductID has the same name and type as Deduct.DeductID, but this class keeps only the
        /// number, not a reference to a Deduct object.
        /// </summary>
        private int? _deductid;
        private string _workpost;
        private string _employeeid;
        private string _employeename;
        /// <summary>
        /// IsDesignate may be null as well as true or false.
        /// </summary>
        private bool? _isdesignate;
        private decimal? _deductmoney;
        public int? AutoID
        {
            get { return _autoid; }
            set { _autoid = value; }
        }
        public string Business_ListGuid
        {
            get { return _business_listguid; }
            set { _business_listguid = value; }
        }
        public int? DeductID
        {
            get { return _deductid; }
            set { _deductid = value; }
        }
        public string WorkPost
        {
            get { return _workpost; }
            set { _workpost = value; }
        }
        public string EmployeeID
        {
            get { return _employeeid; }
            set { _employeeid = value; }
        }
        public string EmployeeName
        {
            get { return _employeename; }
            set { _employeename = value; }
        }
        public bool? IsDesignate
        {
            get { return _isdesignate; }
            set { _isdesignate = value; }
        }
        public decimal? DeductMoney
        {
            get { return _deductmoney; }
            set { _deductmoney = value; }
        }
    }
}
