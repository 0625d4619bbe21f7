using System;
using System.Collections.Generic;

namespace Cyribex.Model
{
    /// <summary>
    /// 结账信息：一张单据及其全部明细，收银结账与单据修改时整体交给业务层
    /// </summary>
    [Serializable]
    public class CheckInfo
    {
        public CheckInfo()
        {
        }
        /// <summary>
        /// No default value; stays null until assigned.
        /// </summary>
        private Business _businessinfo;
        /// <summary>
        /// Every list starts empty, so callers can add to it or iterate over it without a null
        /// check, unless a setter has assigned null.
        /// </summary>
        private List<Business_Product> _productmx = new List<Business_Product>();
        private List<Business_Technic> _technicmx = new List<Business_Technic>();
        private List<Business_Card> _cardmx = new List<Business_Card>();
        private List<Customer_Card> _newcard = new List<Customer_Card>();
        /// <summary>
        /// StoreCard and CardMx both hold Business_Card. The class keeps them as separate lists and
        /// never copies entries between them.
        /// </summary>
        private List<Business_Card> _storecard = new List<Business_Card>();
        private List<Customer_Card_Technic> _newcardtechnic = new List<Customer_Card_Technic>();
        private List<Business_List_Deduct> _deductmx = new List<Business_List_Deduct>();
        /// <summary>
        /// Same element type as TechnicMx, but held as a separate list.
        /// </summary>
        private List<Business_Technic> _computecardtechnic = new List<Business_Technic>();
        /// <summary>
        /// 单据主表
        /// </summary>
        public Business BusinessInfo
        {
            get { return _businessinfo; }
            set { _businessinfo = value; }
        }
        /// <summary>
        /// 产品明细
        /// </summary>
        public List<Business_Product> ProductMx
        {
            get { return _productmx; }
            set { _productmx = value; }
        }
        /// <summary>
        /// 服务明细
        /// </summary>
        public List<Business_Technic> TechnicMx
        {
            get { return _technicmx; }
            set { _technicmx = value; }
        }
        /// <summary>
        /// 卡片明细（售卡、储值）
        /// </summary>
        public List<Business_Card> CardMx
        {
            get { return _cardmx; }
            set { _cardmx = value; }
        }
        /// <summary>
        /// 新售出的顾客卡片
        /// </summary>
        public List<Customer_Card> NewCard
        {
            get { return _newcard; }
            set { _newcard = value; }
        }
        /// <summary>
        /// 卡片储值
        /// </summary>
        public List<Business_Card> StoreCard
        {
            get { return _storecard; }
            set { _storecard = value; }
        }
        /// <summary>
        /// 新售卡片包含的服务次数
        /// </summary>
        public List<Customer_Card_Technic> NewCardTechnic
        {
            get { return _newcardtechnic; }
            set { _newcardtechnic = value; }
        }
        /// <summary>
        /// 员工提成明细
        /// </summary>
        public List<Business_List_Deduct> DeductMx
        {
            get { return _deductmx; }
            set { _deductmx = value; }
        }
        /// <summary>
        /// 计次卡扣减或续加的服务次数
        /// </summary>
        public List<Business_Technic> ComputeCardTechnic
        {
            get { return _computecardtechnic; }
            set { _computecardtechnic = value; }
        }
    }
}
