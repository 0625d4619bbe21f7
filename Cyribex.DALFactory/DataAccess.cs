/*
 * Resolves data-access objects at run time by reflection, so callers depend only on the
 * Cyribex.IDAL interfaces and configuration picks the concrete assembly. The assembly name comes
 * from the DAL app setting. Each factory method appends a fixed class suffix to that name and
 * passes the result to CreateObject. CreateObject first looks the full class name up in a shared
 * static Cache, and only on a miss loads the assembly, instantiates the type and stores it under
 * that name. Each factory then casts the result to its interface. The setting is read once per
 * application domain, so later edits to it are not seen by this class while the domain lives.
 */
using System;
using System.Configuration;
using System.Reflection;
using Cyribex.Common;

namespace Cyribex.DALFactory
{
    /// <summary>
    /// Abstract Factory - 对DAL的对象进行实例化。
    /// </summary>
	public sealed class DataAccess
	{

       /// <summary>
       /// Read once by the static initializer. It is both the assembly name passed to Assembly.Load
       /// and the namespace prefix of every class name built below, so the DAL classes must sit in
       /// a namespace equal to their assembly's name. If the DAL key is missing the value is null,
       /// the class names become just ".Product", ".Card" and so on, and Assembly.Load(null) fails
       /// inside CreateObject on a cache miss.
       /// </summary>
       private static readonly string AssemblyPath = ConfigurationManager.AppSettings["DAL"];



	   //实现缓存
		private static readonly Cache cache = new Cache();




        /// <summary>
        /// 创建对象或从缓存获取。
        /// </summary>
        public static object CreateObject( string AssemblyPath, string className)
        {
			//从缓存获取。
			object instance = cache.GetObject(className);
			// The cache key is the full class name alone, not the assembly. On a hit the stored
			// object is returned without calling Assembly.Load, whatever assemblyPath argument is
			// passed. The parameter shadows the static field of the same name, and every caller
			// here passes that field.
			if (instance == null)
			{
				try
				{
					// Assembly.Load takes an assembly display name, not a file path.
					// CreateInstance uses the type's public parameterless constructor and matches
					// the name case-sensitively. If no such type exists it returns null, that null
					// is still handed to SaveCache, and the caller's cast turns it into a null
					// interface reference.
					instance = Assembly.Load(AssemblyPath).CreateInstance(className);
					//写入缓存
					cache.SaveCache(className, instance);
				}
				catch(Exception ex)
				{
					// Any failure from loading, construction or caching reaches the caller as a
					// base Exception carrying only the original message, so callers cannot tell
					// FileNotFoundException, TypeLoadException or a constructor's own exception
					// apart by type.
					throw new Exception(ex.Message);
				}
			}
			// On a miss this is the same object just given to SaveCache, so the first caller and
			// later cache hits work with one object as long as the cache keeps it.
			return instance;
        }
		#region static method to create DAL components
        /// <summary>
        /// 创建商品DAL层对象
        /// </summary>
        /// <returns></returns>
		public static Cyribex.IDAL.IProduct CreateProduct()
		{           
			//构造类名_
            string ClassNamespace =AssemblyPath + ".Product";
			// Example: with the DAL setting "X", this requests class "X.Product" from assembly
			// "X". Only the first miss for that name loads and constructs anything.
			object instance = CreateObject(AssemblyPath, ClassNamespace);
			// A direct cast: an object whose class does not implement IProduct throws
			// InvalidCastException here, while a null from a missing type passes through as null.
			return (Cyribex.IDAL.IProduct)instance;
		}
		#endregion

        #region static method to create DAL components
        /// <summary>
        /// 创建下拉框选项DAL层对象
        /// </summary>
        /// <returns></returns>
        public static Cyribex.IDAL.IComboBoxItems CreateComboBoxItems()
		{           
			//构造类名_
            string ClassNamespace =AssemblyPath + ".ComboBoxItems";
			// Each factory's suffix is the tail of its cache key, so two factories never share or
			// overwrite each other's entry.
			object instance = CreateObject(AssemblyPath, ClassNamespace);
			return (Cyribex.IDAL.IComboBoxItems)instance;
		}
		#endregion

        #region static method to create DAL components
        /// <summary>
        /// 创建手工项目DAL层对象
        /// </summary>
        /// <returns></returns>
        public static Cyribex.IDAL.ITechnic CreateTechnic()
        {
            //构造类名_
            string ClassNamespace = AssemblyPath + ".Technic";
            // Same flow as CreateProduct. The concrete class must be named Technic in the
            // configured namespace.
            object instance = CreateObject(AssemblyPath, ClassNamespace);
            return (Cyribex.IDAL.ITechnic)instance;
        }
        #endregion

        #region static method to create DAL components
        /// <summary>
        /// 创建会员卡DAL层对象
        /// </summary>
        /// <returns></returns>
        public static Cyribex.IDAL.ICard CreateCard()
        {
            //构造类名_
            string ClassNamespace = AssemblyPath + ".Card";
            // Card, Card_Technic, Customer_Card and Customer_Card_Technic are distinct full names,
            // so each gets its own cache entry despite the shared prefix.
            object instance = CreateObject(AssemblyPath, ClassNamespace);
            return (Cyribex.IDAL.ICard)instance;
        }
        #endregion

