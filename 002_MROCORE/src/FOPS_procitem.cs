/*
 * Lays out a possibly nested procedure item: its title, body, description and child procedure
 * items, indented by nesting depth. Nested items receive their parent's level through the
 * four-argument Perform, which sets them one level deeper before the common layout runs. Children
 * of any other name are ignored.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_procitem : FOPS_ELEMENT
    {
        public FOPS_procitem(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CT";
            p_isReady = true;
            DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;

            if (!p_isValid) return;
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string>{"normalproc","abnormalproc","opsproc"};
            p_ParentElements = new List<string> { "normalproc", "procitem", "abnormalproc", "opsproc"};
            p_ChildsList = new List<string> { "title", "procbody", "procdesc", "procitem" };

        }

        public int Perform(int i_Top, int i_Left, int i_Width, int i_Level)
        {
            // A level of -1 leaves p_Level as it is.
            if (i_Level!=-1)
                this.p_Level = i_Level + 1;
            return Perform(i_Top, i_Left, i_Width);
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            // An item that was never given a positive level is treated as level 1, with no indent.
            if (p_Level <= 0)
            {
                p_Level = 1;
            }
            // The indent adds up, because a child starts from its parent's already shifted left.
            // With an indent of 20, a level-2 item shifts 20 from its parent and a level-3 item 40
            // more, 60 from the level-1 left.
            int i_Indent = (p_Level - 1) * p_DUContext.Indent;

            p_Width -= i_Indent;
            p_Left += i_Indent;

            p_Top += FOPS_StylesManager.SpaceBefore;
            foreach (XmlNode l_Node in p_SourceNode.ChildNodes)
            {
                switch (l_Node.Name)
                {
                    case "title":
                        FOPS_title l_Title = new FOPS_title(l_Node, p_DUContext);
                        // The title is given the item's level as well.
                        p_Top = l_Title.Perform(p_Top, p_Left, p_Width, p_Level);
                        break;
                    case "procbody":
                        FOPS_procbody l_ProcBody = new FOPS_procbody(l_Node, p_DUContext);
                        p_Top = l_ProcBody.Perform(p_Top, p_Left, p_Width);
                        break;
                    case "procdesc":
                        FOPS_procdesc l_ProcDesc = new FOPS_procdesc(l_Node, p_DUContext);
                        p_Top = l_ProcDesc.Perform(p_Top, p_Left, p_Width);
                        break;
                    case "procitem":
                        FOPS_procitem l_procitem = new FOPS_procitem(l_Node, p_DUContext);
                        // Passing p_Level makes the child one level deeper.
                        p_Top = l_procitem.Perform(p_Top, p_Left, p_Width, p_Level);
                        break;
                }
            }

            return p_Top + FOPS_StylesManager.SpaceAfter;
        }
    }
}
