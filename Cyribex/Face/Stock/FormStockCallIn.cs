/*
 * Stock transfer-in bill form that passes true and the counterpart-store caption to FormStockBill.
 */
using System;

namespace Cyribex.Face.Stock
{
    /// <summary>
    /// 产品调入：入库，记录对方门店
    /// </summary>
    public class FormStockCallIn : FormStockBill
    {
        public FormStockCallIn()
            : base("产品调入", true, "调入自门店")
        {
            this.Name = "FormStockCallIn";
        }
    }
}
