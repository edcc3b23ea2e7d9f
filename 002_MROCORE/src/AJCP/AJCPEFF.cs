/*
 * Describes AJCPEFF as a ComplexText element whose content mixes #PCDATA with AJCPEFFREV and SPAN
 * children. It may only appear under AJCPCONTEXT. No state is held in the class. Screen and PDF
 * rendering each check their initialisation method and otherwise leave all work to AJCP_ELEMENT.
 */
using System.Collections.Generic;
using System.Xml;
using Android.Graphics;

namespace MRO.CORE.AJCP
{
    public class AJCPEFF : AJCP_ELEMENT
    {

        #region DTD / XML

        public override string ProcessedBy => "";

        public override AJCPCore.DevStatusEnum DevStatus => AJCPCore.DevStatusEnum.Unknown;

        /// <summary>
        /// ComplexText pairs with a child list that allows both text and elements, unlike the
        /// TextOnly leaves that allow #PCDATA alone.
        /// </summary>
        public override ItemXmlModeEnum DtdXmlMode => ItemXmlModeEnum.ComplexText;
        
        public override List<string> AncestorLayouts
        {
            get
            {
                var toRet = new List<string>();
                toRet.Add("AJCPPUB");
                return toRet;
            }
        }

        public override List<string> ParentElements
        {
            get
            {
                var toRet = new List<string>();
                toRet.Add("AJCPCONTEXT");
                return toRet;
            }
        }

        /// <summary>
        /// AJCPEFFREV, one of the three allowed children, names AJCPEFF as its only parent.
        /// </summary>
        public override List<string> ChildsLists
        {
            get
            {
                var toRet = new List<string>();
                toRet.Add("#PCDATA");
                toRet.Add("AJCPEFFREV");
                toRet.Add("SPAN");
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
        public AJCPEFF(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
        {
            if (p_isValid == false) { return; }
            
        }
        #endregion

        #region Methodes AJCP_ELEMENT

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // A false InitDisplay returns i_Top as it came in. Otherwise base.Perform gives the
            // result.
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
