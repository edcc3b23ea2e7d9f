/*
 * Describes the ACTION element. It allows ART as its only parent and accepts block content:
 * paragraphs, TABDAT and TABLE, the list kinds, WARNING, CAUTION and NOTE, GRAPHIC, ADDRESS and
 * RESULT. The class keeps no state of its own. Both rendering paths only run their initialisation
 * check and then delegate to AJCP_ELEMENT, which therefore decides all layout.
 */
using System.Collections.Generic;
using System.Xml;
using Android.Graphics;

namespace MRO.CORE.AJCP
{
    public class ACTION : AJCP_ELEMENT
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

        public override List<string> ParentElements
        {
            get
            {
                var toRet = new List<string>();
                toRet.Add("ART");
                return toRet;
            }
        }

        /// <summary>
        /// Twelve child element names are returned. ADDRESS is among them, and ADDRESS in turn
        /// lists ACTION among its allowed parents.
        /// </summary>
        public override List<string> ChildsLists
        {
            get
            {
                var toRet = new List<string>();
                toRet.Add("PARA");
                toRet.Add("TABDAT");
                toRet.Add("TABLE");
                toRet.Add("UNLIST");
                toRet.Add("NUMLIST");
                toRet.Add("WARNING");
                toRet.Add("CAUTION");
                toRet.Add("NOTE");
                toRet.Add("LIST1");
                toRet.Add("GRAPHIC");
                toRet.Add("ADDRESS");
                toRet.Add("RESULT");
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
        public ACTION(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
        {
            // No child nodes or attributes are read here, so construction does only what the base
            // constructor does.
            if (p_isValid == false) { return; }
            
        }
        #endregion

        #region Methodes AJCP_ELEMENT

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // If InitDisplay returns false, the incoming top is returned so nothing takes vertical
            // space. Otherwise the result of base.Perform is passed straight back.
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
