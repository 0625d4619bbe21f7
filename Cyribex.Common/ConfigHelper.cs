/*
 * Reads and writes appSettings values. SetConfiguration edits the configuration XML on disk and
 * asks ConfigurationManager to refresh that section. When the edited file is the running program's
 * own configuration, it also records the value in a static dictionary. GetConfiguration looks in
 * that dictionary before ConfigurationManager, so a value written during this run is read back
 * even if the refresh does not take effect.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Xml;

namespace Cyribex.Common
{
    /// <summary>
    /// 配置文件读写：程序的 appSettings 设置
    /// </summary>
    public class ConfigHelper
    {
        /// <summary>
        /// 本次运行中写入的设置（Mono 的 RefreshSection 不重新读取配置文件）
        /// </summary>
        private static readonly Dictionary<string, string> written = new Dictionary<string, string>();

        /// <summary>
        /// 读取设置值，没有该键时返回null
        /// </summary>
        public static string GetConfiguration(string key)
        {
            string value;
            // A key written earlier in this run takes precedence over ConfigurationManager; a key
            // found in neither place yields null.
            return written.TryGetValue(key, out value) ? value : ConfigurationManager.AppSettings[key];
        }

        /// <summary>
        /// 读取设置值
        /// </summary>
        public static string GetConfig(string key)
        {
            return GetConfiguration(key);
        }

        /// <summary>
        /// 写入设置值到指定的配置文件，并使程序立即读到新值
        /// </summary>
        public static bool SetConfiguration(string key, string value, string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode appSettings = doc.SelectSingleNode("//appSettings");
            if (appSettings == null)
            {
                // A file with no appSettings element gets one appended under its root element, so
                // the lookup below always has a parent node.
                appSettings = doc.DocumentElement.AppendChild(doc.CreateElement("appSettings"));
            }
            // Only direct add children of appSettings are searched; when none matches, one new add
            // element is appended, so repeated calls for the same key update a single element
            // rather than adding duplicates.
            XmlElement node = (XmlElement)appSettings.SelectSingleNode("add[@key='" + key + "']");
            if (node == null)
            {
                node = doc.CreateElement("add");
                node.SetAttribute("key", key);
                appSettings.AppendChild(node);
            }
            node.SetAttribute("value", value);
            doc.Save(path);
            ConfigurationManager.RefreshSection("appSettings");
            // Writes to any other file are not recorded, so they never override this program's own
            // settings.
            if (path == ConfigPath())
            {
                written[key] = value;
            }
            // Every path that completes returns true; failures in Load or Save surface as
            // exceptions, not as false.
            return true;
        }

        /// <summary>
        /// 程序配置文件的路径
        /// </summary>
        public static string ConfigPath()
        {
            return AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
        }

        /// <summary>
        /// 是否网络版模式
        /// </summary>
        public static bool NetMode()
        {
            // The match is exact and case-sensitive; a missing Mode key gives false.
            return GetConfiguration("Mode") == "Net";
        }
    }
}
