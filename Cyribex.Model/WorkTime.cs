/*
 * Holds one shift definition: an int? ID, a WorkOrder name and start and end times as strings.
 * Because the times are text, an end earlier than the start is accepted, and any comparison
 * between them depends on their format.
 */
using System;

namespace Cyribex.Model
{
    [Serializable]
    public class WorkTime
    {
        public WorkTime()
        {
        }
        private int? _id;
        private string _workorder;
        private string _startworktime;
        private string _endworktime;
        public int? ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string WorkOrder
        {
            get { return _workorder; }
            set { _workorder = value; }
        }
        public string StartWorkTime
        {
            get { return _startworktime; }
            set { _startworktime = value; }
        }
        public string EndWorkTime
        {
            get { return _endworktime; }
            set { _endworktime = value; }
        }
    }
}
