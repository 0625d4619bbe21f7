/*
 * Holds one deduction setting: a DeductID, an IGuid, IName, WorkPost and DeductMode strings, four
 * decimal? amounts named Designate, Rotate, Cost and IDefault, and a SetInfo string. The class
 * does not choose between the amounts by DeductMode; any such choice is made by the code that
 * reads the object.
 */
using System;

namespace Cyribex.Model
{
    [Serializable]
    public class Deduct
    {
        public Deduct()
        {
        }
        private int? _deductid;
        private string _iguid;
        private string _iname;
        private string _workpost;
        /// <summary>
        /// DeductMode is free text, so any value is accepted, including null or an empty string.
        /// </summary>
        private string _deductmode;
        /// <summary>
        /// Each of the four amounts may be null independently. A caller that picks one must handle
        /// null rather than assume 0.
        /// </summary>
        private decimal? _designate;
        private decimal? _rotate;
        private decimal? _cost;
        private decimal? _idefault;
        private string _setinfo;
        public int? DeductID
        {
            get { return _deductid; }
            set { _deductid = value; }
        }
        public string IGuid
        {
            get { return _iguid; }
            set { _iguid = value; }
        }
        public string IName
        {
            get { return _iname; }
            set { _iname = value; }
        }
        public string WorkPost
        {
            get { return _workpost; }
            set { _workpost = value; }
        }
        public string DeductMode
        {
            get { return _deductmode; }
            set { _deductmode = value; }
        }
        public decimal? Designate
        {
            get { return _designate; }
            set { _designate = value; }
        }
        public decimal? Rotate
        {
            get { return _rotate; }
            set { _rotate = value; }
        }
        public decimal? Cost
        {
            get { return _cost; }
            set { _cost = value; }
        }
        public decimal? IDefault
        {
            get { return _idefault; }
            set { _idefault = value; }
        }
        public string SetInfo
        {
            get { return _setinfo; }
            set { _setinfo = value; }
        }
    }
}
