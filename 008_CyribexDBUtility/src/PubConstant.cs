using System;
using System.Configuration;
using System.IO;

namespace Cyribex.DBUtility
{
    /// <summary>
    /// 数据库连接字符串
    /// </summary>
    public class PubConstant
    {
        private const string DataSourceKey = "Data Source=";

        /// <summary>
        /// 从配置文件读取的连接字符串，其中的数据库路径以程序目录为准
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                string connectionString = ConfigurationManager.AppSettings["ConnectionString"];
                int start = connectionString.IndexOf(DataSourceKey, StringComparison.OrdinalIgnoreCase);
                if (start < 0)
                {
                    return connectionString;
                }
                start += DataSourceKey.Length;
                int end = connectionString.IndexOf(';', start);
                if (end < 0)
                {
                    end = connectionString.Length;
                }
                return connectionString.Substring(0, start) + DataSource + connectionString.Substring(end);
            }
        }

        /// <summary>
        /// 数据库文件的完整路径
        /// </summary>
        public static string DataSource
        {
            get
            {
                string connectionString = ConfigurationManager.AppSettings["ConnectionString"];
                int start = connectionString.IndexOf(DataSourceKey, StringComparison.OrdinalIgnoreCase) + DataSourceKey.Length;
                int end = connectionString.IndexOf(';', start);
                string path = (end < 0 ? connectionString.Substring(start) : connectionString.Substring(start, end - start)).Replace('\\', Path.DirectorySeparatorChar);
                return Path.IsPathRooted(path) ? path : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            }
        }
    }
}
