/*
 * Maps Employee rows to Access SQL statements that are run through OleDbHelper. Exists looks an
 * employee up by EmployeeID, Add inserts the non-null model fields, and Update and Delete find a
 * row by AutoGuid. String fields are escaped by SafeSql and placed in single quotes.
 * EmployeeBirthday is quoted as its string form without escaping.
 */
using System;
using System.Text;
using System.Data.OleDb;
using Cyribex.IDAL;
using Cyribex.DBUtility.AccessHelper;//Please add references
namespace Cyribex.AccessDAL
{
	/// <summary>
	/// 数据访问类:Employee
	/// </summary>
	public class Employee : IEmployee
	{
		public Employee()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string employeeID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Employee");
			strSql.Append(" where EmployeeID='"+SafeSql(employeeID)+"'");
			object obj = OleDbHelper.GetSingle(strSql.ToString());
			int cmdresult;
			// A null or DBNull scalar is read as zero. Otherwise the count text is parsed, e.g.
			// "1" gives 1, and any nonzero count returns true.
			if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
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
		public void Add(Cyribex.Model.Employee model)
		{
			StringBuilder strSql=new StringBuilder();
			StringBuilder strSql1=new StringBuilder();
			StringBuilder strSql2=new StringBuilder();
			// Column names go into strSql1 and values into strSql2 in the same order, each with a
			// trailing comma, so the two lists pair up.
			if (model.EmployeeID != null)
			{
				strSql1.Append("EmployeeID,");
				strSql2.Append("'"+SafeSql(model.EmployeeID)+"',");
			}
			if (model.EmployeeName != null)
			{
				strSql1.Append("EmployeeName,");
				strSql2.Append("'"+SafeSql(model.EmployeeName)+"',");
			}
			if (model.EmployeeSex != null)
			{
				strSql1.Append("EmployeeSex,");
				strSql2.Append("'"+SafeSql(model.EmployeeSex)+"',");
			}
			if (model.EmployeeBirthday != null)
			{
				strSql1.Append("EmployeeBirthday,");
				// EmployeeBirthday is not passed through SafeSql. Its string form goes straight
				// between the quotes.
				strSql2.Append("'"+model.EmployeeBirthday+"',");
			}
			if (model.EmployeeType != null)
			{
				strSql1.Append("EmployeeType,");
				strSql2.Append("'"+SafeSql(model.EmployeeType)+"',");
			}
			if (model.EmployeePhone != null)
			{
				strSql1.Append("EmployeePhone,");
				strSql2.Append("'"+SafeSql(model.EmployeePhone)+"',");
			}
			if (model.EmployeeMobilePhone != null)
			{
				strSql1.Append("EmployeeMobilePhone,");
				strSql2.Append("'"+SafeSql(model.EmployeeMobilePhone)+"',");
			}
			if (model.EmployeeEmail != null)
			{
				strSql1.Append("EmployeeEmail,");
				strSql2.Append("'"+SafeSql(model.EmployeeEmail)+"',");
			}
			if (model.EmployeeAddress != null)
			{
				strSql1.Append("EmployeeAddress,");
				strSql2.Append("'"+SafeSql(model.EmployeeAddress)+"',");
			}
			if (model.EmployeeRemark != null)
			{
				strSql1.Append("EmployeeRemark,");
				strSql2.Append("'"+SafeSql(model.EmployeeRemark)+"',");
			}
			if (model.AutoGuid != null)
			{
				strSql1.Append("AutoGuid,");
				strSql2.Append("'"+SafeSql(model.AutoGuid)+"',");
			}
			strSql.Append("insert into Employee(");
			// Remove drops the last comma. If every field is null, Length-1 is -1 and Remove
			// throws ArgumentOutOfRangeException before the insert runs.
			strSql.Append(strSql1.ToString().Remove(strSql1.Length-1));
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append(strSql2.ToString().Remove(strSql2.Length-1));
			strSql.Append(")");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Cyribex.Model.Employee model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Employee set ");
			// EmployeeID can be rewritten here because the row is located by AutoGuid. AutoGuid
			// itself is not in the set list.
			if (model.EmployeeID != null)
			{
				strSql.Append("EmployeeID='"+SafeSql(model.EmployeeID)+"',");
			}
			if (model.EmployeeName != null)
			{
				strSql.Append("EmployeeName='"+SafeSql(model.EmployeeName)+"',");
			}
			if (model.EmployeeSex != null)
			{
				strSql.Append("EmployeeSex='"+SafeSql(model.EmployeeSex)+"',");
			}
			if (model.EmployeeBirthday != null)
			{
				strSql.Append("EmployeeBirthday='"+model.EmployeeBirthday+"',");
			}
			if (model.EmployeeType != null)
			{
				strSql.Append("EmployeeType='"+SafeSql(model.EmployeeType)+"',");
			}
			if (model.EmployeePhone != null)
			{
				strSql.Append("EmployeePhone='"+SafeSql(model.EmployeePhone)+"',");
			}
			if (model.EmployeeMobilePhone != null)
			{
				strSql.Append("EmployeeMobilePhone='"+SafeSql(model.EmployeeMobilePhone)+"',");
			}
			if (model.EmployeeEmail != null)
			{
				strSql.Append("EmployeeEmail='"+SafeSql(model.EmployeeEmail)+"',");
			}
			if (model.EmployeeAddress != null)
			{
				strSql.Append("EmployeeAddress='"+SafeSql(model.EmployeeAddress)+"',");
			}
			if (model.EmployeeRemark != null)
			{
				strSql.Append("EmployeeRemark='"+SafeSql(model.EmployeeRemark)+"',");
			}
			// Each set fragment ends with a comma, so the last comma is the trailing one. With no
			// non-null field, LastIndexOf returns -1 and Remove throws.
			int n = strSql.ToString().LastIndexOf(",");
			strSql.Remove(n, 1);
			strSql.Append(" where AutoGuid='"+ SafeSql(model.AutoGuid)+"' ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string AutoGuid)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Employee ");
			// Delete matches AutoGuid, whereas Exists tests EmployeeID. These are separate
			// columns.
			strSql.Append(" where AutoGuid='" + SafeSql(AutoGuid)+ "' ");
			OleDbHelper.ExecuteSql(strSql.ToString());
		}
		
		#endregion  BasicMethod

		private static string SafeSql(string value)
		{
			// Doubling single quotes keeps the text inside its literal, e.g. it's becomes it''s.
			// Null is returned unchanged.
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
