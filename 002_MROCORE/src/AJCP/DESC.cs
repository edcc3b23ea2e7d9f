/*
 * Lays out a description element by rendering its heading and content children one below another
 * in source order. Perform checks InitDisplay first, resets the AJCP_Bullet numbers, then picks
 * only the DESCHGLT and DESCCNT children. Each child's Perform receives the running top position
 * and returns the position below what it drew. The list properties describe the element's place in
 * the schema: the layouts it may appear under, its allowed parents, children and attributes.
 */
using System.Collections.Generic;
using System.Xml;
using static MRO.CORE.AJCP.AJCP_ELEMENT;

namespace MRO.CORE.AJCP
{
    public class DESC : AJCP_ELEMENT
    {
        public override string ProcessedBy
        {
            get
            {
                return "DD";
            }
        }

        public override DevStatusEnum DevStatus
        {
            get
            {
                return DevStatusEnum.Done;
            }
        }

        public override ItemXmlModeEnum DtdXmlMode
        {
            get
            {
                return ItemXmlModeEnum.ComplexText;
            }
        }

        public override List<string> AncestorLayouts
        {
            get
            {
                // A new list is built on every get, so a caller that edits the returned list
                // changes nothing seen by later callers.
                List<string> _return = new List<string>();
                _return.Add("AJCPPUB");
                return _return;
            }
        }

        public override List<string> ParentElements
        {
            get
            {
                List<string> _return = new List<string>();
                // Each numbered item family (I, R, OP, PRO, REM, REF at levels 1 to 4), plus PARA,
                // CSN and INTRO, may hold a description.
                _return.Add("I1ITEM");
                _return.Add("I2ITEM");
                _return.Add("I3ITEM");
                _return.Add("I4ITEM");
                _return.Add("R1ITEM");
                _return.Add("R2ITEM");
                _return.Add("R3ITEM");
                _return.Add("R4ITEM");
                _return.Add("OP1ITEM");
                _return.Add("OP2ITEM");
                _return.Add("OP3ITEM");
                _return.Add("OP4ITEM");
                _return.Add("PRO1ITEM");
                _return.Add("PRO2ITEM");
                _return.Add("PRO3ITEM");
                _return.Add("PRO4ITEM");
                _return.Add("REM1ITEM");
                _return.Add("REM2ITEM");
                _return.Add("REM3ITEM");
                _return.Add("REM4ITEM");
                _return.Add("REF1ITEM");
                _return.Add("REF2ITEM");
                _return.Add("REF3ITEM");
                _return.Add("REF4ITEM");
                _return.Add("PARA");
                _return.Add("CSN");
                _return.Add("INTRO");
                return _return;
            }
        }

        public override List<string> ChildsLists
        {
            get
            {
                List<string> _return = new List<string>();
                // Children may mix #PCDATA with elements, which matches the ComplexText mode
                // above. Perform renders only DESCHGLT and DESCCNT; the other entries stay in the
                // schema but are not laid out here.
                _return.Add("CHGDESC");
                _return.Add("DESCHGLT");
                _return.Add("DESCCNT");
                _return.Add("#PCDATA");
                _return.Add("ADT");
                _return.Add("KWD");
                _return.Add("GRAPHIC");
                _return.Add("EFFECT");
                return _return;
            }
        }

        public override List<string> AttributesList
        {
            get
            {
                List<string> _return = new List<string>();
                _return.Add("");
                return _return;
            }
        }

        public DESC(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // When display setup fails, the incoming top is handed back unchanged, so the
            // description takes no vertical space.
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            // The reset runs once per description, before any child is laid out.
            AJCP_Bullet.ResetNumbers();

            // An XPath union returns matches in document order, so a content block that comes
            // before a heading in the source is also drawn first.
            XmlNodeList _ChildElementList = p_SourceNode.SelectNodes("DESCHGLT | DESCCNT");
            foreach (XmlNode _ChildNode in _ChildElementList)
            {
                AJCP_ELEMENT _Element = GetElementFromNode(_ChildNode);
                // Chaining p_Top through the calls stacks the children. For example, a heading
                // that returns 40 makes the next content block start at 40.
                p_Top = _Element.Perform(p_Top, p_Left, p_Width);
            }

            return p_Top;
        }
    }
}
