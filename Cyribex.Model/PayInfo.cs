/*
 * Carries the figures of a single payment: card and customer identity strings, amounts split by
 * payment kind, pre-deducted and already-deducted amounts, commission totals, overall totals and a
 * point count. The constructor sets all twenty-one numeric fields to 0 and leaves the five strings
 * null. Each property setter stores a value and raises PropertyChanged only when it differs from
 * the current one. No member computes one figure from another, so whatever relation holds between
 * the totals and their parts must be kept by the callers that fill this object.
 */
using System;
using System.ComponentModel;

namespace Cyribex.Model
{
    [Serializable()]
    public class PayInfo : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Fields are written directly here rather than through the properties, so construction
        /// raises no PropertyChanged events. A listener attached afterwards sees these zeros only
        /// by reading the properties.
        /// </summary>
        public PayInfo()
        {
            // Starting at 0 instead of null matters for lifted arithmetic: 0 + 12.5 gives 12.5,
            // while null + 12.5 gives null. A sum over these properties therefore becomes null
            // only after a caller explicitly assigns null to one of them.
            _KeepAccountsSum = 0;
            _PayCard = 0;
            _PayCash = 0;
            _PayGift = 0;
            _PayVisa = 0;
            _KeepAccounts = 0;
            // Point is the only int? among the numbers and is zeroed here as well, so it also
            // starts at 0 rather than null.
            _Point = 0;
            _CutNum = 0;
            _StoreNum = 0;
            _SpareNum = 0;
            _CardStore = 0;
            _SpareMoney = 0;
            _Total = 0;
            _AgioTotal = 0;
            _RealTotal = 0;
            _TechnicSaleTotal = 0;
            _ProductSaleTotal = 0;
            _CardSaleTotal = 0;
            _CutNumTotal = 0;
            _StoreNumTotal = 0;
            _StoreAmount = 0;
        }

     
        #region Model

        #region 消息通知

        public event PropertyChangedEventHandler PropertyChanged;//消息触发

