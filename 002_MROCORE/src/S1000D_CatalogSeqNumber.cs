/*
 * Lays out one catalog entry by walking its itemSeqNumber children in document order. For each
 * item it picks a legend from that item's partStatus and its neighbours' partStatus, then builds
 * an S1000D_ItemSeqNumber. A pst01 item opens a group. Later items are drawn only while the latest
 * pst01 item is applicable, and they stack downward from p_Top. The group's cell is stretched over
 * everything drawn since it opened, and Perform returns the new bottom.
 */
using TALLEDOR.WRTL;
using System.Collections.Generic;
using System.Xml;
using System;

namespace MRO.CORE
{
    public class S1000D_CatalogSeqNumber : S1000D_ELEMENT
    {
        /// <summary>
        /// Row layout passed unchanged to every item built in Perform.
        /// </summary>
        List<TalledorArea> m_IPDRowDescriptor;

        public S1000D_CatalogSeqNumber(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability, List<TalledorArea> i_IPDRowDescriptor)
                : base(i_Node, i_DMContext, i_ParentApplicability)
        {
            m_IPDRowDescriptor = i_IPDRowDescriptor;
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            p_TopReference = i_Top;
            p_Top = i_Top;
            p_Left = i_Left;
            p_Width = i_Width;

            DisplayWarningCaution();
            // Stays null until the first pst01 item, so any items before it are never drawn.
            S1000D_ItemSeqNumber lGroupInfoItem = null;
            XmlNodeList lListItems = p_SourceNode.SelectNodes("itemSeqNumber");
            for (int i = 0; i < lListItems.Count; i++)
            {
                //Item and Legend
                string lPartStatus = GetAttributeValue(lListItems[i], "partStatus");

                string lPrevPartStatus = "";
                if (i > 0)
                    lPrevPartStatus = GetAttributeValue(lListItems[i - 1], "partStatus");

                string lNextPartStatus = "";
                if (i + 1 < lListItems.Count)
                    lNextPartStatus = GetAttributeValue(lListItems[i + 1], "partStatus");

                string lLegend = "";
                S1000D_StyleEnum lLegendStyle = S1000D_StyleEnum.Default;

                // The first matching rule wins and no other case gets a legend. For statuses
                // pst01, pst03 the first item gets "Part to be selected from:". For pst01, pst04
                // the second item gets the spares legend.
                if ((lPartStatus == "pst04") && (lPrevPartStatus == "pst01"))
                {
                    lLegend = "Following part number(s) can be installed as spare(s):";
                    lLegendStyle = S1000D_StyleEnum.Cell_Blue;
                }
                else if ((lPartStatus == "pst01") && (lNextPartStatus == "pst03"))
                {
                    lLegend = "Part to be selected from:";
                    lLegendStyle = S1000D_StyleEnum.Cell_Grey;
                }
                else if ((lPartStatus == "pst02") && (lPrevPartStatus == "pst01"))
                {
                    lLegend = "Oversized / undersized Part to be selected from:";
                    lLegendStyle = S1000D_StyleEnum.Cell_Grey;
                }

                S1000D_ItemSeqNumber lInfoItem = new S1000D_ItemSeqNumber(lListItems[i], p_DMContext, p_Applicability, m_IPDRowDescriptor, lLegend, lLegendStyle);

                // Each new pst01 item replaces the group, so group membership runs up to the next
                // pst01.
                if (lInfoItem.PartStatus == "pst01")
                {
                    lGroupInfoItem = lInfoItem;
                }

                if ((lGroupInfoItem != null) && (lGroupInfoItem.IsApplicableOnCurrentContext))
                {
                    p_Top = lInfoItem.Perform(p_Top, p_Left, p_Width);
                    // Recomputed after every drawn item so the group cell reaches the latest
                    // bottom. For example, a cell Top of 100 with p_Top 160 gives a Height of 60.
                    lGroupInfoItem.InfoItemCell.Height = p_Top - lGroupInfoItem.InfoItemCell.Top;

                    // Outside print mode the cell gets 2 extra units of height.
                    if (!MRO_CONTEXT.DU_Print)
                        lGroupInfoItem.InfoItemCell.Height += 2;
                }
            }

            return p_Top;
        }
    }
}
