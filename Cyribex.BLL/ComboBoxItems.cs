using System;
using System.Data;
using Cyribex.IDAL;
using Cyribex.DALFactory;

namespace Cyribex.BLL
{
	/// <summary>
	/// 业务逻辑类ComboBoxItems 的摘要说明。
	/// </summary>
	public class ComboBoxItems
	{
		/// <summary>
		/// One data-access instance per ComboBoxItems object, shared by the four delegating
		/// methods.
		/// </summary>
		private readonly Cyribex.IDAL.IComboBoxItems dal = Cyribex.DALFactory.DataAccess.CreateComboBoxItems();
        public ComboBoxItems()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string type)
		{
			return dal.Exists(type);
		}

		//增加一条数据
		public void Add(Cyribex.Model.ComboBoxItems model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Cyribex.Model.ComboBoxItems model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string type)
		{
			
			dal.Delete(type);
		}

        public Cyribex.Model.ComboBoxItems GetModel(string type)
		{
			Query query = new Query();
			Cyribex.Model.ComboBoxItems model=null;
            // Null becomes an empty string and single quotes are doubled, so a type like it's is
            // queried as it''s.
            DataTable dt = query.SelectData("*", "ComboBoxItems", "Type = '" + (type ?? "").Replace("'", "''") + "'", "");
            // Returns null when no row matches.
            if (dt.Rows.Count > 0)
			{
				model = new Cyribex.Model.ComboBoxItems();
                // The stored ID must be an int for this cast.
                model.ID = (int?)dt.Rows[0]["ID"];
                model.Type = dt.Rows[0]["Type"].ToString();
				model.Items=dt.Rows[0]["Items"].ToString();
			}
			return model;
		}
		#endregion  BasicMethod
	}
}
