/*
 * Renders a dispatch condition in one of two layouts, chosen by the name of its parent element.
 * Under cdlitembody it calls PerformCDLCTX, under ditembody PerformDispatchCTX; any other parent
 * draws nothing and returns the current top. Both layouts read func-code from the grandparent and
 * nb-installed from the parent, and build a heading from the title child with newlines removed.
 * Each then draws a small table of repair interval and quantities, and renders every non-title
 * child in italic below it. FirstChild and Bullet are read only by the CDL layout.
 */
using System.Xml;
using System.Collections.Generic;
using static MRO.CORE.Recordsets;

using PELTAFEN.CORE;
namespace MRO.CORE
{
	public class FOPS_dispcond : FOPS_ELEMENT
    {
        /// <summary>
        /// When true, PerformCDLCTX draws the item number, title and quantity table above this
        /// condition. When false, only the Bullet row and the children are drawn.
        /// </summary>
        public bool FirstChild { get; set; }
        /// <summary>
        /// Written as-is into a row ahead of the children in the CDL layout; it is not used by the
        /// dispatch layout.
        /// </summary>
        public string Bullet { get; set; }

        public FOPS_dispcond(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            this.p_ProcessedBy = "CT";
            this.p_isReady = true;
            // As in the other elements, these are assigned before the validity check, so they hold
            // even for an invalid node.
            this.DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            if (!p_isValid)
            {
                return;
            }

            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            this.p_ParentLayouts = new List<string> { "cdlitem", "dispatchitem" };
            this.p_ParentElements = new List<string> { "cdlitembody", "ditembody" };
            this.p_ChildsList = new List<string> { "normal_dispcond", "title", "as_required_by_regulation", "dispatch_redirection"};
        }
        public override int Perform(int i_Top, int i_Left,  int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            // The parent name is lowercased, so the match on cdlitembody or ditembody ignores
            // case.
            switch (p_SourceNode.ParentNode.Name.ToLower())
            {
                case "cdlitembody":
                    // p_Top, p_Left and p_Width are passed as set up by InitDisplay; both layout
                    // methods work on the p_ fields rather than their own parameters.
                    return PerformCDLCTX(p_Top, p_Left, p_Width, i_Style);
                case "ditembody":
                    return PerformDispatchCTX(p_Top, p_Left, p_Width, i_Style);
            }

            return p_Top;
        }

        private int PerformCDLCTX(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            // The grandparent must carry func-code, since the attribute is dereferenced without a
            // null check.
            string l_Number = ((XmlNode)p_SourceNode.ParentNode.ParentNode.Attributes["func-code"]).Value;
            string l_Text = "";
            XmlNode l_Child = p_SourceNode.SelectSingleNode("./title");
            if (l_Child != null)
            {
                FOPS_title fopsTitle = new FOPS_title(l_Child, p_DUContext);
                l_Text = fopsTitle.Text;
                l_Text = l_Text.Replace("\n", "");
            }
            
            
            if (FirstChild)
            {
                string l_Interval = "", l_QtyRequired = "";

                // An empty nb-installed is shown as "-". The attribute itself must exist on the
                // parent.
                string l_QtyInstalled = ((XmlNode)p_SourceNode.ParentNode.Attributes["nb-installed"]).Value == "" ?
                            "-" : ((XmlNode)p_SourceNode.ParentNode.Attributes["nb-installed"]).Value;

                // An absent normal-dispcond attribute leaves its value as the empty string, while
                // a present but empty one becomes "-". The four branches below therefore treat ""
                // as missing and "-" as present, and exactly one of them runs.
                XmlNode l_child = p_SourceNode.SelectSingleNode("./normal-dispcond");

                if (l_child != null)
                {
                    if (l_child.Attributes["rectification-interval"] != null)
                        l_Interval = ((XmlNode)l_child.Attributes["rectification-interval"]).Value == "" ?
                            "-" : ((XmlNode)l_child.Attributes["rectification-interval"]).Value;
                    if (l_child.Attributes["nb-required"] != null)
                        l_QtyRequired = ((XmlNode)l_child.Attributes["nb-required"]).Value == "" ?
                            "-" : ((XmlNode)l_child.Attributes["nb-required"]).Value;
                }

                // With neither value present, two stacked two-column tables are drawn at 70% and
                // 25% of the width: the number above the title, and "Quantity Installed" above the
                // count. With p_Width 400 the columns are 280 and 100.
                if (l_Interval == "" && l_QtyRequired == "")
                {
                    // The right edge of the small square bullet row becomes the left edge of both
                    // tables.
                    int l_Left = RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Bold, '▪'.ToString(), p_Top, p_Left,
                        p_Width, 0).Right;

                    string l_TableHeader = "Quantity Installed";
                    FOPS_SimpleTable l_Table1 = new FOPS_SimpleTable(p_Top, l_Left, new List<int> { p_Width * 70 / 100, p_Width * 25 / 100 });
                    l_Table1.SetStyles(new List<FOPS_StyleEnum> { FOPS_StyleEnum.Cell_Top, FOPS_StyleEnum.Cell_Header });
                    l_Table1.AddRow(FOPS_StyleEnum.Align_Centered, new List<string> { l_Number, l_TableHeader });
                    p_Top = l_Table1.Perform(null);

                    FOPS_SimpleTable l_Table2 = new FOPS_SimpleTable(p_Top, l_Left, new List<int> { p_Width * 70 / 100, p_Width * 25 / 100 });
                    l_Table2.SetStyles(new List<FOPS_StyleEnum> { FOPS_StyleEnum.Cell_Bottom, FOPS_StyleEnum.Cell_Bold_Centered });
                    l_Table2.AddRow(FOPS_StyleEnum.Align_Centered, new List<string> { l_Text, l_QtyInstalled });
                    p_Top = l_Table2.Perform(null);

                }

                // Interval only: number and title are joined on one bold line. Below it goes a
                // two-column table of interval and installed count, 66% of p_Width wide in total,
                // for example 264 of 400.
                if (l_Interval != "" && l_QtyRequired == "")
                {
                    int l_Left = RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Bold, '▪'.ToString(), p_Top, p_Left, p_Width, 0).Right;
                    l_Text = l_Number + "  " + l_Text;
                    p_Top = RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Bold, l_Text, p_Top, l_Left, p_Width, 0).Bottom;
                    int l_Table_Left = p_Width * 66 / 100;

