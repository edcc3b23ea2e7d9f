/*
 * Describes AJCPEFFREV, a TextOnly leaf of plain #PCDATA that may only sit inside AJCPEFF. It is
 * also one of AJCPEFF's declared children. It keeps no fields. The constructor and both rendering
 * overrides only apply the base class and its initialisation guards.
 */
using System.Collections.Generic;
using System.Xml;
using Android.Graphics;

namespace MRO.CORE.AJCP
{
    public class AJCPEFFREV : AJCP_ELEMENT
    {

        #region DTD / XML

        public override string ProcessedBy => "";

        public override AJCPCore.DevStatusEnum DevStatus => AJCPCore.DevStatusEnum.Unknown;

        /// <summary>
        /// TextOnly matches the child list, which allows nothing but #PCDATA.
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
        /// AJCPEFF is the only allowed parent.
        /// </summary>
        public override List<string> ParentElements
        {
            get
            {
                var toRet = new List<string>();
                toRet.Add("AJCPEFF");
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
        public AJCPEFFREV(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
        {
            // After this check nothing more is read from the node.
            if (p_isValid == false) { return; }

        }
        #endregion

        #region Methodes AJCP_ELEMENT

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // When InitDisplay returns false, the incoming top is returned unchanged. Otherwise
            // base.Perform decides the result.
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
