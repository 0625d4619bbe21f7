/*
 * Holds one card record as settable properties that report each real change through
 * PropertyChanged, so a bound view can refresh. Every setter compares the incoming value with its
 * backing field. Only when they differ does it store the value and raise the event with the
 * property's own name, so reassigning an equal value does nothing. The constructor sets nothing,
 * so the nullable number and date properties start as null, and the strings start as null too.
 */
namespace Cyribex.Model
{
    [System.Serializable()]
    public class Customer_Card : System.ComponentModel.INotifyPropertyChanged
    {

        private System.Nullable<int> _autoid;
        
        private string _cardsn;
        
        private string _cardguid;

        private string _cardname;
        
        private System.Nullable<decimal> _cardbalance;
        
        private string _customerid;
        
        private string _cardpassword;
        
        private string _cardstate;
        
        private System.Nullable<System.DateTime> _buycarddate;
        

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given name when at least one handler is attached; with
        /// none attached the call does nothing. Listeners match on this text, so each setter must
        /// pass its property name spelled exactly.
        /// </summary>
        private void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }

        public Customer_Card()
        {
        }

        public System.Nullable<int> AutoID
        {
            get { return this._autoid; }

            set
            {
                // The lifted != treats two nulls as equal, so clearing an AutoID that is already
                // null raises nothing. Going from null to 5, or from 5 to null, counts as a change
                // and notifies.
                if ((this._autoid != value))
                {
                    this._autoid = value;
                    this.NotifyPropertyChanged("AutoID");
                }
            }
        }

        /// <summary>
        /// 卡号
        /// </summary>
        public string CardSN
        {
            get
            {
                return this._cardsn;
            }
            set
            {
                // String != compares contents ordinally and case-sensitively. Replacing "ab" with
                // "AB" therefore notifies, and null and "" count as different values.
                if ((this._cardsn != value)) 
                {
                    this._cardsn = value;
                    this.NotifyPropertyChanged("CardSN");
                }
            }
        }

        public string CardGuid
        {
            get
            {
                return this._cardguid;
            }
            set
            {
                if ((this._cardguid != value))
                {
                    this._cardguid = value;
                    this.NotifyPropertyChanged("CardGuid");
                }
            }
        }

        public string CardName
        {
            get
            {
                return this._cardname;
            }
            set
            {
                if ((this._cardname != value))
                {
                    this._cardname = value;
                    this.NotifyPropertyChanged("CardName");
                }
            }
        }
                    
        /// <summary>
        /// 余额
        /// </summary>
        public System.Nullable<decimal> CardBalance
        {
            get
            {
                return this._cardbalance;
            }
            set
            {
                // Decimal equality ignores trailing zeros: with 10.0 stored, assigning 10.00 is
                // seen as equal, so the field keeps 10.0 and no event fires. A change between null
                // and any number, including 0, does notify.
                if ((this._cardbalance != value))
                {
                    this._cardbalance = value;
                    this.NotifyPropertyChanged("CardBalance");
                }
            }
        }
        
        /// <summary>
        /// 客户Id
        /// </summary>
        public string CustomerID
        {
            get
            {
                return this._customerid;
            }
            set
            {
                if ((this._customerid != value))
                {
                    this._customerid = value;
                    this.NotifyPropertyChanged("CustomerID");
                }
            }
        }
        
        public string CardPassword
        {
            get
            {
                return this._cardpassword;
            }
            set
            {
                if ((this._cardpassword != value))
                {
                    this._cardpassword = value;
                    this.NotifyPropertyChanged("CardPassword");
                }
            }
        }
        
        public string CardState
        {
            get
            {
                return this._cardstate;
            }
            set
            {
                if ((this._cardstate != value))
                {
                    this._cardstate = value;
                    this.NotifyPropertyChanged("CardState");
                }
            }
        }
        
        public System.Nullable<System.DateTime> BuyCardDate
        {
            get
            {
                return this._buycarddate;
            }
            set
            {
                // DateTime equality compares ticks only. Assigning the same instant with a
                // different Kind is treated as no change, and the stored Kind is kept.
                if ((this._buycarddate != value))
                {
                    this._buycarddate = value;
                    this.NotifyPropertyChanged("BuyCardDate");
                }
            }
        }
                              
    }
}
