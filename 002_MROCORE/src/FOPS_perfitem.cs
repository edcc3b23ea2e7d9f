/*
 * Renders one nested item of a performance section: an optional title row, then its body, then its
 * own child perfitems, each one level deeper. The overload that takes a level stores the depth in
 * p_Level before calling the main Perform, which picks a style and an indent from that depth. The
 * indent is added to the left edge and taken off the width for the body and for every child, so
 * indentation builds up down the tree. An item with no title gets no indent at all.
 */
using System;
using System.Collections.Generic;

using System.Xml;


using TALLEDOR.WRTL;

namespace MRO.CORE
{
    public class FOPS_perfitem : FOPS_ELEMENT 
    {
        public FOPS_perfitem(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CR";
            p_isReady = true;
            this.DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;

            if (p_isValid == false)
                return;
            p_RefLayout = "performance";
            p_XmlMode = "CONTAINER";
            this.p_ParentLayouts = new List<string> { "performance" };
            this.p_ParentElements = new List<string> { "performance", "perfitem"};
            this.p_ChildsList =  new List<string> { "title", "perfbody", "perfitem" };
        }

        /// <summary>
        /// Callers set the depth through this overload; the plain Perform reads whatever p_Level
        /// already holds.
        /// </summary>
        public int Perform(int i_Top, int i_Left, int i_Width, int i_Level, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            p_Level = i_Level;
            return this.Perform(i_Top, i_Left, i_Width, i_Style);
        }        

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (this.InitDisplay(i_Top, i_Left, i_Width) == false)
                return i_Top;

            XmlNode w_Node = p_SourceNode.SelectSingleNode("./title");
            string w_Title = "";
            int w_Left = 0;
            if (w_Node != null)
            {
                FOPS_title w_Element = new FOPS_title(w_Node, p_DUContext);
                w_Title = w_Element.Text;
                w_Title = w_Title.Replace("\n", "");
                FOPS_StyleEnum w_RowStyle;
                int w_ShiftStep = 10;
                // 0 for level 0, 10 for level 1, 20 for level 2, ...
                switch(p_Level)
                {
                    case 0:
                        w_RowStyle = FOPS_StyleEnum.Bold_Underlined;
                        w_Left = 0;
                        break;
                    case 1:
                        w_RowStyle = FOPS_StyleEnum.Bold;
                        w_Left = w_ShiftStep;
                        break;
                    case 2:
                        w_RowStyle = FOPS_StyleEnum.Underlined;
                        w_Left = 2*w_ShiftStep;                        
                        break;
                    case 3:
                        w_RowStyle = FOPS_StyleEnum.Underlined;
                        w_Left = 3*w_ShiftStep;                        
                        break;
                        
                    // Levels above 3, or below 0, keep a left offset of 0 and use the default
                    // style.
                    default:
                        w_RowStyle = FOPS_StyleEnum.Default;
                        break;
                } 
                // The width shrinks by the indent, for example left 5 and level 2: x = 25, width =
                // p_Width - 20.
                this.p_Top = Recordsets.RecordsetText.FOPS_AddRow(w_RowStyle, w_Title, p_Top, p_Left + w_Left, p_Width - w_Left, 0).Bottom;
            }
            // This spacing is added even when there is no title.
            p_Top += FOPS_StylesManager.SpaceBefore;
            w_Node = p_SourceNode.SelectSingleNode("./perfbody");
            if (w_Node != null)
            {
                p_Top = (new FOPS_perfbody(w_Node, p_DUContext)).Perform(p_Top, p_Left + w_Left, p_Width - w_Left);
            }
            // Offsets add up. A level-0 item at left 0 passes left 0 to its level-1 child, which
            // adds 10. That child passes 10 to level 2, which adds 20 and draws at 30, and a
            // level-3 item under it draws at 60. Each child also gets SpaceBefore above it.
            foreach(XmlNode w_LocalNode in this.p_SourceNode.SelectNodes("./perfitem"))
            {
                if (w_LocalNode != null)
                {
                    this.p_Top += FOPS_StylesManager.SpaceBefore;
                    p_Top = (new FOPS_perfitem(w_LocalNode, p_DUContext)).Perform(p_Top, p_Left + w_Left, p_Width - w_Left, p_Level + 1);
                }
            }
            return p_Top;
        }
    }
}
