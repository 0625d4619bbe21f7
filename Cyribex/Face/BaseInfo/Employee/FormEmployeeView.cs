/*
 * Lists employees through the base view form. Add and edit go to FormEmployee, and delete passes
 * the row's AutoGuid text to the business layer.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cyribex.FormLibrary;

namespace Cyribex.Face.BaseInfo.Employee
{
    /// <summary>
    /// 员工资料：列出员工，新增、编辑用 FormEmployee，删除按识别码 AutoGuid
    /// </summary>
    public class FormEmployeeView : BaseViewForm
    {
        public FormEmployeeView()
        {
            // These query settings must be in place before Loading runs. The list is ordered by
            // EmployeeID, and its layout comes from EmployeeList.xml.
            this.treeQueryControl1.SelectDataName = "Employee";
            this.treeQueryControl1.OrderName = "EmployeeID";
            this.treeQueryControl1.XmlFileName = "EmployeeList.xml";
            this.Name = "FormEmployeeView";
            this.Text = "员工资料";
            Loading();
        }

        protected override Form CreateEditForm(bool isAdd, BindingSource bindingSource)
        {
            return new FormEmployee(isAdd, bindingSource);
        }

        protected override void DeleteData(DataRow row)
        {
            // Rows are deleted by AutoGuid, not by the EmployeeID the list is sorted on.
            new Cyribex.BLL.Employee().Delete(row["AutoGuid"].ToString());
        }
    }
}
