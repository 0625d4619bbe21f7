/*
 * An incoming stock bill titled 产品进货, with no counterpart-store field.
 */
using System;

namespace Cyribex.Face.Stock
{
    /// <summary>
    /// 产品进货：入库
    /// </summary>
    public class FormPurchase : FormStockBill
    {
        public FormPurchase()
            : base("产品进货", true, null)
        {
            this.Name = "FormPurchase";
        }
    }
}
