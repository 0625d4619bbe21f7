using System;

namespace Cyribex.Face.Stock
{
    /// <summary>
    /// 库存管理（与 FormStockQuery 相同）
    /// </summary>
    public class FormStockManage : FormStockQuery
    {
        public FormStockManage()
        {
            this.Name = "FormStockManage";
        }
    }
}
