using System;
using System.Windows.Forms;

namespace Cyribex.MdiFormLibrary
{
	/// <summary>
	/// 多文档窗体的基类：MdiManager 以标签页承载的窗体都从它派生
	/// </summary>
	public class BaseForm : Form
	{
		private bool m_AllowDuplicate = false;

		public BaseForm()
		{
		}

		/// <summary>
		/// 是否允许同一窗体打开多个标签页
		/// </summary>
		public bool AllowDuplicate
		{
			get { return m_AllowDuplicate; }
			set { m_AllowDuplicate = value; }
		}

		/// <summary>
		/// 基础资料改变后刷新窗体的数据；key 说明改变的是哪种资料
		/// </summary>
		public virtual void RefreshData(string key)
		{
		}
	}
}
