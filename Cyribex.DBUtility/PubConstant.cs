/*
 * Derives connection details from the ConnectionString appSetting. FindDataSource locates the Data
 * Source value, and Resolve makes that value absolute under the program directory when it is
 * relative. ConnectionString returns the whole string with the resolved path put in place of the
 * original value, while DataSource returns only the path.
 */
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
                int start, end;
                if (!FindDataSource(connectionString, out start, out end))
                {
                    return connectionString;
                }
                // For "Provider=X;Data Source=db\shop.mdb;", only "db\shop.mdb" is replaced by
                // BaseDirectory combined with db/shop.mdb, and the text on both sides is kept
                // unchanged. When there is no Data Source, the string is returned exactly as read.
                return connectionString.Substring(0, start) + Resolve(connectionString.Substring(start, end - start)) + connectionString.Substring(end);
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
                int start, end;
                FindDataSource(connectionString, out start, out end);
                return Resolve(connectionString.Substring(start, end - start));
            }
        }

        /// <summary>
        /// 连接字符串中 Data Source 值的起止位置
        /// </summary>
        private static bool FindDataSource(string connectionString, out int start, out int end)
        {
            // The key is matched without regard to case, so "data source=" is also found; start is
            // then moved past the key to the first character of the value.
            start = connectionString.IndexOf(DataSourceKey, StringComparison.OrdinalIgnoreCase);
            if (start >= 0)
            {
                start += DataSourceKey.Length;
            }
            // When no semicolon follows, the value runs to the end of the string; when the key is
            // missing, start stays -1 and the method returns false.
            end = start < 0 ? -1 : connectionString.IndexOf(';', start);
            if (end < 0)
            {
                end = connectionString.Length;
            }
            return start >= 0;
        }

        /// <summary>
        /// 相对路径以程序目录为准
        /// </summary>
        private static string Resolve(string path)
        {
            // Backslashes become the platform separator, so Windows-style relative paths also
            // combine correctly where the separator is '/'.
            path = path.Replace('\\', Path.DirectorySeparatorChar);
            return Path.IsPathRooted(path) ? path : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
        }
    }
}
