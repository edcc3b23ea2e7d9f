/*
 * Describes the ARI element of the AJCPPUB layout as a text-only leaf that holds only character
 * data, and renders it. The overridden properties publish its schema rules: the single ancestor
 * layout, the item, paragraph and reference elements it may sit under, and its content. Perform
 * and PDFPerform share one pattern. Each runs its own initialisation step and returns the incoming
 * top unchanged if that step returns false. Otherwise it leaves the layout to the base class.
 */
using System;
using System.Collections.Generic;

namespace MRO.CORE.AJCP
{
    public class ARI : AJCP_ELEMENT
    {
        public override string ProcessedBy
        {
            get { return ""; }
        }

        public override DevStatusEnum DevStatus
        {
            get { return DevStatusEnum.Unknown; }
        }

        public override ItemXmlModeEnum DtdXmlMode
        {
            get { return ItemXmlModeEnum.TextOnly; }
        }

        public override List<String> AncestorLayouts
        {
            get
            {
                List<String> ret = new List<String>();
                ret.Add("AJCPPUB");
                return ret;
            }
        }
        /// <summary>
        /// Each read builds a fresh list, so a caller may change the returned list without
        /// affecting later reads. All four numbered levels of each item family are accepted as
        /// parents.
        /// </summary>
        public override List<String> ParentElements
        {
            get
            {
                List<String> ret = new List<String>();
                ret.Add("I1ITEM");
                ret.Add("I2ITEM");
                ret.Add("I3ITEM");
                ret.Add("I4ITEM");
                ret.Add("R1ITEM");
                ret.Add("R2ITEM");
                ret.Add("R3ITEM");
                ret.Add("R4ITEM");
                ret.Add("OP1ITEM");
                ret.Add("OP2ITEM");
                ret.Add("OP3ITEM");
                ret.Add("OP4ITEM");
                ret.Add("PRO1ITEM");
                ret.Add("PRO2ITEM");
                ret.Add("PRO3ITEM");
                ret.Add("PRO4ITEM");
                ret.Add("REM1ITEM");
                ret.Add("REM2ITEM");
                ret.Add("REM3ITEM");
                ret.Add("REM4ITEM");
                ret.Add("REF1ITEM");
                ret.Add("REF2ITEM");
                ret.Add("REF3ITEM");
                ret.Add("REF4ITEM");
                ret.Add("PARA"); 
                ret.Add("REFEXT"); 
                ret.Add("REFINT");
                return ret;
            }
        }

        /// <summary>
        /// #PCDATA is the DTD keyword for parsed character data, so no child elements are listed.
        /// </summary>
        public override System.Collections.Generic.List<String> ChildsLists
        {
            get
            {
                System.Collections.Generic.List<String> ret = new System.Collections.Generic.List<String>();
                ret.Add("#PCDATA");
                return ret;
            }
        }

        public override List<String> AttributesList
        {
            get
            {
                List<String> ret = new List<String>();
                ret.Add("");
                return ret;
            }
        }

        public ARI(System.Xml.XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
            if (p_isValid)
            {

            }
        }
        /// <summary>
        /// Returns the vertical position below the element. When InitDisplay returns false nothing
        /// is laid out and i_Top comes back as is.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!this.InitDisplay(i_Top, i_Left, i_Width))
            return i_Top;

            return base.Perform(i_Top, i_Left, i_Width);
        }
        /// <summary>
        /// Mirrors Perform for PDF output, gated by PDFInitDisplay instead of InitDisplay.
        /// </summary>
        public override int PDFPerform(int i_Top, int i_Left, int i_Width)
        {
            if (!this.PDFInitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            return base.PDFPerform(i_Top, i_Left, i_Width);
        }
    }
}