                    FOPS_SimpleTable l_Table = new FOPS_SimpleTable(p_Top, l_Left, l_Table_Left, 2);
                    l_Table.AddRow(FOPS_StyleEnum.Cell_Header, new List<string> { "Repair Interval", "Qty Installed" });
                    l_Table.AddRow(FOPS_StyleEnum.Cell_Bold_Centered, new List<string> { l_Interval, l_QtyInstalled });
                    p_Top = l_Table.Perform(null);
                }

                // Required count only: the same layout as the interval-only case, with columns for
                // installed and required.
                if (l_Interval == "" && l_QtyRequired != "")
                {
                    int l_Left = RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Bold, '▪'.ToString(), p_Top, p_Left, p_Width, 0).Right;

                    l_Text = l_Number + "  " + l_Text;
                    p_Top = RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Bold, l_Text, p_Top, l_Left, p_Width, 0).Bottom;

                    int l_Table_Left = p_Width * 66 / 100;

                    FOPS_SimpleTable l_Table = new FOPS_SimpleTable(p_Top, l_Left, l_Table_Left, 2);
                    l_Table.AddRow(FOPS_StyleEnum.Cell_Header, new List<string> { "Qty Installed", "Qty Required" });
                    l_Table.AddRow(FOPS_StyleEnum.Cell_Bold_Centered, new List<string> { l_QtyInstalled, l_QtyRequired });
                    p_Top = l_Table.Perform(null);
                }

                // Both: a three-column table from l_Left to the right edge instead of the 66% figure.
                if (l_Interval != "" && l_QtyRequired != "")
                {
                    int l_Left = RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Bold, '▪'.ToString(), p_Top, p_Left, p_Width, 0).Right;
                    l_Text = l_Number + "  " + l_Text;
                    p_Top = RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Bold, l_Text, p_Top, l_Left, p_Width, 0).Bottom;
                    // The width runs from the table's left edge to the area's right edge. With
                    // p_Left 0, p_Width 400 and the bullet ending at 12, the table is 388 wide.
                    int l_Table_Left = p_Left + p_Width - l_Left;

                    FOPS_SimpleTable l_Table = new FOPS_SimpleTable(p_Top, l_Left, l_Table_Left, 3);
                    l_Table.AddRow(FOPS_StyleEnum.Cell_Header, new List<string> { "Repair Interval", "Qty Installed", "Qty Required" });
                    l_Table.AddRow(FOPS_StyleEnum.Cell_Bold_Centered, new List<string> { l_Interval, l_QtyInstalled, l_QtyRequired });

                    p_Top = l_Table.Perform(null);
                }
                // A double gap separates the header block from the bullet and children that
                // follow.
                p_Top += FOPS_StylesManager.SpaceAfter * 2;
            }

            // The Bullet row is BULLET_WIDTH wide. p_Top takes its bottom, so the children start
            // below the bullet, indented by its width.
            p_Top = RecordsetText.FOPS_AddRow(i_Style, Bullet, p_Top, p_Left, FOPS_Bullet.BULLET_WIDTH, 0).Bottom;
            int l_Left1 = p_Left + FOPS_Bullet.BULLET_WIDTH;
            int l_Width1 = p_Width - FOPS_Bullet.BULLET_WIDTH;
            
            foreach (XmlNode l_Noden in p_SourceNode.ChildNodes)
            {
                // The title is skipped because it already appears in the heading; every other
                // child is drawn in italic.
                if (l_Noden.Name != "title")
                    p_Top = GetElementFromNode(l_Noden).Perform(p_Top, l_Left1, l_Width1, FOPS_StyleEnum.Italic);
            }

            return p_Top;
        }

        /// <summary>
        /// This layout always draws the heading and table, whatever FirstChild says, and never uses
        /// Bullet.
        /// </summary>
        private int PerformDispatchCTX(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            string l_DispCondLabel = "";
            string l_DispCondDescription = "";
            if (p_SourceNode.Attributes["dispcond-label"] != null)
            {
                l_DispCondLabel = ((XmlNode)p_SourceNode.Attributes["dispcond-label"]).Value;
            }

            XmlNode l_Child = p_SourceNode.SelectSingleNode("./title");
            if (l_Child != null)
            {
                FOPS_title fopsTitle = new FOPS_title(l_Child, p_DUContext);
                l_DispCondDescription = fopsTitle.Text;
                l_DispCondDescription = l_DispCondDescription.Replace("\n", "");
            }
            
            string l_FuncCode = ((XmlNode)p_SourceNode.ParentNode.ParentNode.Attributes["func-code"]).Value;
            
            // The label is appended straight after the func-code with no space. For example,
            // func-code "21-01", label "A" and title "Valve" give "▪ 21-01A Valve".
            l_DispCondDescription = '▪'.ToString() + " " + l_FuncCode + l_DispCondLabel + " " + l_DispCondDescription;
            
            p_Top = RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Bold, l_DispCondDescription, p_Top, p_Left, p_Width, 0).Bottom;
            p_Top += FOPS_StylesManager.SpaceAfter;

            int l_TableTop = p_Top;
            int l_TableLeft = p_Left;
            // Three equal columns by integer division, so a width of 400 gives 133 each.
            FOPS_SimpleTable l_Table = new FOPS_SimpleTable(l_TableTop, l_TableLeft, new List<int> { p_Width / 3, p_Width / 3, p_Width / 3 });

            // Both values default to "-". Unlike the CDL layout, normal-dispcond attributes are
            // copied as-is here, so an empty one stays empty. Without normal-dispcond,
            // as-required-by-regulation supplies an interval or "-" with required "-", and
            // dispatch_redirection keeps "-" for both.
            string l_Interval = "-";
            string l_QtyRequired = "-";
            XmlNode l_child = p_SourceNode.SelectSingleNode("./normal-dispcond");
            if (l_child != null)
            {
                if (l_child.Attributes["rectification-interval"] != null)
                {
                    l_Interval = ((XmlNode)l_child.Attributes["rectification-interval"]).Value;
                }
                if(l_child.Attributes["nb-required"] != null)
                {
                    l_QtyRequired = ((XmlNode)l_child.Attributes["nb-required"]).Value;
                }
            }
            else
            {
                XmlNode l_childAsRequired = p_SourceNode.SelectSingleNode("./as-required-by-regulation");
                if(l_childAsRequired != null)
                {
                    if (l_childAsRequired.Attributes["rectification-interval"] != null)
                        l_Interval = ((XmlNode)l_childAsRequired.Attributes["rectification-interval"]).Value;
                    else l_Interval = "-";
                    l_QtyRequired = "-";
                }
                else if (p_SourceNode.SelectSingleNode("./dispatch_redirection") != null)
                {
                    l_Interval = "-";
                    l_QtyRequired = "-";
                }
            }
            // nb-installed must exist on the parent. Its value is used unchanged, so an empty
            // value shows as an empty cell rather than "-".
            string l_QtyInstalled = ((XmlNode)p_SourceNode.ParentNode.Attributes["nb-installed"]).Value;

            l_Table.AddRow(FOPS_StyleEnum.Cell_Header, new List<string> { "Repair Interval", "Nbr Installed", "Nbr Required" });
            l_Table.AddRow(FOPS_StyleEnum.Cell_Centered, new List<string> { l_Interval, l_QtyInstalled, l_QtyRequired });
            p_Top = l_Table.Perform(null);
            // A double gap follows the table before the children are drawn.
            p_Top += FOPS_StylesManager.SpaceBefore * 2;

            // Non-title children are drawn at the full content width in italic, with no bullet
            // indent.
            foreach (XmlNode l_Noden in p_SourceNode.ChildNodes)
            {
                if (l_Noden.Name != "title")
                    p_Top = GetElementFromNode(l_Noden).Perform(p_Top, p_Left, p_Width, FOPS_StyleEnum.Italic);
            }

            return p_Top;
        }
    }
}
