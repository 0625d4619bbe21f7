/*
 * Lists products and connects the generic list form to product editing: adding and editing open
 * FormProduct on the list's BindingSource, and deleting removes the database record by its IGuid
 * rather than by its ID.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cyribex.FormLibrary;

namespace Cyribex.Face.BaseInfo.Product
{
    /// <summary>
    /// 产品资料：列出产品，新增、编辑用 FormProduct，删除按识别码 IGuid
    /// </summary>
    public class FormProductView : BaseViewForm
    {
        public FormProductView()
        {
            // The query settings are all assigned before Loading() is called.
            this.treeQueryControl1.SelectDataName = "Product";
            this.treeQueryControl1.OrderName = "ID";
            this.treeQueryControl1.XmlFileName = "ProductList.xml";
            this.Name = "FormProductView";
            this.Text = "产品资料";
            Loading();
        }

        protected override Form CreateEditForm(bool isAdd, BindingSource bindingSource)
        {
            return new FormProduct(isAdd, bindingSource);
        }

        protected override void DeleteData(DataRow row)
        {
            new Cyribex.BLL.Product().Delete(row["IGuid"].ToString());
        }
    }
}
