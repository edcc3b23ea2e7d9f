/*
 * Builds a revision-mark element from an ID string, registers it in the current DU's element list,
 * and takes its position from a CALS entry instead of from explicit coordinates.
 */
using System.Xml;

using PELTAFEN.CORE;
namespace MRO.CORE
{
    public class FOPS_MROREVMARK : FOPS_ELEMENT
    {
        public FOPS_MROREVMARK(string FmdRevMarkID) : base(null, null)
        {
            // An empty ID skips building the source node and skips registration in the element
            // list.
            if (FmdRevMarkID == "")
            {
                return;
            }
            p_isValid = true;
            XmlDocument oXML = new XmlDocument();
            oXML.LoadXml("<FMDMROREVMARK fmdRevMark=\"\" fmdRevId=\"" + FmdRevMarkID + " \"></FMDMROREVMARK>");

            p_SourceNode = oXML.FirstChild;
            MRO_CONTEXT.CurrentDU.ElementList.Add(this);
        }

        public int Perform(FOPS_CALS_Entry i_CalsEntry)
        {
            p_TopReference = i_CalsEntry.Top;
            // The top reference keeps the entry's top, while p_Top and the return value both take
            // the entry's bottom.
            p_Top = i_CalsEntry.Bottom;
            p_Left = i_CalsEntry.Left;
            p_Width = i_CalsEntry.Width;
            return p_Top;
        }
    }
}
