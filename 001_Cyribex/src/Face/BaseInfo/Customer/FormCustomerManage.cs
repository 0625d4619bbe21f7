using System;
using System.Windows.Forms;
using Cyribex.MdiFormLibrary;

namespace Cyribex.Face.BaseInfo.Customer
{
    /// <summary>
    /// 顾客管理（占位窗体，待实现）
    /// </summary>
    public class FormCustomerManage : BaseForm
    {
        public FormCustomerManage()
        {
            this.Name = "FormCustomerManage";
            this.Text = "顾客管理";
        }
    }
}