        /// <summary>
        /// Does nothing when no handler is attached. The text passed in must equal the property
        /// name, because listeners that filter by name compare against it.
        /// </summary>
        private void NotifyPropertyChanged(string info)
        {           
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion


        /// <summary>
        /// These string fields, and _CardPassword below, get no initial value and stay null until
        /// set. The numeric fields that follow are all zeroed by the constructor.
        /// </summary>
        private string _CardSN;
        private string _CardType;
        private string _CustomerID;
        private string _CustomerName;
        private decimal? _KeepAccountsSum;
        private decimal? _PayCard;
        private decimal? _PayCash;
        private decimal? _PayGift;
        private decimal? _PayVisa;
        private decimal? _KeepAccounts;
        private decimal? _CutNum;
        private decimal? _StoreNum;
        private decimal? _SpareNum;
        private decimal? _CardStore;
        private decimal? _TechnicSaleTotal;
        private decimal? _ProductSaleTotal;
        private decimal? _CardSaleTotal;
        private decimal? _CutNumTotal;
        private decimal? _StoreNumTotal;
        private decimal? _SpareMoney;
        private decimal? _Total;
        private decimal? _AgioTotal;
        private decimal? _RealTotal;
        private int? _Point;
        private string _CardPassword;
        private decimal? _StoreAmount;


        /// <summary>
        /// 会员卡号
        /// </summary>
        public string CardSN
        {
            get
            {
                return this._CardSN;
            }
            set
            {
                // String inequality is ordinal and case-sensitive, so changing "a1" to "A1"
                // notifies. Null versus "" also counts as a change.
                if ((this._CardSN != value))
                {
                    this._CardSN = value;
                    this.NotifyPropertyChanged("CardSN");
                }
            }
        }

        /// <summary>
        /// 储值卡类型
        /// </summary>
        public string CardType
        {
            get
            {
                return this._CardType;
            }
            set
            {
                if ((this._CardType != value))
                {
                    this._CardType = value;
                    this.NotifyPropertyChanged("CardType");
                }
            }
        }

        public string CustomerID
        {
            get
            {
                return this._CustomerID;
            }
            set
            {
                if ((this._CustomerID != value))
                {
                    this._CustomerID = value;
                    this.NotifyPropertyChanged("CustomerID");
                }
            }
        }

        public string CustomerName
        {
            get
            {
                return this._CustomerName;
            }
            set
            {
                if ((this._CustomerName != value))
                {
                    this._CustomerName = value;
                    this.NotifyPropertyChanged("CustomerName");
                }
            }
        }

        /// <summary>
        /// 结算金额
        /// </summary>
        public decimal? KeepAccountsSum
        {
            get
            {
                return this._KeepAccountsSum;
            }
            set
            {
                // Lifted decimal comparison: 0 to null or null to 0 notifies. But 5.0 to 5.00 is
                // considered equal, so the field keeps 5.0 and no event fires.
                if ((this._KeepAccountsSum != value))
                {
                    this._KeepAccountsSum = value;
                    this.NotifyPropertyChanged("KeepAccountsSum");
                }
            }
        }

        /// <summary>
        /// 储值卡结算
        /// </summary>
        public decimal? PayCard
        {
            get
            {
                return this._PayCard;
            }
            set
            {
                // Assigning the amount already held, such as 0 right after construction, is
                // swallowed here and raises nothing.
                if ((this._PayCard != value))
                {
                    this._PayCard = value;
                    this.NotifyPropertyChanged("PayCard");
                }
            }
        }

        /// <summary>
        /// 现金结算
        /// </summary>
        public decimal? PayCash
        {
            get
            {
                return this._PayCash;
            }
            set
            {
                // Each payment-kind amount is stored on its own; setting PayCash leaves PayCard,
                // PayGift, PayVisa and KeepAccountsSum untouched and raises only the PayCash
                // event.
                if ((this._PayCash != value))
                {
                    this._PayCash = value;
                    this.NotifyPropertyChanged("PayCash");
                }
            }
        }

        public decimal? PayGift
        {
            get
            {
                return this._PayGift;
            }
            set
            {
                if ((this._PayGift != value))
                {
                    this._PayGift = value;
                    this.NotifyPropertyChanged("PayGift");
                }
            }
        }

        public decimal? PayVisa
        {
            get
            {
                return this._PayVisa;
            }
            set
            {
                if ((this._PayVisa != value))
                {
                    this._PayVisa = value;
                    this.NotifyPropertyChanged("PayVisa");
                }
            }
        }

        public decimal? KeepAccounts
        {
            get
            {
                return this._KeepAccounts;
            }
            set
            {
                if ((this._KeepAccounts != value))
                {
                    this._KeepAccounts = value;
                    this.NotifyPropertyChanged("KeepAccounts");
                }
            }
        }

        public int? Point
        {
            get
            {
                return this._Point;
            }
            set
            {
                // The same rule applies for int?: assigning 0 over 0 raises nothing. Assigning
                // null notifies, and it makes any later lifted sum that includes Point null.
                if ((this._Point != value))
                {
                    this._Point = value;
                    this.NotifyPropertyChanged("Point");
                }
            }
        }

        /// <summary>
        /// 预扣项目金额
        /// </summary>
        public decimal? CutNum
        {
            get
            {
                return this._CutNum;
            }
            set
            {
                // CutNum and CutNumTotal are separate fields with separate events; updating one
                // never changes the other or notifies for it.
                if ((this._CutNum != value))
                {
                    this._CutNum = value;
                    this.NotifyPropertyChanged("CutNum");
                }
            }
        }

        /// <summary>
        /// 预扣商品金额
        /// </summary>
        public decimal? StoreNum
        {
            get
            {
                return this._StoreNum;
            }
            set
            {
                // StoreNum is independent of StoreNumTotal and StoreAmount. Each must be set
                // explicitly, and each raises only its own event.
                if ((this._StoreNum != value))
                {
                    this._StoreNum = value;
                    this.NotifyPropertyChanged("StoreNum");
                }
            }
        }

        /// <summary>
        /// 预扣疗程金额
        /// </summary>
        public decimal? SpareNum
        {
            get
            {
                return this._SpareNum;
            }
            set
            {
                if ((this._SpareNum != value))
                {
                    this._SpareNum = value;
                    this.NotifyPropertyChanged("SpareNum");
                }
            }
        }

        /// <summary>
        /// 首次卡消费
        /// </summary>
        public decimal? CardStore
        {
            get
            {
                return this._CardStore;
            }
            set
            {
                // Like every numeric property here, CardStore starts at 0 and notifies only when
                // the new value differs, so repeated writes of the same figure are silent.
                if ((this._CardStore != value))
                {
                    this._CardStore = value;
                    this.NotifyPropertyChanged("CardStore");
                }
            }
        }

        /// <summary>
        /// 技师提成
        /// </summary>
        public decimal? TechnicSaleTotal
        {
            get
            {
                return this._TechnicSaleTotal;
            }
            set
            {
                // The three commission-style totals, TechnicSaleTotal, ProductSaleTotal and
                // CardSaleTotal, are plain stored values. Nothing here adds them up or checks them
                // against Total.
                if ((this._TechnicSaleTotal != value))
                {
                    this._TechnicSaleTotal = value;
                    this.NotifyPropertyChanged("TechnicSaleTotal");
                }
            }
        }

        /// <summary>
        /// 产品提成
        /// </summary>
        public decimal? ProductSaleTotal
        {
            get
            {
                return this._ProductSaleTotal;
            }
            set
            {
                if ((this._ProductSaleTotal != value))
                {
                    this._ProductSaleTotal = value;
                    this.NotifyPropertyChanged("ProductSaleTotal");
                }
            }
        }

        /// <summary>
        /// 卡消费提成
        /// </summary>
        public decimal? CardSaleTotal
        {
            get
            {
                return this._CardSaleTotal;
            }
            set
            {
                if ((this._CardSaleTotal != value))
                {
                    this._CardSaleTotal = value;
                    this.NotifyPropertyChanged("CardSaleTotal");
                }
            }
        }

        /// <summary>
        /// 已扣项目金额
        /// </summary>
        public decimal? CutNumTotal
        {
            get
            {
                return this._CutNumTotal;
            }
            set
            {
                // Setting this running amount does not reduce or adjust CutNum; a caller moving an
                // amount between the two must assign both.
                if ((this._CutNumTotal != value))
                {
                    this._CutNumTotal = value;
                    this.NotifyPropertyChanged("CutNumTotal");
                }
            }
        }

        /// <summary>
        /// 已扣商品金额
        /// </summary>
        public decimal? StoreNumTotal
        {
            get
            {
                return this._StoreNumTotal;
            }
            set
            {
                if ((this._StoreNumTotal != value))
                {
                    this._StoreNumTotal = value;
                    this.NotifyPropertyChanged("StoreNumTotal");
                }
            }
        }

        /// <summary>
        /// 疗程已结算金额
        /// </summary>
        public decimal? SpareMoney
        {
            get
            {
                return this._SpareMoney;
            }
            set
            {
                if ((this._SpareMoney != value))
                {
                    this._SpareMoney = value;
                    this.NotifyPropertyChanged("SpareMoney");
                }
            }
        }

        /// <summary>
        /// 总消费
        /// </summary>
        public decimal? Total
        {
            get
            {
                return this._Total;
            }
            set
            {
                // Total, AgioTotal and RealTotal are not linked in this class. Setting one leaves
                // the other two as they were and raises an event only for itself.
                if ((this._Total != value))
                {
                    this._Total = value;
                    this.NotifyPropertyChanged("Total");
                }
            }
        }

        /// <summary>
        /// 折扣额
        /// </summary>
        public decimal? AgioTotal
        {
            get
            {
                return this._AgioTotal;
            }
            set
            {
                if ((this._AgioTotal != value))
                {
                    this._AgioTotal = value;
                    this.NotifyPropertyChanged("AgioTotal");
                }
            }
        }

        /// <summary>
        /// 实际总消费
        /// </summary>
        public decimal? RealTotal
        {
            get
            {
                return this._RealTotal;
            }
            set
            {
                // No check ties RealTotal to Total and AgioTotal. For example, with Total 100 and
                // AgioTotal 20, RealTotal keeps whatever value was last assigned, 0 by default,
                // until a caller sets it.
                if ((this._RealTotal != value))
                {
                    this._RealTotal = value;
                    this.NotifyPropertyChanged("RealTotal");
                }
            }
        }

        public string CardPassword
        {
            get
            {
                return this._CardPassword;
            }
            set
            {
                // Uses the same ordinal string comparison as the other text properties. The event
                // carries only the property name, so a listener must read the property to learn
                // the new value.
                if ((this._CardPassword != value))
                {
                    this._CardPassword = value;
                    this.NotifyPropertyChanged("CardPassword");
                }
            }
        }

        /// <summary>
        /// 预扣库存金额
        /// </summary>
        public decimal? StoreAmount
        {
            get
            {
                return this._StoreAmount;
            }
            set
            {
                // StoreAmount is the last field declared, and the constructor zeroes it too, so it
                // starts at 0 like every other numeric field.
                if ((this._StoreAmount != value))
                {
                    this._StoreAmount = value;
                    this.NotifyPropertyChanged("StoreAmount");
                }
            }
        }
        
        #endregion Model

    }
}