        #region static method to create DAL components
        /// <summary>
        /// 创建会员卡提成设置DAL层对象
        /// </summary>
        /// <returns></returns>
        public static Cyribex.IDAL.ICard_Technic CreateCard_Technic()
        {
            //构造类名_
            string ClassNamespace = AssemblyPath + ".Card_Technic";
            // The underscore is part of the type name, so the concrete class must be named
            // Card_Technic exactly.
            object instance = CreateObject(AssemblyPath, ClassNamespace);
            return (Cyribex.IDAL.ICard_Technic)instance;
        }
        #endregion

		#region static method to create DAL components
        /// <summary>
        /// 创建折扣表DAL层对象
        /// </summary>
        /// <returns></returns>
        public static Cyribex.IDAL.IDeduct CreateDeduct()
		{           
			//构造类名_
            string ClassNamespace =AssemblyPath + ".Deduct";
			// A Deduct class that exists but does not implement IDeduct fails at the cast below,
			// not in CreateObject.
			object instance = CreateObject(AssemblyPath, ClassNamespace);
			return (Cyribex.IDAL.IDeduct)instance;
		}
		#endregion

        #region static method to create DAL components
        /// <summary>
        /// 创建员工表DAL层对象
        /// </summary>
        /// <returns></returns>
        public static Cyribex.IDAL.IEmployee CreateEmployee()
		{           
			//构造类名_
            string ClassNamespace =AssemblyPath + ".Employee";
			// After the first successful call, an Employee object is served from the cache rather
			// than constructed again.
			object instance = CreateObject(AssemblyPath, ClassNamespace);
			return (Cyribex.IDAL.IEmployee)instance;
		}
		#endregion 

        #region static method to create DAL components
        /// <summary>
        /// 创建会员DAL层对象
        /// </summary>
        /// <returns></returns>
        public static Cyribex.IDAL.ICustomer CreateCustomer()
        {
            //构造类名_
            string ClassNamespace = AssemblyPath + ".Customer";
            // Customer is looked up separately from Customer_Card and Customer_Card_Technic below.
            object instance = CreateObject(AssemblyPath, ClassNamespace);
            return (Cyribex.IDAL.ICustomer)instance;
        }
        #endregion 

        #region static method to create DAL components
        /// <summary>
        /// 创建经营设置DAL层对象
        /// </summary>
        /// <returns></returns>
        public static Cyribex.IDAL.IBusiness CreateBusiness()
        {
            //构造类名_
            string ClassNamespace = AssemblyPath + ".Business";
            // The same reflection path, with Business as the suffix.
            object instance = CreateObject(AssemblyPath, ClassNamespace);
            return (Cyribex.IDAL.IBusiness)instance;
        }
        #endregion

        #region static method to create DAL components
        /// <summary>
        /// 创建系统方案DAL层对象
        /// </summary>
        /// <returns></returns>
        public static Cyribex.IDAL.ISysInfo CreateSysInfo()
        {
            //构造类名_
            string ClassNamespace = AssemblyPath + ".SysInfo";
            // SysInfo resolves like every other suffix here; the cache entry is keyed on the
            // configured prefix plus ".SysInfo".
            object instance = CreateObject(AssemblyPath, ClassNamespace);
            return (Cyribex.IDAL.ISysInfo)instance;
        }
        #endregion 

        #region static method to create DAL components
        /// <summary>
        /// 创建短信设置DAL层对象
        /// </summary>
        /// <returns></returns>
        public static Cyribex.IDAL.ISMSInfo CreateSMSInfo()
        {
            //构造类名_
            string ClassNamespace = AssemblyPath + ".SMSInfo";
            // The suffix keeps its letter case, SMSInfo, because the type lookup is
            // case-sensitive.
            object instance = CreateObject(AssemblyPath, ClassNamespace);
            return (Cyribex.IDAL.ISMSInfo)instance;
        }
        #endregion 

        #region static method to create DAL components
        /// <summary>
        /// 创建查询语句DAL层对象
        /// </summary>
        /// <returns></returns>
        public static Cyribex.IDAL.IQuery CreateQuery()
        {
            //构造类名_
            string ClassNamespace = AssemblyPath + ".Query";
            // Query resolves through the same cache-then-reflection path.
            object instance = CreateObject(AssemblyPath, ClassNamespace);
            return (Cyribex.IDAL.IQuery)instance;
        }
        #endregion 

        #region static method to create DAL components
        /// <summary>
        /// 创建用户管理DAL层对象
        /// </summary>
        /// <returns></returns>
        public static Cyribex.IDAL.IUserManage CreateUserManage()
        {
            //构造类名_
            string ClassNamespace = AssemblyPath + ".UserManage";
            // A missing UserManage type yields null here rather than an exception.
            object instance = CreateObject(AssemblyPath, ClassNamespace);
            return (Cyribex.IDAL.IUserManage)instance;
        }
        #endregion 

