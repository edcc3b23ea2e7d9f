/*
 * Renders a placard reference as a grey button labelled " Placard ", followed by the text of an
 * optional duref child and linked to that reference when present. Standard spacing is added above
 * and below the button. After layout, the public Right field records where the button row ends,
 * for use by the caller.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_placard : FOPS_ELEMENT
    {
        /// <summary>
        /// Set by Perform to the last text row's right edge plus the standard space after.
        /// </summary>
        public int Right;

        public FOPS_placard(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CT";
            p_isReady = true;
            // These settings come before the validity check, so they apply even to a node the base
            // rejects.
            DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;

            if (!p_isValid) return;
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>{"cdlitem","dispatchitem"};
            p_ParentElements = new List<string> {"normal_dispcond"};
            p_ChildsList = new List<string> { "duref" };

        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            p_Top += FOPS_StylesManager.SpaceAfter;
            if (p_SourceNode.ChildNodes.Count > 0)
            {
                string l_Label = " Placard ";
                FOPS_LINK l_Link = null;
                XmlNode l_Node = p_SourceNode.SelectSingleNode("duref");

                // A placard that has children but no duref falls back to the bare label with no
                // link, the same as an empty one.
                if (l_Node != null)
                {
                    FOPS_duref l_duref = new FOPS_duref(l_Node, p_DUContext);
                    l_Link = l_duref.Link;
                    l_Label += l_duref.Text;
                }
                // AddButtonGrey returns the new top below the button.
                p_Top = FOPS_StylesManager.AddButtonGrey(p_Top, p_Left, p_Width, l_Label, l_Link, true);
                p_Top += FOPS_StylesManager.SpaceAfter;
            }
            else
            {
                p_Top = FOPS_StylesManager.AddButtonGrey(p_Top, p_Left, p_Width, " Placard ", null, true);
                p_Top += FOPS_StylesManager.SpaceAfter;
            }
            Right = Recordsets.RecordsetText.LastRow.Right + FOPS_StylesManager.SpaceAfter;
            return p_Top;

        }
    }
}
