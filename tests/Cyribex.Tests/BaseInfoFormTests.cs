/*
 * Drives the base-data list forms as a user would, checking each result both in the bound list and
 * in the database. Each test resets the database, opens a list form and uses its
 * TreeQueryControl's add, edit, find and delete buttons. Modal.Answer runs each click that opens a
 * modal window and passes that window to a callback, which types into named fields and clicks a
 * button by its caption. The List helper subscribes to RefreshDataEvent before showing the form,
 * so the collected sender names count the refreshes each test caused. The Database collection
 * keeps xUnit from running these tests in parallel with others in that collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Cyribex.ControlLibrary;
using Cyribex.Face.BaseInfo.Card;
using Cyribex.Face.BaseInfo.Deduct;
using Cyribex.Face.BaseInfo.Employee;
using Cyribex.Face.BaseInfo.Product;
using Cyribex.Face.BaseInfo.Promotion;
using Cyribex.Face.BaseInfo.Technic;
using Cyribex.FormLibrary;
using Xunit;

namespace Cyribex.Tests
{
    /// <summary>
    /// The 基础资料 lists as FormMain opens them: add and edit through their dialogs, find, delete.
    /// </summary>
    [Collection("Database")]
    public class BaseInfoFormTests
    {
        /// <summary>
        /// The grid layouts lie in Config beside the program, which under the test runner is the
        /// test host, so they are copied there first.
        /// </summary>
        public BaseInfoFormTests()
        {
            // xUnit creates a new instance for every test, so this copy runs before each of them.
            TestDatabase.CopyBesideProgram(Path.Combine("Config", "DataGridViewStyle"));
        }

        /// <summary>
        /// Records sender.ToString() for each refresh; the tests expect the table name, e.g.
        /// "Technic". Subscribing before Show means a refresh raised while the form loads would be
        /// counted too. The returned control is the form's treeQueryControl1 field, looked up by
        /// name.
        /// </summary>
        private static TreeQueryControl List(BaseViewForm view, List<string> refreshed)
        {
            view.RefreshDataEvent += (sender, e) => refreshed.Add(sender.ToString());
            view.Show();
            return Modal.Field<TreeQueryControl>(view, "treeQueryControl1");
        }

        /// <summary>
        /// Takes the first matching row without checking how many matched, so an empty result fails
        /// on Rows[0] rather than on an assertion.
        /// </summary>
        private static DataRow Row(string table, string where)
        {
            return TestDatabase.Select(table, where).Rows[0];
        }

        [Fact]
        public void ServicesAreAddedEditedFoundAndDeleted()
        {
            // Resets the database, so the counts below come only from what this test adds.
            TestDatabase.Fresh();
            List<string> refreshed = new List<string>();
            using (FormTechnicView view = new FormTechnicView())
            {
                TreeQueryControl list = List(view, refreshed);
                // T1 is added before T2, and the edit below expects position 1 to be T2.
                foreach (string[] service in new[] { new[] { "T1", "剪发", "30" }, new[] { "T2", "烫发", "120" } })
                {
                    // The callback gets the add dialog as f, fills ID, name and price, and saves
                    // with the button captioned 保存.
                    Modal.Answer(list.btnAdd.PerformClick, f => { Modal.Type(f, "txtID", service[0]); Modal.Type(f, "txtName", service[1]); Modal.Type(f, "txtPrice", service[2]); Modal.Click(f, "保存"); });
                }
                Assert.Equal(2, list.BindingSourceDefault.Count);
                DataRow cut = Row("Technic", "ID='T1'");
                // No abbreviation is typed, yet Jm is stored as JF for the name 剪发, so saving
                // fills Jm from the name.
                Assert.Equal("JF", cut["Jm"]);
                Assert.Equal(30m, cut["Price"]);

                // Selecting the second row makes Edit open T2; the price check on T2 afterwards
                // confirms which record was edited.
                list.BindingSourceDefault.Position = 1;
                Modal.Answer(list.btnEdit.PerformClick, f => { Modal.Type(f, "txtPrice", "150"); Modal.Click(f, "保存"); });
                Assert.Equal(150m, Row("Technic", "ID='T2'")["Price"]);

                // Find on T2 leaves one row, so the delete that follows targets T2 and its
                // confirmation box is answered with OK.
                list.cboValue.Text = "T2";
                list.btnFind.PerformClick();
                Assert.Equal(1, list.BindingSourceDefault.Count);
                Modal.Answer(list.btnDel.PerformClick, box => Modal.Click(box, "OK"));
                // T2 is gone and T1 remains, one row in all.
                Assert.Equal(0, new BLL.Query().Count("Technic", "ID='T2'"));
                Assert.Equal(1, new BLL.Query().Count("Technic", ""));
            }
            // Four refreshes: two adds, one edit and one delete. Find raised none, or there would
            // be five.
            Assert.Equal(new[] { "Technic", "Technic", "Technic", "Technic" }, refreshed);
        }

        [Fact]
        public void ProductsKeepTheirBarCodeAndADuplicateIdIsRefused()
        {
            TestDatabase.Fresh();
            List<string> refreshed = new List<string>();
            string message = null;
            using (FormProductView view = new FormProductView())
            {
                TreeQueryControl list = List(view, refreshed);
                // P1 is saved with bar code 6901 in txtCode.
                Modal.Answer(list.btnAdd.PerformClick, f => { Modal.Type(f, "txtID", "P1"); Modal.Type(f, "txtName", "洗发水"); Modal.Type(f, "txtCode", "6901"); Modal.Click(f, "保存"); });
                Modal.Answer(list.btnAdd.PerformClick, f =>
                {
                    // Lower-case p1 is refused as a duplicate of P1, so the ID check ignores case.
                    Modal.Type(f, "txtID", "p1");
                    Modal.Type(f, "txtName", "护发素");
                    // Saving opens a message box on top of the dialog; the nested Answer keeps its
                    // text and closes it with OK.
                    Modal.Answer(() => Modal.Click(f, "保存"), box => { message = Modal.Text(box); Modal.Click(box, "OK"); });
                    // After the refusal the dialog is still open, and 取消 closes it without saving.
                    Assert.True(f.Visible);
                    Modal.Click(f, "取消");
                });
                Assert.Equal("产品编号重复,请重新输入! ", message);
                Assert.Equal(1, list.BindingSourceDefault.Count);

                // The edit dialog shows the stored code 6901 before it is replaced with 6902.
                Modal.Answer(list.btnEdit.PerformClick, f => { Assert.Equal("6901", Modal.Get<TextBox>(f, "txtCode").Text); Modal.Type(f, "txtCode", "6902"); Modal.Click(f, "保存"); });
                DataRow row = Row("Product", "ID='P1'");
                Assert.Equal("6902", row["Code"]);
                // Jm is still XFS from the name 洗发水 after an edit that changed only the code.
                Assert.Equal("XFS", row["Jm"]);
                Modal.Answer(list.btnDel.PerformClick, box => Modal.Click(box, "OK"));
                Assert.Equal(0, new BLL.Query().Count("Product", ""));
            }
            // Three refreshes: the accepted add, the edit and the delete. The refused add raised
            // none.
            Assert.Equal(new[] { "Product", "Product", "Product" }, refreshed);
        }

        [Fact]
        public void EmployeesAreAddedWithANewWorkTypeEditedAndDeleted()
        {
            TestDatabase.Fresh();
            List<string> refreshed = new List<string>();
            using (FormEmployeeView view = new FormEmployeeView())
            {
                TreeQueryControl list = List(view, refreshed);
                Modal.Answer(list.btnAdd.PerformClick, f =>
                {
                    Modal.Type(f, "txtEmployeeID", "001");
                    Modal.Type(f, "txtEmployeeName", "张三");
                    // The work type is a CustomCombo. Text typed into its inner combo and added
                    // with its own btnAdd becomes a new choice before the employee is saved.
                    CustomCombo type = Modal.Get<CustomCombo>(f, "cboEmployeeType");
                    type.CboCustom.Text = "发型师";
                    Modal.Get<Button>(type, "btnAdd").PerformClick();
                    Modal.Click(f, "保存");
                });
                // The new type is stored under 工作类型, and as the only type added, Items is exactly
                // 发型师.
                Assert.Equal("发型师", new BLL.ComboBoxItems().GetModel("工作类型").Items);
                Assert.Equal("发型师", Row("Employee", "EmployeeID='001'")["EmployeeType"]);

                Modal.Answer(list.btnEdit.PerformClick, f => { Modal.Type(f, "txtEmployeeName", "张三丰"); Modal.Click(f, "保存"); });
                Assert.Equal("张三丰", Row("Employee", "EmployeeID='001'")["EmployeeName"]);
                Modal.Answer(list.btnDel.PerformClick, box => Modal.Click(box, "OK"));
                Assert.Equal(0, new BLL.Query().Count("Employee", ""));
            }
            // One refresh each for the add, the edit and the delete.
            Assert.Equal(new[] { "Employee", "Employee", "Employee" }, refreshed);
        }

        [Fact]
        public void CommissionRulesAreSetForAServiceAndPostEditedAndDeleted()
        {
            TestDatabase.Fresh();
            // The rule needs an existing service: the dialog's cboItem is expected to offer 剪发,
            // and the saved rule takes that service's IGuid tg and its name.
            new BLL.Technic().Add(new Model.Technic { ID = "T1", Name = "剪发", Price = 30m, Nodis = false, IGuid = "tg" });
            List<string> refreshed = new List<string>();
            using (FormDeductView view = new FormDeductView())
            {
                TreeQueryControl list = List(view, refreshed);
                Modal.Answer(list.btnAdd.PerformClick, f =>
                {
                    Assert.Equal("剪发", Modal.Get<ComboBox>(f, "cboItem").Text);
                    Modal.Get<CustomCombo>(f, "cboWorkPost").CboCustom.Text = "发型师";
                    Modal.Get<ComboBox>(f, "cboDeductMode").SelectedItem = "按比例";
                    Modal.Type(f, "txtDesignate", "0.3");
                    Modal.Type(f, "txtRotate", "0.2");
                    Modal.Click(f, "保存");
                });
                // The empty filter returns the only rule there is.
                DataRow rule = Row("Deduct", "");
                Assert.Equal("tg", rule["IGuid"]);
                Assert.Equal("剪发", rule["IName"]);
                Assert.Equal("发型师", rule["WorkPost"]);
                Assert.Equal(0.3m, rule["Designate"]);

                // Only the mode and txtRotate change, so Designate stays at 0.3, as the checks
                // below confirm.
                Modal.Answer(list.btnEdit.PerformClick, f => { Modal.Get<ComboBox>(f, "cboDeductMode").SelectedItem = "按金额"; Modal.Type(f, "txtRotate", "5"); Modal.Click(f, "保存"); });
                rule = Row("Deduct", "");
                Assert.Equal("按金额", rule["DeductMode"]);
                Assert.Equal(5m, rule["Rotate"]);
                Assert.Equal(0.3m, rule["Designate"]);
                Modal.Answer(list.btnDel.PerformClick, box => Modal.Click(box, "OK"));
                Assert.Equal(0, new BLL.Query().Count("Deduct", ""));
            }
            // One refresh each for the add, the edit and the delete.
            Assert.Equal(new[] { "Deduct", "Deduct", "Deduct" }, refreshed);
        }

        [Fact]
        public void TheFirstCardOfANewDatabaseKeepsTheCountsTypedForItsServicesWhenASecondCardIsAdded()
        {
            TestDatabase.Fresh();
            new BLL.Technic().Add(new Model.Technic { ID = "T1", Name = "剪发", Price = 30m, Nodis = false, IGuid = "tg" });
            using (FormCardView view = new FormCardView())
            {
                // Shown directly rather than through List, because this test counts no refreshes.
                view.Show();
                TreeQueryControl list = Modal.Field<TreeQueryControl>(view, "treeQueryControl1");
                Modal.Answer(list.btnAdd.PerformClick, f => { Modal.Type(f, "txtCardID", "C1"); Modal.Type(f, "txtCardName", "金卡"); Modal.Click(f, "保存"); });
                // Sets the services of the card just added, C1: Pick adds T1 through btnAddTechnic
                // into dataGridView1.
                Modal.Field<ToolStripButton>(view, "btnTechnicSet").PerformClick();
                Modal.Pick(view, "btnAddTechnic", "T1");
                DataGridView items = Modal.Field<DataGridView>(view, "dataGridView1");
                // The service grid has no AllowNew column.
                Assert.Null(items.Columns["AllowNew"]);
                Modal.Edit(items, 0, "TechnicNum", "10");
                // Return in the last row moves the current cell to the last row the grid shows.
                items.CurrentCell = items.Rows[items.Rows.Count - 1].Cells["TechnicNum"];
                // Saves the count 10 for C1. The test checks that adding a second card afterwards
                // leaves it unchanged.
                Modal.Field<ToolStripButton>(view, "btnSaveTechnic").PerformClick();
                Modal.Answer(list.btnAdd.PerformClick, f =>
                {
                    Modal.Type(f, "txtCardID", "C2");
                    Modal.Type(f, "txtCardName", "银卡");
                    // A price that is no number is refused; an empty time limit means none.
                    Modal.Type(f, "txtCardPrice", "abc");
                    // The validator rejects abc before any save, and the save message names the
                    // field 【预设售价】.
                    Assert.False(Modal.Field<Cyribex.ComponentLibrary.TextboxValidator>(f, "textboxValidator1").ValidationPass());
                    Assert.Contains("【预设售价】", Modal.Message(() => Modal.Click(f, "保存")));
                    Modal.Type(f, "txtCardPrice", "0");
                    Modal.Type(f, "txtCardTimeLimit", "");
                    Modal.Click(f, "保存");
                });
            }
            Assert.Equal(2, TestDatabase.Select("Card", "").Rows.Count);
            // Both cards are saved, and C2's empty time limit is stored as 0.
            Assert.Equal(0, Row("Card", "ID='C2'")["TimeLimit"]);
            // The single Card_Technic row still belongs to C1 and keeps the count 10.
            DataRow item = Row("Card_Technic", "");
            Assert.Equal(Row("Card", "ID='C1'")["IGuid"], item["CardGuid"]);
            Assert.Equal(10m, item["TechnicNum"]);
        }

        [Fact]
        public void ThePromotionIsEditedInPlace()
        {
            TestDatabase.Fresh();
            // FormPromotion edits one record on the form itself, with no list or dialog, and
            // saving leaves exactly one Promotion row.
            using (FormPromotion form = new FormPromotion())
            {
                form.Show();
                Modal.Type(form, "txtName", "周年庆");
                Modal.Type(form, "txtTechnicAgio", "0.8");
                Modal.Get<DateTimePicker>(form, "dtpStartDate").Value = new DateTime(2026, 12, 1);
                Modal.Get<DateTimePicker>(form, "dtpEndDate").Value = new DateTime(2026, 12, 31);
                Modal.Get<CheckBox>(form, "chkAutoRun").Checked = true;
                Modal.Click(form, "保存");
            }
            DataTable promotions = TestDatabase.Select("Promotion", "");
            Assert.Equal(1, promotions.Rows.Count);
            DataRow row = promotions.Rows[0];
            Assert.Equal("周年庆", row["Name"]);
            Assert.Equal(0.8m, row["TechnicAgio"]);
            // ProductAgio was not typed and is stored as 1; the unchecked member box is stored as
            // false.
            Assert.Equal(1m, row["ProductAgio"]);
            Assert.Equal(new DateTime(2026, 12, 31), row["EndDate"]);
            Assert.Equal(true, row["AutoRun"]);
            Assert.Equal(false, row["Member"]);
        }
    }
}
