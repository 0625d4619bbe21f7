using System;
using System.Windows.Forms;

namespace Cyribex.MdiFormLibrary
{
	/// <summary>
	/// 窗口列表菜单项：记住它对应的标签页
	/// </summary>
	public class MenuItemEx : MenuItem
	{
		// -1 marks the fixed items, which belong to no tab.
		private int m_FormId = -1;

		public MenuItemEx()
		{
		}

		/// <summary>
		/// 对应标签页的编号，-1 表示不对应任何标签页
		/// </summary>
		public int FormId
		{
			get { return m_FormId; }
			set { m_FormId = value; }
		}
	}
}
