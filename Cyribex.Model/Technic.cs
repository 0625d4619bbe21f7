/*
 * Holds one service definition: ID, Name, Jm, Price, Type, Remark, an IGuid and a Nodis flag. Its
 * shape is the same as Card without the card-only values. All properties are pass-through and
 * start null.
 */
using System;

namespace Cyribex.Model
{
    [Serializable]
    public class Technic
    {
        public Technic()
        {
        }
        private string _id;
        private string _name;
        private string _jm;
        private decimal? _price;
        private string _type;
        private string _remark;
        private string _iguid;
        /// <summary>
        /// Nodis is bool? and so has three states. Code that treats only true as set will treat
        /// null the same as false.
        /// </summary>
        private bool? _nodis;
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Jm
        {
            get { return _jm; }
            set { _jm = value; }
        }
        public decimal? Price
        {
            get { return _price; }
            set { _price = value; }
        }
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        public string IGuid
        {
            get { return _iguid; }
            set { _iguid = value; }
        }
        public bool? Nodis
        {
            get { return _nodis; }
            set { _nodis = value; }
        }
    }
}
