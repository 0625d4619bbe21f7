/*
 * An outgoing stock bill titled 产品领用, with no counterpart-store field.
 */
using System;

namespace Cyribex.Face.Stock
{
    /// <summary>
    /// 产品领用：出库
    /// </summary>
    public class FormProductDraw : FormStockBill
    {
        public FormProductDraw()
            : base("产品领用", false, null)
        {
            this.Name = "FormProductDraw";
        }
    }
}
