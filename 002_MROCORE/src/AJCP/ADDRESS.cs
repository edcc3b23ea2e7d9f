/*
 * Describes the ADDRESS element, a Container made of NLINE and ALINE lines that can appear under a
 * long list of notes, task, list-item, warning, revision and list elements. The class reads
 * nothing from its node beyond the base constructor's work. Its screen and PDF rendering each run
 * the matching initialisation check and then fall through to the AJCP_ELEMENT implementation. The
 * metadata getters are the only thing that tells this element apart from the other thin wrappers
 * in the folder.
 */
using System.Collections.Generic;
using System.Xml;
using Android.Graphics;

namespace MRO.CORE.AJCP
{
    public class ADDRESS : AJCP_ELEMENT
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
        /// Thirty-three parent names are listed. Among them are ACTION and RESULT, and ACTION's own
        /// child list names ADDRESS, so the two declarations agree.
        /// </summary>
        public override List<string> ParentElements
        {
            get
            {
                var toRet = new List<string>();
                toRet.Add("SPECNOTE");
                toRet.Add("INTNOTE");
                toRet.Add("APAPNOTE");
                toRet.Add("EAPPNOTE");
                toRet.Add("ACPANOTE");
                toRet.Add("TASKPROC");
                toRet.Add("TASKDESC");
                toRet.Add("TPREREQ");
                toRet.Add("L1ITEM");
                toRet.Add("L2ITEM");
                toRet.Add("L3ITEM");
                toRet.Add("L4ITEM");
                toRet.Add("L5ITEM");
                toRet.Add("L6ITEM");
                toRet.Add("L7ITEM");
                toRet.Add("ACTION");
                toRet.Add("RESULT");
                toRet.Add("EFFXREF");
                toRet.Add("FTNOTE");
                toRet.Add("GDESC");
                toRet.Add("WARNING");
                toRet.Add("CAUTION");
                toRet.Add("NOTE");
                toRet.Add("RSNHGLT");
                toRet.Add("RSNCNT");
                toRet.Add("DESCHGLT");
                toRet.Add("DESCCNT");
                toRet.Add("NOTES");
                toRet.Add("REVDATA");
                toRet.Add("MATLIST");
                toRet.Add("SPTLIST");
                toRet.Add("INSTSECT");
                toRet.Add("INSTCNT");
                return toRet;
            }
        }

        /// <summary>
        /// Only the two line kinds, NLINE and ALINE, are allowed as children, with no direct text.
        /// </summary>
        public override List<string> ChildsLists
        {
            get
            {
                var toRet = new List<string>();
                toRet.Add("NLINE");
                toRet.Add("ALINE");
                return toRet;
            }
        }

        /// <summary>
        /// The attribute list holds one empty entry rather than being empty.
        /// </summary>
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
        public ADDRESS(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
        {
            if (p_isValid == false) { return; }
            

        }
        #endregion

        #region Methodes AJCP_ELEMENT

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // A false return from InitDisplay leaves the layout position at i_Top. Otherwise
            // base.Perform computes the result.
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
