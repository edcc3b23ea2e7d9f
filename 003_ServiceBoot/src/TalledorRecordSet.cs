/*
 * Describes one record set that screen objects bind to, with a name, a mode and paging values;
 * Mode 2 is the value TalledorObject.RecordSetToString treats as a complete set. Each new instance
 * takes the current static counter as its Index and then increments it, so numbering starts at 0
 * unless Number is reset.
 */
using System;

namespace ServiceBoot
{
    public class TalledorRecordSet
    {
        private int _mode = 0;
        private static int _number = 0;
        private int _index = 0;
        private string _name = "";
        private int _alt_obj = 0;
        private string _record_key = "";
        private int _nb_step = 0;
        private int _padding = 0;
        private int _step = 0;

        public TalledorRecordSet()
        {
            // Index is taken before the increment, so the first set gets 0, whereas TalledorObject
            // numbers start at 1.
            _index = _number;
            _number += 1;
        }
        public int Index
        {
            get { return _index; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public int Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }
        public static int Number
        {
            get { return _number; }
            set { _number = value; }
        }
        public string RecordKey
        {
            get { return _record_key; }
            set { _record_key = value; }
        }
        public int AltObj
        {
            get { return _alt_obj; }
            set { _alt_obj = value; }
        }
        public int NbStep
        {
            get { return _nb_step; }
            set { _nb_step = value; }
        }
        public int VStep
        {
            get { return _step; }
            set { _step = value; }
        }
        public int Padding
        {
            get { return _padding; }
            set { _padding = value; }
        }
        public override string ToString ()
        {
            // Only the name is written, as a FileRoot attribute.
            return "FileRoot=\"" + _name + "\"";
        }
    }
}
