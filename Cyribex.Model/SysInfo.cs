/*
 * Holds one named setting as a serializable pair of SysName and SetValue strings plus a nullable
 * ID; ISysInfo checks existence by SysName but deletes by int ID.
 */
using System;

namespace Cyribex.Model
{
    /// <summary>
    /// 实体类SysInfo：系统设置
    /// </summary>
    [Serializable]
    public class SysInfo
    {
        public SysInfo()
        {
        }
        private int? _id;
        private string _sysname;
        private string _setvalue;
        public int? ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string SysName
        {
            get { return _sysname; }
            set { _sysname = value; }
        }
        public string SetValue
        {
            get { return _setvalue; }
            set { _setvalue = value; }
        }
    }
}
