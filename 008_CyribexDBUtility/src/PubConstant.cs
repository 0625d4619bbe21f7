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
        /// <summary>
        /// 从配置文件读取的连接字符串，其中的数据库路径以程序目录为准
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                string connectionString = ConfigurationManager.AppSettings["ConnectionString"];
                const string key = "Data Source=";
                int start = connectionString.IndexOf(key, StringComparison.OrdinalIgnoreCase);
                if (start < 0)
                {
                    return connectionString;
                }
                start += key.Length;
                int end = connectionString.IndexOf(';', start);
                if (end < 0)
                {
                    end = connectionString.Length;
                }
                string path = connectionString.Substring(start, end - start).Replace('\\', Path.DirectorySeparatorChar);
                if (!Path.IsPathRooted(path))
                {
                    path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
                }
                return connectionString.Substring(0, start) + path + connectionString.Substring(end);
            }
        }
    }
}
