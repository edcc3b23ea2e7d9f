using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// Reference to an IPD item: figure number and item, as "FIG 12 ITEM 40", each prefixed by
    /// the given figure and item texts when they are not empty.
    /// </summary>
    public class S1000D_CatalogSeqNumberRef : S1000D_TEXT_ELEMENT
    {
        public S1000D_CatalogSeqNumberRef(XmlNode i_Node, S1000D_DM i_DMContext, string i_FigurePrefix, string i_ItemPrefix)
        {
            if (i_Node == null) return;
            p_DMContext = i_DMContext;

            string l_Figure = GetAttributeValue(i_Node, "figureNumber");
            string l_Item = GetAttributeValue(i_Node, "item");
            p_Text = ((i_FigurePrefix != "") ? i_FigurePrefix + " " : "") + l_Figure;
            if (l_Item != "")
            {
                p_Text += " " + ((i_ItemPrefix != "") ? i_ItemPrefix + " " : "") + l_Item;
            }
            p_Text = p_Text.Trim();
        }
    }
}
