/*
 * Keeps MdiManager's TabForm objects in a CollectionBase list. This lets all IsActive flags be
 * cleared in one pass and a tab be looked up by its FormId.
 */
using System;
using System.Collections;

namespace Cyribex.MdiFormLibrary
{
	/// <summary>
	/// MdiManager 的标签页集合
	/// </summary>
	public class TabFormCollection : CollectionBase
	{
		private MdiManager m_Owner;

		public TabFormCollection(MdiManager owner)
		{
			m_Owner = owner;
		}

		public TabForm this[int index]
		{
			get { return (TabForm)List[index]; }
		}

		public void Add(TabForm tabForm)
		{
			List.Add(tabForm);
		}

		public void Remove(TabForm tabForm)
		{
			List.Remove(tabForm);
		}

		/// <summary>
		/// 取消所有标签页的激活状态
		/// </summary>
		public void ResetActiveTabForms()
		{
			foreach (TabForm tabForm in List)
			{
				tabForm.IsActive = false;
			}
		}

		/// <summary>
		/// 按编号查找标签页，没有时返回 null
		/// </summary>
		public TabForm FindTab(int formId)
		{
			foreach (TabForm tabForm in List)
			{
				// Returns the first match, so if two tabs shared a FormId the later one would
				// never be found.
				if (tabForm.FormId == formId)
				{
					return tabForm;
				}
			}
			return null;
		}
	}
}
