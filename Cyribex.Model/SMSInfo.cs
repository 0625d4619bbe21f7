/*
 * Holds one message entry: the SInfo text, an int? SMSID and an SType string. All three are null
 * until set, and nothing checks their length or content.
 */
using System;

namespace Cyribex.Model
{
    [Serializable]
    public class SMSInfo
    {
        public SMSInfo()
        {
        }
        private string _sinfo;
        private int? _smsid;
        private string _stype;
        public string SInfo
        {
            get { return _sinfo; }
            set { _sinfo = value; }
        }
        public int? SMSID
        {
            get { return _smsid; }
            set { _smsid = value; }
        }
        public string SType
        {
            get { return _stype; }
            set { _stype = value; }
        }
    }
}
