/*
 * Renders the top-level performance section: a centred, bold, underlined title, then the intro,
 * the body, and each perfitem child in document order. Each child's Perform returns a new bottom,
 * which becomes the top for the next part, so the parts stack downward through p_Top. Direct
 * perfitems are called at level 0 and pass deeper levels on to their own children.
 */
using System;
using System.Collections.Generic;

using System.Xml;


using TALLEDOR.WRTL;

using PELTAFEN.CORE;
namespace MRO.CORE
{
    public class FOPS_performance : FOPS_ELEMENT 
    {
        public FOPS_performance(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CR";
            this.DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            p_isReady = true;

            if (p_isValid == false)
                return;
            p_RefLayout = "performance";
            p_XmlMode = "CONTAINER";
            this.p_ParentLayouts = new List<string> { "performance" };
            this.p_ParentElements = new List<string> { "performance" };
            this.p_ChildsList =  new List<string> { "title", "perfbody", "perfitem", "intro" };
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (this.InitDisplay(i_Top, i_Left, i_Width) == false)
                return i_Top;
            XmlNode w_Node = p_SourceNode.SelectSingleNode("./title");
            string w_Title = "";
            if (w_Node != null)
            {
                FOPS_title w_Element = new FOPS_title(w_Node, p_DUContext);
                w_Title = w_Element.Text;
                w_Title = w_Title.Replace("\n", "");
                this.p_Top = Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Bold_Underlined_Centered, w_Title, p_Top, p_Left, p_Width, 0).Bottom;                
            }
            // SpaceBefore is added here and again after the intro step, even when there is no
            // title or intro, so a section with neither still moves down twice.
            p_Top += FOPS_StylesManager.SpaceBefore;
            w_Node = p_SourceNode.SelectSingleNode("./intro");
            if (w_Node != null)
            {
                p_Top = (new FOPS_intro(w_Node, p_DUContext)).Perform(p_Top, p_Left, p_Width);
            }
            p_Top += FOPS_StylesManager.SpaceBefore;
            w_Node = p_SourceNode.SelectSingleNode("./perfbody");
            if (w_Node != null)
            {
                p_Top = (new FOPS_perfbody(w_Node, p_DUContext)).Perform(p_Top, p_Left, p_Width);
            }
            // Unlike nested perfitems, these top-level ones get no extra SpaceBefore between them.
            foreach(XmlNode w_LocalNode in this.p_SourceNode.SelectNodes("./perfitem"))
            {
                if (w_LocalNode != null)
                {
                    p_Top = (new FOPS_perfitem(w_LocalNode, p_DUContext)).Perform(p_Top, p_Left, p_Width, 0);
                }
            }
            return p_Top;
        }
    }
}
