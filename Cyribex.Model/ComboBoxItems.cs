/*
 * Holds one stored list entry: an int? ID, a Type string and an Items string. The class checks
 * none of them for duplicates or empty text.
 */
using System;

namespace Cyribex.Model
{
    [Serializable]
    public class ComboBoxItems
    {
        public ComboBoxItems()
        {
        }
        private int? _id;
        private string _type;
        private string _items;
        public int? ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public string Items
        {
            get { return _items; }
            set { _items = value; }
        }
    }
}
