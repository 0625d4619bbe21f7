/*
 * An outgoing stock bill titled 产品退货, with no counterpart-store field shown.
 */
using System;

namespace Cyribex.Face.Stock
{
    /// <summary>
    /// 产品退货：出库
    /// </summary>
    public class FormProductRefund : FormStockBill
    {
        public FormProductRefund()
            : base("产品退货", false, null)
        {
            this.Name = "FormProductRefund";
        }
    }
}
