/*
 * An outgoing stock bill titled 产品损耗, with no counterpart-store field.
 */
using System;

namespace Cyribex.Face.Stock
{
    /// <summary>
    /// 产品损耗：出库
    /// </summary>
    public class FormProductLoss : FormStockBill
    {
        public FormProductLoss()
            : base("产品损耗", false, null)
        {
            this.Name = "FormProductLoss";
        }
    }
}
