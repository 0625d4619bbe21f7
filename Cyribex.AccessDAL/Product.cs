/*
 * Maps product records between the Product model and a Product table through OleDbHelper, building
 * each statement as a SQL string. Exists looks a product up by its ID column, while Update and
 * Delete find the row by IGuid. Add and Update write only the non-null model fields, with text
 * escaped by SafeSql and the numeric Price and Nodis left unquoted. Nothing is cached between
 * calls.
 */
using System;
using System.Text;
using System.Data.OleDb;
using Cyribex.IDAL;
using Cyribex.DBUtility.AccessHelper;//Please add references
using Cyribex.Model;

namespace Cyribex.AccessDAL
{
	/// <summary>
	/// 数据访问类:Product
	/// </summary>
	public class Product:IProduct
	{
		public Product()
		{}
		#region  BasicMethod

		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		private static string SafeSql(string value)
		{
			// Doubles each single quote so a quoted value survives inside the literal, for example
			// 5' cable becomes 5'' cable; null comes back as null.
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string productID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Product");
			strSql.Append(" where ID='"+SafeSql(productID)+"'");
			// GetSingle's result is treated as absent when it is null or DBNull, and otherwise
			// parsed as an integer count; any count above zero means the ID exists.
			object obj = OleDbHelper.GetSingle(strSql.ToString());
			int cmdresult;
			if ((object.Equals(obj, null)) || (object.Equals(obj, System.DBNull.Value)))
			{
				cmdresult = 0;
			}
			else
			{
				cmdresult = int.Parse(obj.ToString());
			}
			if (cmdresult == 0)
			{
				return false;
			}
			else
			{
				return true;
			}
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Cyribex.Model.Product model)
		{
			// Column names and values are appended in the same order, each with a trailing comma,
			// so position n in one list matches position n in the other. Null fields are left out
			// of both lists.
			StringBuilder strSql=new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            if (model.ID != null)
            {
                strSql1.Append("ID,");
                strSql2.Append("'" + SafeSql(model.ID) + "',");
            }
            if (model.Name != null)
            {
                strSql1.Append("Name,");
                strSql2.Append("'" + SafeSql(model.Name) + "',");
            }
            if (model.Jm != null)
            {
                strSql1.Append("Jm,");
                strSql2.Append("'" + SafeSql(model.Jm) + "',");
            }
            if (model.Price != null)
            {
                strSql1.Append("Price,");
                strSql2.Append("" + model.Price + ",");
            }
            if (model.Type != null)
            {
                strSql1.Append("Type,");
                strSql2.Append("'" + SafeSql(model.Type) + "',");
            }
            if (model.Code != null)
            {
                strSql1.Append("Code,");
                strSql2.Append("'" + SafeSql(model.Code) + "',");
            }
            if (model.Remark != null)
            {
                strSql1.Append("Remark,");
                strSql2.Append("'" + SafeSql(model.Remark) + "',");
            }
            if (model.Nodis != null)
            {
                strSql1.Append("Nodis,");
                strSql2.Append("" + model.Nodis + ",");
            }
            if (model.IGuid != null)
            {
                strSql1.Append("IGuid,");
                strSql2.Append("'" + SafeSql(model.IGuid) + "',");
            }
            strSql.Append("insert into Product(");
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            // Trimming the last character removes the trailing comma. If no field is set, both
            // lists are empty and Remove(-1) throws ArgumentOutOfRangeException.
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");

			OleDbHelper.ExecuteSql(strSql.ToString());
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Cyribex.Model.Product model)
		{
			// IGuid is both assigned and used in the where clause, so the row is found by the
			// model's IGuid and that column is rewritten with the same value. ID, unlike IGuid,
			// can be changed by this call.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Product set ");
            if (model.ID != null)
            {
                strSql.Append("ID='" + SafeSql(model.ID) + "',");
            }
            if (model.Name != null)
            {
                strSql.Append("Name='" + SafeSql(model.Name) + "',");
            }
            if (model.Jm != null)
            {
                strSql.Append("Jm='" + SafeSql(model.Jm) + "',");
            }
            if (model.Price != null)
            {
                strSql.Append("Price=" + model.Price + ",");
            }
            if (model.Type != null)
            {
                strSql.Append("Type='" + SafeSql(model.Type) + "',");
            }
            if (model.Code != null)
            {
                strSql.Append("Code='" + SafeSql(model.Code) + "',");
            }
            if (model.Remark != null)
            {
                strSql.Append("Remark='" + SafeSql(model.Remark) + "',");
            }
            if (model.Nodis != null)
            {
                strSql.Append("Nodis=" + model.Nodis + ",");
            }
            if (model.IGuid != null)
            {
                strSql.Append("IGuid='" + SafeSql(model.IGuid) + "',");
            }
			// Removing the last comma ends the set list. With every field null there is no comma,
			// n is -1 and Remove throws before anything is sent.
			int n = strSql.ToString().LastIndexOf(",");
			strSql.Remove(n, 1);
			strSql.Append(" where IGuid='"+ SafeSql(model.IGuid) +"' ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string iGuid)
		{
			
			// Removes the row by IGuid rather than by the ID column that Exists checks.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Product ");
			strSql.Append(" where IGuid='"+SafeSql(iGuid)+"' ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}



		#endregion  BasicMethod
	}
}
