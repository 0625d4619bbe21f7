/*
 * Holds one bill as a plain set of values: a string key and a number, the operator, the customer
 * and card, the date and time, the total, several payment and sales amounts, a state flag and
 * remarks. Each member is a private field with a pass-through property. The constructor sets
 * nothing and no setter checks or derives anything, so a new instance has every field null and any
 * relation between the amounts is left to whoever fills it. The class is marked Serializable, so
 * formatters that honour that attribute record the private fields by name, and a renamed field no
 * longer matches stored data.
 */
using System;

namespace Cyribex.Model
{
    /// <summary>
    /// 帐单对象
    /// </summary>
    [Serializable]
    public class Business
    {
        /// <summary>
        /// 帐单
        /// </summary>
        public Business()
        {
        }

        /// <summary>
        /// The bill carries both a string key and a nullable integer number. Nothing here ties one
        /// to the other or requires either to be set.
        /// </summary>
        private string _businessguid;
        private int? _businessid;
        private string _handnum;
        private int? _userid;
        private string _username;
        /// <summary>
        /// The date is a nullable DateTime while BusinessTime below is a free string. The moment of
        /// the bill is therefore split across two fields of different types, and combining them
        /// needs the time text parsed first.
        /// </summary>
        private DateTime? _businessdate;
        private string _businesstime;
        private string _customerid;
        private string _customertype;
        private string _cardsn;
        /// <summary>
        /// The amounts are decimal? and start as null. With C# lifted operators, a sum such as
        /// PayCash 50 plus PayVisa null gives null, not 50, so any total built from these fields
        /// needs null coalescing first.
        /// </summary>
        private decimal? _totals;
        private decimal? _paycash;
        private decimal? _payvisa;
        private decimal? _paygift;
        private decimal? _keepaccounts;
        private decimal? _paycard;
        private decimal? _technicsale;
        private decimal? _productsale;
        private decimal? _cardsale;
        private decimal? _cardstore;
        /// <summary>
        /// A nullable bool has three states: true, false and null. A test like State == true treats
        /// an unset state the same as false.
        /// </summary>
        private bool? _state;
        private string _remark;
        private string _SalonName;
        private string _Promotion;		//优惠方式
        private decimal? _StoreAmount;		//储币金额
        private decimal? _RemoveOdd;			//抹零金额
        /// <summary>
        /// 本条帐单流水号
        /// </summary>
        public string BusinessGuid
        {
            set { _businessguid = value; }
            get { return _businessguid; }
        }
        /// <summary>
        /// 帐单流水号
        /// </summary>
        public int? BusinessID
        {
            set { _businessid = value; }
            get { return _businessid; }
        }
        /// <summary>
        /// 手工帐单编号
        /// </summary>
        public string HandNum
        {
            set { _handnum = value; }
            get { return _handnum; }
        }
        /// <summary>
        /// 操作员
        /// </summary>
        public int? UserID
        {
            set { _userid = value; }
            get { return _userid; }
        }
        /// <summary>
        /// UserName is stored beside UserID with no link between them, so setting one leaves the
        /// other unchanged.
        /// </summary>
        public string UserName
        {
            set { _username = value; }
            get { return _username; }
        }
        /// <summary>
        /// 发生日期
        /// </summary>
        public DateTime? BusinessDate
        {
            set { _businessdate = value; }
            get { return _businessdate; }
        }
        /// <summary>
        /// 发生时间
        /// </summary>
        public string BusinessTime
        {
            set { _businesstime = value; }
            get { return _businesstime; }
        }
        /// <summary>
        /// 客户编号
        /// </summary>
        public string CustomerID
        {
            set { _customerid = value; }
            get { return _customerid; }
        }
        /// <summary>
        /// 顾客类型
        /// </summary>
        public string CustomerType
        {
            set { _customertype = value; }
            get { return _customertype; }
        }
        /// <summary>
        /// 卡号
        /// </summary>
        public string CardSN
        {
            set { _cardsn = value; }
            get { return _cardsn; }
        }
        /// <summary>
        /// 合计
        /// </summary>
        public decimal? Totals
        {
            // Totals is stored as given. The class never checks it against the payment or sale
            // amounts that follow.
            set { _totals = value; }
            get { return _totals; }
        }
        /// <summary>
        /// 现金
        /// </summary>
        public decimal? PayCash
        {
            set { _paycash = value; }
            get { return _paycash; }
        }
        /// <summary>
        /// Visa
        /// </summary>
        public decimal? PayVisa
        {
            set { _payvisa = value; }
            get { return _payvisa; }
        }
        /// <summary>
        /// 礼券
        /// </summary>
        public decimal? PayGift
        {
            set { _paygift = value; }
            get { return _paygift; }
        }
        /// <summary>
        /// 挂账
        /// </summary>
        public decimal? KeepAccounts
        {
            set { _keepaccounts = value; }
            get { return _keepaccounts; }
        }
        /// <summary>
        /// 储值扣款
        /// </summary>
        public decimal? PayCard
        {
            set { _paycard = value; }
            get { return _paycard; }
        }
        /// <summary>
        /// 美容消费
        /// </summary>
        public decimal? TechnicSale
        {
            set { _technicsale = value; }
            get { return _technicsale; }
        }
        /// <summary>
        /// 产品销售
        /// </summary>
        public decimal? ProductSale
        {
            set { _productsale = value; }
            get { return _productsale; }
        }
        /// <summary>
        /// 办卡消费
        /// </summary>
        public decimal? CardSale
        {
            set { _cardsale = value; }
            get { return _cardsale; }
        }
        /// <summary>
        /// 储值收入
        /// </summary>
        public decimal? CardStore
        {
            set { _cardstore = value; }
            get { return _cardstore; }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public bool? State
        {
            set { _state = value; }
            get { return _state; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        /// <summary>
        /// 门店名称
        /// </summary>
        public string SalonName
        {
            set { _SalonName = value; }
            get { return _SalonName; }
        }
        /// <summary>
        /// 优惠方式
        /// </summary>
        public string Promotion
        {
            set { _Promotion = value; }
            get { return _Promotion; }
        }

        /// <summary>
        /// 储币金额
        /// </summary>
        public decimal? StoreAmount
        {
            set { _StoreAmount = value; }
            get { return _StoreAmount; }
        }

        /// <summary>
	    /// 抹零金额
	    /// </summary>
        public decimal? RemoveOdd
        {
            set { _RemoveOdd = value; }
            get { return _RemoveOdd; }
        }
    }
}
