/*
 * Carries one graphic as raw bytes plus its descriptive fields and a dictionary of hotspots keyed
 * by string. The copy constructor copies the fields into a new instance. The subclass builds a
 * placeholder graphic for a reference that has no content.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MRO.CORE
{
    public class S1000D_ICN
    {
        public byte[] BinaryContent;        
        public int ID;        
        public string Type = "";
        public string Reference = "";
        public string Title = "";
        public string ApplicText = "";
        public int FigureNB;
        public int GraphicNB;
        public int TotalGraphic;
        public string GraphicId = "";
        public string FigureId = "";
        public string FigureInvariantId = "";
        public double reproductionHeight = 0;
        public double reproductionWidth = 0;

        private Dictionary<string, S1000D_HOTSPOT> m_HotspotList = new Dictionary<string, S1000D_HOTSPOT>();
        public Dictionary<string, S1000D_HOTSPOT> HotspotList { get { return m_HotspotList; } }

        public S1000D_ICN()
        { }

        /// <summary>
        /// The byte array reference is shared with the source, not duplicated. HotspotList is not
        /// copied, so the new instance starts with its own empty dictionary.
        /// </summary>
        public S1000D_ICN( S1000D_ICN i_Source)
        {
            this.BinaryContent = i_Source.BinaryContent;
            this.ID = i_Source.ID;
            this.Type = i_Source.Type;
            this.Reference = i_Source.Reference;
            this.Title = i_Source.Title;
            this.ApplicText = i_Source.ApplicText;
            this.FigureNB = i_Source.FigureNB;
            this.GraphicNB = i_Source.GraphicNB;
            this.TotalGraphic = i_Source.TotalGraphic;
            this.GraphicId = i_Source.GraphicId;
            this.FigureId = i_Source.FigureId;
            this.FigureInvariantId = i_Source.FigureInvariantId;
            this.reproductionHeight = i_Source.reproductionHeight;
            this.reproductionWidth = i_Source.reproductionWidth;
        }
    }

    public class S1000D_ICN_NotAvailable : S1000D_ICN
    {
        /// <summary>
        /// Loads a fixed placeholder file from the application path. If that file is missing,
        /// BinaryContent stays null. ID -1 and type CGM mark the result, and it keeps the requested
        /// reference.
        /// </summary>
        public S1000D_ICN_NotAvailable(string i_Reference)
        {
            string l_ICN = Path.Combine(MRO_CONTEXT.AppPath, "not_available_fs.apx");

            if (File.Exists(l_ICN))
            {
                this.BinaryContent = File.ReadAllBytes(l_ICN);
            }
            this.ID = -1;
            this.Type = "CGM";
            this.Reference = i_Reference;
        }
    }
}
