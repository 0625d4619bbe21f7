/*
 * Holds one customer record as a serializable set of properties, each reading and writing its own
 * private field with no checks or conversions. ICustomer passes it whole to Add and Update and
 * returns it from GetModel, while Delete takes only the CustomerID string. The date, count and
 * money fields are nullable, so any of them can hold no value at all rather than zero or a default
 * date.
 */
using System;

namespace Cyribex.Model
{
    /// <summary>
    /// 实体类Customer：顾客资料
    /// </summary>
    [Serializable]
    public class Customer
    {
        /// <summary>
        /// Sets nothing, so every field starts as null, the nullable numbers and dates included;
        /// callers fill the properties they need after construction.
        /// </summary>
        public Customer()
        {
        }
        private string _customerid;
        private string _customerjm;
        private string _customername;
        private string _customersex;
        /// <summary>
        /// Nullable, so an unknown birthday is null rather than a default date; code reading it
        /// must check HasValue before using the date.
        /// </summary>
        private DateTime? _customerbirthday;
        private string _customerwork;
        private string _customerphone;
        private string _customermobilephone;
        private string _customeremail;
        private string _customeraddress;
        private DateTime? _lastcometime;
        /// <summary>
        /// ComeToShopNum, KeepAccountsSum, ConsumeTotal and TotalPoint are nullable, so a fresh
        /// object holds null in each, not 0; adding to them needs a null check or GetValueOrDefault
        /// first, since null plus 5 stays null.
        /// </summary>
        private int? _cometoshopnum;
        private decimal? _keepaccountssum;
        private decimal? _consumetotal;
        private int? _totalpoint;
        private string _customerremark;
        /// <summary>
        /// Holds another customer's ID as a plain string; nothing here checks that the referenced
        /// customer exists or differs from CustomerID.
        /// </summary>
        private string _recommendcustomerid;
        /// <summary>
        /// The key that ICustomer.GetModel and Delete take as their argument; the setter accepts
        /// null or empty without complaint.
        /// </summary>
        public string CustomerID
        {
            get { return _customerid; }
            set { _customerid = value; }
        }
        public string CustomerJm
        {
            get { return _customerjm; }
            set { _customerjm = value; }
        }
        public string CustomerName
        {
            get { return _customername; }
            set { _customername = value; }
        }
        public string CustomerSex
        {
            get { return _customersex; }
            set { _customersex = value; }
        }
        public DateTime? CustomerBirthday
        {
            get { return _customerbirthday; }
            set { _customerbirthday = value; }
        }
        public string CustomerWork
        {
            get { return _customerwork; }
            set { _customerwork = value; }
        }
        public string CustomerPhone
        {
            get { return _customerphone; }
            set { _customerphone = value; }
        }
        public string CustomerMobilePhone
        {
            get { return _customermobilephone; }
            set { _customermobilephone = value; }
        }
        public string CustomerEmail
        {
            get { return _customeremail; }
            set { _customeremail = value; }
        }
        public string CustomerAddress
        {
            get { return _customeraddress; }
            set { _customeraddress = value; }
        }
        public DateTime? LastComeTime
        {
            get { return _lastcometime; }
            set { _lastcometime = value; }
        }
        public int? ComeToShopNum
        {
            get { return _cometoshopnum; }
            set { _cometoshopnum = value; }
        }
        public decimal? KeepAccountsSum
        {
            get { return _keepaccountssum; }
            set { _keepaccountssum = value; }
        }
        public decimal? ConsumeTotal
        {
            get { return _consumetotal; }
            set { _consumetotal = value; }
        }
        public int? TotalPoint
        {
            get { return _totalpoint; }
            set { _totalpoint = value; }
        }
        public string CustomerRemark
        {
            get { return _customerremark; }
            set { _customerremark = value; }
        }
        public string RecommendCustomerID
        {
            get { return _recommendcustomerid; }
            set { _recommendcustomerid = value; }
        }
    }
}
