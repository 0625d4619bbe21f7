/*
 * Holds one user account: an int? UserID, name, password and rights strings, a remark and a Manage
 * flag. Each value is stored exactly as set, and UserRights is a single string that the reader
 * must interpret.
 */
using System;

namespace Cyribex.Model
{
    [Serializable]
    public class UserManage
    {
        public UserManage()
        {
        }
        private int? _userid;
        private string _username;
        private string _userpassword;
        private string _userrights;
        private string _userremark;
        /// <summary>
        /// Unlike the other flags in these classes, Manage is a plain bool. It defaults to false
        /// and can never be null.
        /// </summary>
        private bool _manage;
        public int? UserID
        {
            get { return _userid; }
            set { _userid = value; }
        }
        public string UserName
        {
            get { return _username; }
            set { _username = value; }
        }
        public string UserPassword
        {
            get { return _userpassword; }
            set { _userpassword = value; }
        }
        public string UserRights
        {
            get { return _userrights; }
            set { _userrights = value; }
        }
        public string UserRemark
        {
            get { return _userremark; }
            set { _userremark = value; }
        }
        public bool Manage
        {
            get { return _manage; }
            set { _manage = value; }
        }
    }
}
