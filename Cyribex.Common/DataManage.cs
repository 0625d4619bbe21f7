/*
 * Copies the database file into a Backup folder, either under the program directory or on the
 * first ready removable drive, and leaves the copying and the dated file name to
 * OleDbHelper.Backup.
 */
using System;
using System.IO;
using Cyribex.DBUtility.AccessHelper;

namespace Cyribex.Common
{
    /// <summary>
    /// 数据备份
    /// </summary>
    public class DataManage
    {
        /// <summary>
        /// 退出时备份：把数据库复制到程序目录下的 Backup 目录
        /// </summary>
        public static void ExitBak()
        {
            OleDbHelper.Backup(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Backup"));
        }

        /// <summary>
        /// U盘备份：把数据库复制到第一个可用的移动磁盘，没有移动磁盘时返回 false
        /// </summary>
        public static bool UdiskBak()
        {
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                // Drives are checked in GetDrives order; removable drives that are not ready are
                // skipped, and only the first ready one receives the copy.
                if (drive.DriveType == DriveType.Removable && drive.IsReady)
                {
                    OleDbHelper.Backup(Path.Combine(drive.RootDirectory.FullName, "Backup"));
                    return true;
                }
            }
            return false;
        }
    }
}