        #region static method to create DAL components
        /// <summary>
        /// 创建考勤设置DAL层对象
        /// </summary>
        /// <returns></returns>
        public static Cyribex.IDAL.IWorkTime CreateWorkTime()
        {
            //构造类名_
            string ClassNamespace = AssemblyPath + ".WorkTime";
            // WorkTime and WorkAttendance are separate classes with separate cache entries.
            object instance = CreateObject(AssemblyPath, ClassNamespace);
            return (Cyribex.IDAL.IWorkTime)instance;
        }
        #endregion

        #region static method to create DAL components
        /// <summary>
        /// 创建考勤登记DAL层对象
        /// </summary>
        /// <returns></returns>
        public static Cyribex.IDAL.IWorkAttendance CreateWorkAttendance()
        {
            //构造类名_
            string ClassNamespace = AssemblyPath + ".WorkAttendance";
            // The same flow as CreateWorkTime, with the WorkAttendance suffix.
            object instance = CreateObject(AssemblyPath, ClassNamespace);
            return (Cyribex.IDAL.IWorkAttendance)instance;
        }
        #endregion 

        #region static method to create DAL components
        /// <summary>
        /// CreateCustomer_CardE
        /// </summary>
        /// <returns></returns>
        public static Cyribex.IDAL.ICustomer_Card CreateCustomer_Card()
        {
            //构造类名_
            string ClassNamespace = AssemblyPath + ".Customer_Card";
            // The suffix Customer_Card must match the concrete class name exactly, underscore
            // included.
            object instance = CreateObject(AssemblyPath, ClassNamespace);
            return (Cyribex.IDAL.ICustomer_Card)instance;
        }
        #endregion 

        #region static method to create DAL components
        /// <summary>
        /// 创建店员提成DAL层对象
        /// </summary>
        /// <returns></returns>
        public static Cyribex.IDAL.ICustomer_Card_Technic CreateCustomer_Card_Technic()
        {
            //构造类名_
            string ClassNamespace = AssemblyPath + ".Customer_Card_Technic";
            // The longest suffix here. Its cache key differs from Customer_Card, so the two
            // objects are cached separately.
            object instance = CreateObject(AssemblyPath, ClassNamespace);
            return (Cyribex.IDAL.ICustomer_Card_Technic)instance;
        }
        #endregion 

        #region static method to create DAL components
        /// <summary>
        /// 创建员工提成DAL层对象
        /// </summary>
        /// <returns></returns>
        public static Cyribex.IDAL.IExpense CreateExpense()
        {
            //构造类名_
            string ClassNamespace = AssemblyPath + ".Expense";
            // Expense resolves through the same cache-then-reflection path as every other factory.
            object instance = CreateObject(AssemblyPath, ClassNamespace);
            return (Cyribex.IDAL.IExpense)instance;
        }
        #endregion

        #region static method to create DAL components
        /// <summary>
        /// 创建入单DAL层对象
        /// </summary>
        /// <returns></returns>
        public static Cyribex.IDAL.IStock CreateStock()
        {
            //构造类名_
            string ClassNamespace = AssemblyPath + ".Stock";
            // Stock, Stock_List and Stock_List_Mx are three distinct classes, each built from its
            // own suffix.
            object instance = CreateObject(AssemblyPath, ClassNamespace);
            return (Cyribex.IDAL.IStock)instance;
        }
        #endregion 

        #region static method to create DAL components
        /// <summary>
        /// 创建入单DAL层对象
        /// </summary>
        /// <returns></returns>
        public static Cyribex.IDAL.IStock_List CreateStock_List()
        {
            //构造类名_
            string ClassNamespace = AssemblyPath + ".Stock_List";
            // Stock_List is cached under its own full name, apart from Stock.
            object instance = CreateObject(AssemblyPath, ClassNamespace);
            return (Cyribex.IDAL.IStock_List)instance;
        }
        #endregion 

        #region static method to create DAL components
        /// <summary>
        /// 创建入单明细DAL层对象
        /// </summary>
        /// <returns></returns>
        public static Cyribex.IDAL.IStock_List_Mx CreateStock_List_Mx()
        {
            //构造类名_
            string ClassNamespace = AssemblyPath + ".Stock_List_Mx";
            // Stock_List_Mx must exist under exactly this name in the configured assembly.
            object instance = CreateObject(AssemblyPath, ClassNamespace);
            return (Cyribex.IDAL.IStock_List_Mx)instance;
        }
        #endregion 

        #region static method to create DAL components
        /// <summary>
        /// CreatePromotionE
        /// </summary>
        /// <returns></returns>
        public static Cyribex.IDAL.IPromotion CreatePromotion()
        {
            //构造类名_
            string ClassNamespace = AssemblyPath + ".Promotion";
            // Promotion follows the same cache-then-reflection path as every other factory in this
            // class.
            object instance = CreateObject(AssemblyPath, ClassNamespace);
            return (Cyribex.IDAL.IPromotion)instance;
        }
        #endregion
	}
}
