/*
 * Lists service items through the inherited query control, reading Technic data ordered by ID with
 * settings from TechnicList.xml; add and edit open FormTechnic on the given binding source, and
 * delete passes the row's IGuid to BLL.Technic.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cyribex.FormLibrary;

namespace Cyribex.Face.BaseInfo.Technic
{
    /// <summary>
    /// 服务项目：列出服务项目，新增、编辑用 FormTechnic，删除按识别码 IGuid
    /// </summary>
    public class FormTechnicView : BaseViewForm
    {
        public FormTechnicView()
        {
            this.treeQueryControl1.SelectDataName = "Technic";
            this.treeQueryControl1.OrderName = "ID";
            this.treeQueryControl1.XmlFileName = "TechnicList.xml";
            this.Name = "FormTechnicView";
            this.Text = "服务项目";
            Loading();
        }

        protected override Form CreateEditForm(bool isAdd, BindingSource bindingSource)
        {
            return new FormTechnic(isAdd, bindingSource);
        }

        protected override void DeleteData(DataRow row)
        {
            new Cyribex.BLL.Technic().Delete(row["IGuid"].ToString());
        }
    }
}
