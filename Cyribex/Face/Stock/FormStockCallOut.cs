/*
 * Stock transfer-out bill form that passes false and the counterpart-store caption to
 * FormStockBill.
 */
using System;

namespace Cyribex.Face.Stock
{
    /// <summary>
    /// 产品调出：出库，记录对方门店
    /// </summary>
    public class FormStockCallOut : FormStockBill
    {
        public FormStockCallOut()
            : base("产品调出", false, "调出到门店")
        {
            this.Name = "FormStockCallOut";
        }
    }
}
