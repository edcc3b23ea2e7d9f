/*
 * Defines the SPECNOTE element of the AJCPPUB layout. It may sit under MAINHEAD or CCHEAD and acts
 * as a container for paragraphs, tables, lists, warnings, cautions, notes, graphics and addresses.
 * Its screen and PDF rendering add only an initialisation check in front of the base class
 * rendering. If initialisation fails, the caller gets back the same top position, so the element
 * takes no vertical space.
 */
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
    public class SPECNOTE : AJCP_ELEMENT
    {
        #region Dictionaries
        public override string ProcessedBy { get { return ""; } }
        public override DevStatusEnum DevStatus { get { return DevStatusEnum.Unknown; } }
        public override List<string> AncestorLayouts
        {
            get
            {
                List<string> tempList = new List<string>();
                // The only layout this element is declared for; a fresh list is built on every
                // read, so callers cannot change the stored rule by editing the returned list.
                tempList.Add("AJCPPUB");
                return tempList;
            }
        }
        public override List<string> ParentElements
        {
            get
            {
                List<string> tempList = new List<string>();
                // SPECNOTE is accepted under either of these two heading elements.
                tempList.Add("MAINHEAD");
                tempList.Add("CCHEAD");
                return tempList;
            }
        }
        public override List<string> ChildsLists
        {
            get
            {
                // Child element names the container allows; the order of this list is the order
                // written here, not an order the children must follow in the source.
                List<string> tempList = new List<string>();
                tempList.Add("PARA");
                tempList.Add("TABDAT");
                tempList.Add("TABLE");
                tempList.Add("UNLIST");
                tempList.Add("NUMLIST");
                tempList.Add("WARNING");
                tempList.Add("CAUTION");
                tempList.Add("NOTE");
                tempList.Add("LIST1");
                tempList.Add("GRAPHIC");
                tempList.Add("ADDRESS");
                return tempList;
            }
        }
        public override List<string> AttributesList
        {
            get
            {
                List<string> tempList = new List<string>();
                // The attribute list holds one entry, an empty string, rather than being an empty
                // list.
                tempList.Add("");
                return tempList;
            }
        }
        public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container; } }
        #endregion Dictionaries
        #region Constructors
        public SPECNOTE(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        { bool ValStatus = this.p_isValid; }
        #endregion Constructors
        #region Basic Display Methods
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // When InitDisplay returns false the incoming top is returned as is, so the next
            // element is laid out where this one would have started.
            if (!this.InitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            return base.Perform(i_Top, i_Left, i_Width);
        }
        public override int PDFPerform(int i_Top, int i_Left, int i_Width)
        {
            // The PDF path repeats the screen path's pattern, with PDFInitDisplay as its own gate
            // before the base class PDFPerform.
            if (!this.PDFInitDisplay(i_Top, i_Left, i_Width)) return i_Top;
            return base.PDFPerform(i_Top, i_Left, i_Width);
        }
        #endregion Basic Display Methods
    }
}
