using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// Title of a procedure, list or item. Its text joins its own text and the text of its inline
    /// children; a level 1 title is drawn in the title style, deeper ones in bold.
    /// </summary>
    public class FOPS_title : FOPS_ELEMENT
    {
        public FOPS_title(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CT";
            p_isReady = true;
            if (!p_isValid) return;
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "MIXED";
            p_ChildsList = new List<string> { "#TEXT", "abb", "emph", "ecam_data", "measure", "tech_label" };
            p_Text = "";
            foreach (XmlNode l_Node in p_SourceNode.ChildNodes)
            {
                p_Text += (l_Node.NodeType == XmlNodeType.Element) ? GetElementFromNode(l_Node).Text : GetInnerText(l_Node);
            }
            p_Text = p_Text.Trim();
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            return Perform(i_Top, i_Left, i_Width, 1, i_Style);
        }

        public int Perform(int i_Top, int i_Left, int i_Width, int i_Level, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width) || p_Text == "") return i_Top;
            p_Level = i_Level;
            if (i_Style == FOPS_StyleEnum.Default)
            {
                i_Style = (p_Level <= 1) ? FOPS_StyleEnum.Level1_Title : FOPS_StyleEnum.Bold;
            }
            p_Top = Recordsets.RecordsetText.FOPS_AddRow(i_Style, p_Text, p_Top, p_Left, p_Width).Bottom;
            return p_Top + FOPS_StylesManager.SpaceAfter;
        }
    }
}
