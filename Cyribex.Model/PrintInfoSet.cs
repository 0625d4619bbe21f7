/*
 * Holds print settings with non-null defaults. Header, Footer and PrintStyle start as empty
 * strings, PrintNum starts as 1 and Cashbox as false, so a new instance can be read without null
 * checks.
 */
using System;

namespace Cyribex.Model
{
    /// <summary>
    /// 打印设置信息参数类
    /// </summary>
    [Serializable]
    public class PrintInfoSet
    {
        private string _Header = string.Empty; //抬头
        private string _Footer = string.Empty; //页脚
        private string _PrintStyle = string.Empty; //打印类型
        /// <summary>
        /// PrintNum is a short with no lower bound, so 0 or a negative value is accepted as set.
        /// </summary>
        private short _PrintNum = 1; //打印份数
        private bool _Cashbox;

        public string Header
        {
            get { return _Header; }
            set { _Header = value; }
        }
        public string Footer
        {
            get { return _Footer; }
            set { _Footer = value; }
        }
        public string PrintStyle
        {
            get { return _PrintStyle; }
            set { _PrintStyle = value; }
        }
        public short PrintNum
        {
            get { return _PrintNum; }
            set { _PrintNum = value; }
        }
        /// <summary>
	    /// 是否需要加钱箱
	    /// </summary>
        public bool Cashbox
        {
            get { return _Cashbox; }
            set { _Cashbox = value; }
        }
    }
}
