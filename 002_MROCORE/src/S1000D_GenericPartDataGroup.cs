/*
 * Joins the non-empty texts of the genericPartData children with i_Separator.
 * S1000D_GenericPartDataValue simply takes the node's inner text.
 */
using TALLEDOR.WRTL;
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_GenericPartDataGroup : S1000D_TEXT_ELEMENT
    {
        public S1000D_GenericPartDataGroup(XmlNode i_Node, string i_Separator)
        {
            if (i_Node == null)
                return;

            foreach (XmlNode n in i_Node.SelectNodes("genericPartData"))
            {
                p_Text += new S1000D_GenericPartData(n).Text;

                // Empty texts get no marker, so they leave no doubled separators.
                if (new S1000D_GenericPartData(n).Text != "")
                    p_Text += "|";
            }
            // The trailing marker is trimmed before markers become the caller's separator.
            p_Text = p_Text.TrimEnd('|').Replace("|", i_Separator);           
        }
    }

    public class S1000D_GenericPartDataValue : S1000D_TEXT_ELEMENT
    {
        public S1000D_GenericPartDataValue(XmlNode i_Node)
        {
            if (i_Node == null)
                return;

            p_Text = i_Node.InnerText;
        }
    }
}
