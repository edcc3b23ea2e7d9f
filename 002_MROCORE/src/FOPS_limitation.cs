/*
 * Draws a limitation block in a fixed order, whatever the document order is: an optional centered,
 * bold, underlined title, a fixed gap, an optional limitbody, then every limititem. Each step
 * starts at the bottom returned by the previous one, and the final bottom is returned. Limititems
 * are started at p_Level, so their nesting and indentation begin from this element's level.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_limitation : FOPS_ELEMENT
    {
        public FOPS_limitation(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid)
            {
                return;
            }
            p_ProcessedBy = "CR";
            p_RefLayout = "limitation";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>() { "limitation" };
            p_ParentElements = new List<string>() { "limitation" };
            p_ChildsList = new List<string>() { "title", "limititem", "limitbody" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            /* Title */
            XmlNode oLimitationTitle = p_SourceNode.SelectSingleNode("./title");
            string sLimitationTitle = String.Empty;
            if (oLimitationTitle != null)
            {
                FOPS_title oTitle = new FOPS_title(oLimitationTitle, p_DUContext);
                sLimitationTitle = oTitle.Text;
                // Newlines are removed from the title text before it is drawn as one row.
                sLimitationTitle = sLimitationTitle.Replace("\n", "");
                p_Top = Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Bold_Underlined_Centered, sLimitationTitle, p_Top, p_Left, p_Width).Bottom;
            }
            // The gap is added even when there is no title.
            p_Top += FOPS_StylesManager.SpaceBefore;

            /* limitbody */
            XmlNode oLimitBody = p_SourceNode.SelectSingleNode("./limitbody");
            if (oLimitBody != null)
            {
                // Only the first limitbody child is used, because SelectSingleNode ignores any
                // others.
                p_Top = new FOPS_limitbody(oLimitBody, p_DUContext).Perform(p_Top, p_Left, p_Width);
            }


            /* Limitation */
            XmlNodeList oLimitation = p_SourceNode.SelectNodes("./limititem");
            foreach (XmlNode oNode in oLimitation)
            {
                if (oNode != null)
                {
                    // Each limititem gets the same left and width as the limitation;
                    // FOPS_limititem applies indentation itself, according to the level passed
                    // here.
                    p_Top = new FOPS_limititem(oNode, p_DUContext).Perform(p_Top, p_Left, p_Width, p_Level);
                }
            }

            return p_Top;
        }
    }
}
