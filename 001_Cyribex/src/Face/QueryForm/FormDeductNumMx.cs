using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Cyribex.Common;

namespace Cyribex.Face.QueryForm
{
    /// <summary>
    /// 计次卡次数明细（占位窗体，待实现）
    /// </summary>
    public class FormDeductNumMx : Form
    {
        public FormDeductNumMx(List<SqlCondition> conditions, string title)
        {
            this.Name = "FormDeductNumMx";
            this.Text = title;
        }
    }
}
