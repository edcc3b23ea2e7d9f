/*
 * Describes AJCPFORMAT, a Container directly under AJCPPUB that holds QUALITY, SAFETY and
 * AJCPPRINT children. Its parent, AJCPPUB, is also the layout named as its ancestor. Like the
 * other element wrappers here, it stores nothing and relies on AJCP_ELEMENT for both screen and
 * PDF output once the initialisation guards pass.
 */
using System.Collections.Generic;
using System.Xml;
using Android.Graphics;

namespace MRO.CORE.AJCP
{
    public class AJCPFORMAT : AJCP_ELEMENT
    {

        #region DTD / XML

        public override string ProcessedBy => "";

        public override AJCPCore.DevStatusEnum DevStatus => AJCPCore.DevStatusEnum.Unknown;

        public override ItemXmlModeEnum DtdXmlMode => ItemXmlModeEnum.Container;
        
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
        /// AJCPPUB appears both as the only parent and as the only ancestor layout, so this element
        /// sits directly under the publication root.
        /// </summary>
        public override List<string> ParentElements
        {
            get
            {
                var toRet = new List<string>();
                toRet.Add("AJCPPUB");
                return toRet;
            }
        }

        /// <summary>
        /// Three child names are returned, all of them elements; no #PCDATA entry appears, in
        /// keeping with the Container mode.
        /// </summary>
        public override List<string> ChildsLists
        {
            get
            {
                var toRet = new List<string>();
                toRet.Add("QUALITY");
                toRet.Add("SAFETY");
                toRet.Add("AJCPPRINT");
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
        public AJCPFORMAT(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
        {
            if (p_isValid == false) { return; }
            
        }
        #endregion

        #region Methodes AJCP_ELEMENT

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // If InitDisplay returns false, i_Top is returned and nothing is drawn. Otherwise
            // base.Perform produces the result.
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
