/*
 * Renders a worked example in the performance layout, placed inside a condbody. It draws an
 * optional bold underlined title, adds a SpaceAfter gap, then renders every other child node in
 * document order. Children are built through FOPS_ELEMENT.GetElementFromNode, and each Perform
 * result becomes the top for the next, so the parts stack downward.
 */
using System;
using System.Collections.Generic;

using System.Xml;


using TALLEDOR.WRTL;

namespace MRO.CORE
{
    public class FOPS_work_example : FOPS_ELEMENT
    {
        public FOPS_work_example(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CR";

            if (p_isValid == false)
                return;
            p_RefLayout = "performance";
            p_XmlMode = "CONTAINER";
            this.p_ParentLayouts = new List<string> { "performance" };
            this.p_ParentElements = new List<string> { "condbody" };
            this.p_ChildsList =  new List<string> { "title", "para", "workex_item"  };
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
                p_Top = Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Bold_Underlined, w_Title, p_Top, p_Left, p_Width, 0).Bottom;
            }
            // This gap is added whether or not a title was drawn.
            p_Top += FOPS_StylesManager.SpaceAfter;
            // The title is skipped because it was already drawn above; every other child, such as
            // a para or workex_item node, goes through the shared factory in order.
            foreach (XmlNode w_LocalNode in this.p_SourceNode.ChildNodes)
            {
                if (w_LocalNode.Name == "title")
                    continue;
                p_Top = FOPS_ELEMENT.GetElementFromNode(w_LocalNode, p_DUContext).Perform(p_Top, p_Left, p_Width);
            }
            return p_Top;
        }
    }
}
