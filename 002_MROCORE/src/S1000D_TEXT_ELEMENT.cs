/*
 * Minimal base for text-level items, holding a layout position, module context, text and
 * applicability. Perform returns the given top unchanged unless overridden. The helpers forward to
 * the static S1000D_ELEMENT methods, so both hierarchies read attributes and text the same way.
 */
namespace MRO.CORE
{
    public class S1000D_TEXT_ELEMENT
    {
        protected int p_Top;
        protected int p_Left;
        protected int p_Width;

        protected S1000D_DM p_DMContext;

        protected string p_Text = "";
        public string Text => p_Text;
        protected S1000D_APPLICABILITY p_Applicability;


        protected S1000D_TEXT_ELEMENT()
        {

        }



        public virtual int Perform(int i_Top, int i_Left, int i_Width) { return i_Top; }



        #region helper


        protected string GetAttributeValue(System.Xml.XmlNode i_Node, string i_AttributeName)
        {
            return S1000D_ELEMENT.GetAttributeValue(i_Node, i_AttributeName);
        }

        protected string GetInnerText(System.Xml.XmlNode i_Node)
        {
            return S1000D_ELEMENT.GetInnerText(i_Node);
        }
        #endregion

    }
}
