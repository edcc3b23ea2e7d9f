/*
 * Describes ELECLOADHGLT, a container element of the AJCPPUB layout placed under WBLIST, with
 * COMMENT children and VALUE, UNIT and COMMENT attributes. Screen rendering restarts bullet
 * numbering and then lays the element out as a text group. PDF rendering is not overridden here
 * and stays with AJCP_ELEMENT.
 */
using System.Collections.Generic;
using TALLEDOR.WRTL;
using System.Xml;

namespace MRO.CORE.AJCP
{
    public class ELECLOADHGLT : AJCP_ELEMENT
    {
        public override string ProcessedBy { get { return "DD"; } }
        public override DevStatusEnum DevStatus { get { return DevStatusEnum.Done; } }
        public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container; } }
        public override List<string> AncestorLayouts { get { List<string> ll = new List<string>(); ll.Add("AJCPPUB"); return ll; } }
        public override List<string> ParentElements { get { List<string> ll = new List<string>(); ll.Add("WBLIST"); return ll; } }
        public override List<string> ChildsLists { get { List<string> ll = new List<string>(); ll.Add("COMMENT"); return ll; } }
        public override List<string> AttributesList { get { List<string> ll = new List<string>(); ll.Add("VALUE"); ll.Add("UNIT"); ll.Add("COMMENT"); return ll; } }

        public ELECLOADHGLT(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
        }

        //
        // Перегруженный метод Perform
        //
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            // Numbering is reset before the group is performed, so bullets laid out inside this
            // element count from the reset state.
            AJCP_Bullet.ResetNumbers();
            // The result comes from PerformTextGroup, which takes none of the top, left or width
            // arguments.
            return PerformTextGroup();
        }
    }
}
