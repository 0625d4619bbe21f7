/*
 * Lists commission rules through the base view form. Add and edit open FormDeduct on the shared
 * binding source, and delete removes a rule by its integer DeductID.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cyribex.FormLibrary;

namespace Cyribex.Face.BaseInfo.Deduct
{
    /// <summary>
    /// 提成设置：列出各服务项目、产品在各岗位的提成方式，新增、编辑用 FormDeduct，删除按 DeductID
    /// </summary>
    public class FormDeductView : BaseViewForm
    {
        public FormDeductView()
        {
            // The control's query source is named "Deduct", ordered by IName, with its column
            // layout in DeductList.xml. These are set before Loading runs.
            this.treeQueryControl1.SelectDataName = "Deduct";
            this.treeQueryControl1.OrderName = "IName";
            this.treeQueryControl1.XmlFileName = "DeductList.xml";
            this.Name = "FormDeductView";
            this.Text = "提成设置";
            Loading();
        }

        protected override Form CreateEditForm(bool isAdd, BindingSource bindingSource)
        {
            return new FormDeduct(isAdd, bindingSource);
        }

        protected override void DeleteData(DataRow row)
        {
            // The row must hold an int DeductID, which FormDeduct writes when it adds a rule.
            new Cyribex.BLL.Deduct().Delete((int)row["DeductID"]);
        }
    }
}
