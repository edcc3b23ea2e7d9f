/*
 * Lays out the approval signature area as a grid of signature blocks and tags every text row it
 * produced as a table header row. It first builds each present block (RAISEBY, CHECKBY and,
 * outside SEWC, METSAPP, VPAPP and GCAAAPP) and calls its SignData.CreateRow so the block can
 * report its height. It then gives every block the tallest height so the blocks line up. Outside
 * SEWC, RAISEBY spans the full width and the rest form two half-width pairs. In SEWC, RAISEBY and
 * CHECKBY sit side by side. A temporary table id in MRO_CONTEXT is set while the rows are added.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace MRO.CORE.AJCP
{
    public class SIGNLIST : AJCP_ELEMENT
    {
        #region ELEMENT CHARACTERIZATION

        public override string ProcessedBy
        {
            get { return "DD"; }
        }

        public override DevStatusEnum DevStatus
        {
            get { return DevStatusEnum.Done; }
        }

        public override ItemXmlModeEnum DtdXmlMode
        {
            get { return ItemXmlModeEnum.Container; }
        }

        public override List<string> AncestorLayouts
        {
            get
            {
                List<string> strOutList = new List<string>();
                strOutList.Add("AJCPPUB");
                return strOutList;
            }
        }

        public override List<string> ParentElements
        {
            get
            {
                List<string> strOutList = new List<string>();
                strOutList.Add("APPROVAL");
                return strOutList;
            }
        }

        public override List<string> ChildsLists
        {
            get
            {
                List<string> strOutList = new List<string>();
                strOutList.Add("CHGDESC");
                strOutList.Add("RAISEBY");
                strOutList.Add("CHECKBY");
                strOutList.Add("METSAPP");
                strOutList.Add("VPAPP");
                strOutList.Add("GCAAAPP");
                return strOutList;
            }
        }

        public override List<string> AttributesList
        {
            get
            {
                List<string> strOutList = new List<string>();
                strOutList.Add("");
                return strOutList;
            }
        }

        #endregion ELEMENT CHARACTERIZATION

        // CONSTRUCTOR
        public SIGNLIST(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
        {
        }


        #region ELEMENT IN PRINTPAGE

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            RAISEBY nodeRaiseBy = null;
            CHECKBY nodeCheckBy = null;
            METSAPP nodeMetsApp = null;
            VPAPP nodeVpApp = null;
            GCAAAPP nodeGcaaApp = null;

            int nNodeRaiseHeight = 0;
            int nNodeCheckHeight = 0;
            int nNodeMetsHeight = 0;
            int nNodeVpHeight = 0;
            int nNodeGcaaHeight = 0;

            int nHeightMax = 0;

            // Index of the first text row this call adds. The rows from here up to the count taken
            // after layout are the ones retagged as header rows.
            int intFirst = Recordsets.RecordsetText.Rows.Count;

            // The id carries a random suffix from 0 to 999. It stays set only while the blocks are
            // added and is cleared afterwards.
            MRO_CONTEXT.TableId = "SIGN_" + new Random().Next(1000).ToString();

            // Widens the area by 5 on each side. For example, left 100 and width 500 become left
            // 95 and width 510, so each half column is 255.
            p_Left -= 5;
            p_Width += 10;

            // A block is created only when its child element exists. A missing block stays null,
            // contributes height 0 and is skipped during layout.
            if (p_SourceNode.SelectSingleNode("RAISEBY") != null)
            {
                nodeRaiseBy = new RAISEBY(p_SourceNode.SelectSingleNode("RAISEBY"), this);

                int nWidth = p_Width;

                if (MRO_CONTEXT.CurrentAJCP_DU.isSewc)
                {
                    nWidth = p_Width / 2;
                }

                // The name row is made 40 narrower than the block's column: 470 for a full-width
                // RAISEBY at width 510, or 215 for a half column of 255.
                nodeRaiseBy.SignData.CreateRow(nWidth - 40);

                nNodeRaiseHeight = nodeRaiseBy.HeightMax;
            }

            if (p_SourceNode.SelectSingleNode("CHECKBY") != null)
            {
                nodeCheckBy = new CHECKBY(p_SourceNode.SelectSingleNode("CHECKBY"), this);
                nodeCheckBy.SignData.CreateRow(p_Width / 2 - 40);

                nNodeCheckHeight = nodeCheckBy.HeightMax;
            }

            // METSAPP, VPAPP and GCAAAPP are skipped entirely in SEWC, even when they are present
            // in the XML.
            if (!MRO_CONTEXT.CurrentAJCP_DU.isSewc)
            {
                if (p_SourceNode.SelectSingleNode("METSAPP") != null)
                {
                    nodeMetsApp = new METSAPP(p_SourceNode.SelectSingleNode("METSAPP"), this);
                    nodeMetsApp.SignData.CreateRow(p_Width / 2 - 40);

                    nNodeMetsHeight = nodeMetsApp.HeightMax;
                }

                if (p_SourceNode.SelectSingleNode("VPAPP") != null)
                {
                    nodeVpApp = new VPAPP(p_SourceNode.SelectSingleNode("VPAPP"), this);
                    nodeVpApp.SignData.CreateRow((p_Width / 2) - 40);

                    nNodeVpHeight = nodeVpApp.HeightMax;
                }

                if (p_SourceNode.SelectSingleNode("GCAAAPP") != null)
                {
                    nodeGcaaApp = new GCAAAPP(p_SourceNode.SelectSingleNode("GCAAAPP"), this);
                    nodeGcaaApp.SignData.CreateRow(p_Width / 2 - 40);

                    nNodeGcaaHeight = nodeGcaaApp.HeightMax;
                }
            }

            nHeightMax = 0;

            // Absent blocks count as 0, so the maximum comes from present blocks only. For
            // example, heights 60, 80 and 0 give 80 to every block.
            if (!MRO_CONTEXT.CurrentAJCP_DU.isSewc)
            {
                int nHeightMax1 = Math.Max(nNodeCheckHeight, nNodeMetsHeight);
                int nHeightMax2 = Math.Max(nNodeVpHeight, nNodeGcaaHeight);
                nHeightMax = Math.Max(Math.Max(nHeightMax1, nHeightMax2), nNodeRaiseHeight);
            }
            else
            {
                nHeightMax = Math.Max(nNodeCheckHeight, nNodeRaiseHeight);
            }


            // RAISEBY is drawn first at the list's current top. In SEWC its column is the left
            // half.
            if (nodeRaiseBy != null)
            {
                int nWidth = p_Width;
                if (MRO_CONTEXT.CurrentAJCP_DU.isSewc)
                {
                    nWidth = p_Width / 2;
                }

                // Each block receives the shared maximum before its Perform, so blocks placed side
                // by side are laid out with one common height.
                nodeRaiseBy.HeightMax = nHeightMax;
                int nNodeRaiseBottom = nodeRaiseBy.Perform(p_Top, p_Left, nWidth);

                // Outside SEWC, RAISEBY has its own row, so the next pair starts at its bottom. In
                // SEWC, CHECKBY sits beside it at the same top; without CHECKBY, RAISEBY's bottom is used.
                if (!MRO_CONTEXT.CurrentAJCP_DU.isSewc || nodeCheckBy == null)
                {
                    p_Top = nNodeRaiseBottom;
                }
            }
            
            if (nodeCheckBy != null)
            {
                int Left = p_Left;
                if (MRO_CONTEXT.CurrentAJCP_DU.isSewc)
                {
                    // In SEWC, CHECKBY goes in the right half beside RAISEBY. Otherwise it takes
                    // the left half below RAISEBY.
                    Left = p_Left + p_Width / 2;
                }

                nodeCheckBy.HeightMax = nHeightMax;
                int nNodeCheckBottom = nodeCheckBy.Perform(p_Top, Left, p_Width / 2);

                // In SEWC, or when METSAPP is absent, CHECKBY's bottom moves p_Top. The left block
                // shares its top and the common HeightMax.
                if (MRO_CONTEXT.CurrentAJCP_DU.isSewc || nodeMetsApp == null)
                {
                    p_Top = nNodeCheckBottom;
                }
            }

            if (!MRO_CONTEXT.CurrentAJCP_DU.isSewc)
            {
                if (nodeMetsApp != null)
                {
                    nodeMetsApp.HeightMax = nHeightMax;
                    // The right-hand block of each pair advances p_Top. The left block
                    // (CHECKBY, VPAPP) is drawn at the same top.
                    p_Top = nodeMetsApp.Perform(p_Top, p_Left + (p_Width / 2), p_Width / 2);
                }

                // If METSAPP is absent, p_Top was moved by CHECKBY, so VPAPP starts below it.
                if (nodeVpApp != null)
                {
                    nodeVpApp.HeightMax = nHeightMax;
                    int nNodeVpBottom = nodeVpApp.Perform(p_Top, p_Left, p_Width / 2);

                    // Without GCAAAPP beside it, VPAPP's bottom moves p_Top.
                    if (nodeGcaaApp == null)
                    {
                        p_Top = nNodeVpBottom;
                    }
                }

                if (nodeGcaaApp != null)
                {
                    nodeGcaaApp.HeightMax = nHeightMax;
                    p_Top = nodeGcaaApp.Perform(p_Top, p_Left + (p_Width / 2), p_Width / 2);
                }
            }

            // Cleared here so that rows added later do not carry this list's id.
            MRO_CONTEXT.TableId = "";

            int intLast = Recordsets.RecordsetText.Rows.Count;

            for (int i = intFirst; i < intLast; i++)
            {
                // Every row added during this call, including rows from the nested blocks, is
                // marked as a header row.
                Recordsets.RecordsetText.Rows[i].TableMode = TableModeEnum.Header;
            }

            // Returns the bottom of the last row of blocks plus the style's trailing space.
            return p_Top + StylesManager.SpaceAfter;
        }
        #endregion ELEMENT IN PRINTPAGE  
    }
}
