/*
 * Lays out a numbered list: an optional title, then paragraphs at full width and items indented by
 * half the document indent. Each item gets a bullet built from the list's format attribute and its
 * position among the items. p_Top advances as each child returns its bottom, so children stack in
 * document order.
 */
using System.Collections.Generic;
using System.Xml;

using PELTAFEN.CORE;
namespace MRO.CORE
{
    public class FOPS_numlist : FOPS_ELEMENT
    {
        public FOPS_numlist(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext) 
        {
            // These three settings come before the validity check, so they hold even for a node
            // the base rejects.
            p_ProcessedBy = "CT";
            p_isReady = true;
            DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;

            if (!p_isValid) return;
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>{"functionrecoveryproc","description","cdlitem","abnormalproc","performance","normalproc","opsproc", "dispatchitem","approbation","limitation","malfunctionassessment"};
            p_ParentElements = new List<string> {"command","note","noteproc","triggering_conditions","applicable_to","perfbody","inform","descbody","item", "equ_r"};
            p_ChildsList = new List<string> { "item", "title", "para" };

        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            // The title is rendered first wherever it appears in the source. The loop below has no
            // title case, so it is not drawn twice.
            FOPS_title l_Title = new FOPS_title(p_SourceNode.SelectSingleNode("title"), p_DUContext);
            p_Top = l_Title.Perform(p_Top, p_Left, p_Width);

            // With a document indent of 20, items start 10 to the right of the list and are 10
            // narrower.
            int l_Indent = p_DUContext.Indent / 2;
            string l_Bullet = ""; 
            // The format attribute defaults to an empty string when absent, and that value is
            // passed unchanged to the bullet generator.
            string l_Format = GetAttribute("format", "");
            int l_ItemIndex = 0;
            foreach (XmlNode l_Node in p_SourceNode.ChildNodes)
            {
                switch (l_Node.Name)
                {
                    case "para":
                        FOPS_para l_para = new FOPS_para(l_Node, p_DUContext);
                        p_Top = l_para.Perform(p_Top, p_Left, p_Width);
                        break;

                    case "item":
                        // Only items advance the counter, so paragraphs placed between items do
                        // not shift the numbering: the third item gets index 3 whatever precedes
                        // it.
                        ++l_ItemIndex;
                        l_Bullet = FOPS_Bullet.GetBulletForStyle(l_Format, l_ItemIndex);
                        int l_Left = p_Left + l_Indent;
                        int l_Width = p_Width - l_Indent;
                        FOPS_item l_Item = new FOPS_item(l_Node, p_DUContext);
                        p_Top = l_Item.Perform(p_Top, l_Left, l_Width, l_Bullet);
                        break;
                }
            }
            return p_Top;
        }
    }
}
