/*
 * Resolves a graphic element to an ICN object kept in the data module's ICN list, in one of two
 * modes chosen by MRO_CONTEXT.IsAPJC. Outside that mode, one ICN is shared per infoEntityIdent and
 * gathers the graphic's hotspots. In that mode, a new ICN is built for every graphic, loaded from
 * a local CGM file when one exists, and tagged with figure, position and applicability data.
 * Figure passes the 1-based position of the graphic as the count argument.
 */
using System;
using System.Xml;
using System.IO;
using Android.Graphics;
using System.Globalization;

namespace MRO.CORE
{
    public class S1000D_Graphic : S1000D_ELEMENT
    {
        private String m_InternalId="";
        public String InternalId
        {
            get { return m_InternalId; }
        }

        private String m_Reference = "";
        public String Reference
        {
            get { return m_Reference; }
        }

        private S1000D_ICN m_ICN;
        public S1000D_ICN ICN
        {
            get { return m_ICN; }
        }

        public S1000D_Graphic(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability, int i_graphiccount)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
            if (!p_Applicability.IsApplicableOnCurrentContext)
            {
                return;
            }
            if(!MRO_CONTEXT.IsAPJC)
            {
                m_InternalId = i_Node.Attributes["id"].Value;
                String lReference = p_SourceNode.Attributes["infoEntityIdent"].Value;
                // An ICN already registered under this reference is reused, so graphics that cite
                // the same reference share one object and one hotspot list.
                if (i_DMContext.ICNList.ContainsKey(lReference))
                {
                    m_ICN = i_DMContext.ICNList[lReference];
                }
                else
                {
                    // A reference that is not found gets a placeholder, which is registered so
                    // later graphics with the same reference find it.
                    m_ICN = new S1000D_ICN_NotAvailable(lReference);
                    i_DMContext.ICNList.Add(lReference, m_ICN);
                }
                foreach (XmlNode lNodeHotspot in p_SourceNode.SelectNodes("hotspot"))
                {
                    S1000D_HOTSPOT lHotspot = new S1000D_HOTSPOT(lNodeHotspot);
                    // Hotspots are keyed by Ident. When two hotspots carry the same Ident, the
                    // first one added stays.
                    if (!m_ICN.HotspotList.ContainsKey(lHotspot.Ident))
                    {
                        m_ICN.HotspotList.Add(lHotspot.Ident, lHotspot);
                    }
                }
            }
            else
            {
                // APJC
                m_InternalId = i_Node.Attributes["id"].Value;
                String lReference = p_SourceNode.Attributes["infoEntityIdent"].Value;
                String lTitle = "";

                XmlNode lParent = p_SourceNode.ParentNode;
                if (lParent.SelectSingleNode("title") != null)
                {
                   lTitle = lParent.SelectSingleNode("title").InnerText;
                }
                else
                {
                    lTitle = lReference;
                }
                // The file is looked up as RootPath/<reference>.cgm.
                String lLocalICNPath = Path.Combine(S1000D_DmManager.RootPath,lReference+".cgm");
                if (File.Exists(lLocalICNPath))
                {
                    m_ICN = new S1000D_ICN();
                    m_ICN.Title = lTitle;
                    m_ICN.Type = "CGM";
                    m_ICN.Reference = lReference;
                    String lReproductionHeight = p_SourceNode.Attributes["reproductionHeight"].Value;
                    String lReproductionWidth = p_SourceNode.Attributes["reproductionWidth"].Value;
                    if (lReproductionWidth != "" && lReproductionHeight != "")
                    {
                        // Only the first space-separated token is kept, so a value such as "120.5
                        // mm" becomes "120.5".
                        lReproductionHeight = lReproductionHeight.Split(new Char[]{ ' '},StringSplitOptions.RemoveEmptyEntries)[0];
                        lReproductionWidth = lReproductionWidth.Split(new Char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[0];
                        if (lReproductionWidth != "" && lReproductionHeight != "")
                        {
                            // Parsing uses en-US rules with only a decimal point allowed, so
                            // "120.5" reads as 120.5 whatever the device locale. A failed parse
                            // leaves the dimension at 0.
                            Double.TryParse(lReproductionHeight, NumberStyles.AllowDecimalPoint, new CultureInfo("en-US"), out m_ICN.reproductionHeight);
                            Double.TryParse(lReproductionWidth, NumberStyles.AllowDecimalPoint, new CultureInfo("en-US"), out m_ICN.reproductionWidth);
                        }
                    }
                    m_ICN.BinaryContent = File.ReadAllBytes(lLocalICNPath);
                }
                else
                {
                    
                    m_ICN = new S1000D_ICN_NotAvailable(lReference);
                    m_ICN.Title = lTitle;
                    m_ICN.Type = "APX";
                }
                m_ICN.GraphicId = m_InternalId;
                m_ICN.FigureId = GetAttributeValue(lParent, "id");
                // The invariant id is the id of the enclosing figureAlts when the figure sits in
                // one, and otherwise the figure's own id.
                if (lParent.ParentNode.Name == "figureAlts")
                {
                    m_ICN.FigureInvariantId = GetAttributeValue(lParent.ParentNode, "id");
                }
                else
                {
                    m_ICN.FigureInvariantId = m_ICN.FigureId;
                }
                
                m_ICN.FigureNB = S1000D_EO.EO_currentFIgureAltNB;
                m_ICN.GraphicNB = i_graphiccount;
                // The total counts every graphic child of the figure, applicable or not.
                m_ICN.TotalGraphic = lParent.SelectNodes("graphic").Count;
                m_ICN.ApplicText = p_Applicability.ApplicText;
                // Each ICN in this mode is stored under the list's current count as its key, for
                // example "3" when three entries exist. Repeated references are therefore added as
                // separate entries rather than shared.
                i_DMContext.ICNList.Add(i_DMContext.ICNList.Count.ToString(), m_ICN);
            }
        }
    }
}
