/*
 * Describes ADT as a TextOnly element with plain #PCDATA content, allowed only under CONNAME or
 * DESC. Construction adds nothing past the base constructor. Display and PDF output each check
 * their own initialisation method and then rely entirely on AJCP_ELEMENT for rendering.
 */
using System.Collections.Generic;
using System.Xml;
using Android.Graphics;

namespace MRO.CORE.AJCP
{
    public class ADT : AJCP_ELEMENT
    {

        #region DTD / XML

        public override string ProcessedBy => "";

        public override AJCPCore.DevStatusEnum DevStatus => AJCPCore.DevStatusEnum.Unknown;

        /// <summary>
        /// TextOnly matches the child list below, which contains only #PCDATA.
        /// </summary>
        public override ItemXmlModeEnum DtdXmlMode => ItemXmlModeEnum.TextOnly;

        
        public override List<string> AncestorLayouts
        {
            get
            {
                var toRet = new List<string>();
                toRet.Add("AJCPPUB");
                return toRet;
            }
        }

        /// <summary>
        /// Two parents are accepted, CONNAME and DESC, and ADT is always read under the single
        /// ancestor layout AJCPPUB.
        /// </summary>
        public override List<string> ParentElements
        {
            get
            {
                var toRet = new List<string>();
                toRet.Add("CONNAME");
                toRet.Add("DESC");
                return toRet;
            }
        }

        public override List<string> ChildsLists
        {
            get
            {
                var toRet = new List<string>();
                toRet.Add("#PCDATA");
                return toRet;
            }
        }

        public override List<string> AttributesList
        {
            get
            {
                var toRet = new List<string>();
                toRet.Add("");
                return toRet;
            }
        }


        #endregion
        #region Variables




        #endregion
        #region Constructor
        public ADT(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
        {
            if (p_isValid == false) { return; }
            

        }
        #endregion
        #region Methodes AJCP_ELEMENT

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // When InitDisplay returns false, i_Top comes back unchanged and no output is
            // produced. Otherwise the base class renders the text.
            if (InitDisplay(i_Top, i_Left, i_Width) == false) { return i_Top; }
            
            return base.Perform(i_Top, i_Left, i_Width);
        }

        public override int PDFPerform(int i_Top, int i_Left, int i_Width)
        {
            //Initialisation
            if (PDFInitDisplay(i_Top, i_Left, i_Width) == false) { return i_Top; }

            return base.PDFPerform(i_Top, i_Left, i_Width);
        }


        #endregion


    }
}
