using System;
using System.Windows.Forms;

namespace Cyribex.Face.BaseInfo.Customer
{
    /// <summary>
    /// 顾客资料（占位窗体，待实现）
    /// </summary>
    public class FormCustomerInfo : Form
    {
        public FormCustomerInfo(string customerID)
        {
            this.Name = "FormCustomerInfo";
            this.Text = "顾客资料";
        }
    }
}
