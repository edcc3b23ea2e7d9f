using System;
using System.Collections.Generic;

namespace MRO.CORE
{
    /// <summary>
    /// A document attached to a publication (temporary revision, technical note, advance copy or
    /// external reference), with the files it is made of. DateTime.MaxValue marks a missing date.
    /// </summary>
    public class Anchor
    {
        public string AdNbr = "";
        public string Label = "";
        public string Type = "";
        public string Subject = "";
        public string Customer = "";
        public string Publication = "";
        public string Manual = "";
        public string AnchoredItemKey = "";
        public bool isHighlighted = false;
        public DateTime Issdate = DateTime.MaxValue;
        public DateTime Revdate = DateTime.MaxValue;
        public List<AnchoredObject> AnchoredObjectsList = new List<AnchoredObject>();
    }
}
