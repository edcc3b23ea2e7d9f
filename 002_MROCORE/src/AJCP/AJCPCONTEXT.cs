/*
 * Describes AJCPCONTEXT, a Container placed under ATTACH that groups nineteen kinds of child
 * elements. These include TASK and SUBTASK, revision and COC start/end markers, and the AJCPEFF,
 * AJCPAD and AJCPMSG children. Several of those children, such as AJCPEFF and AJCPAD, name
 * AJCPCONTEXT as their only parent. The class stores nothing itself. Its constructor sits outside
 * the region blocks but, like the rest, does only the base work, and both rendering paths guard
 * and then delegate to AJCP_ELEMENT.
 */
using System.Collections.Generic;
using System.Xml;
using Android.Graphics;

namespace MRO.CORE.AJCP
{
    public class AJCPCONTEXT : AJCP_ELEMENT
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
        /// ATTACH is the only parent accepted for this container.
        /// </summary>
        public override List<string> ParentElements
        {
            get
            {
                var toRet = new List<string>();
                toRet.Add("ATTACH");
                return toRet;
            }
        }

        /// <summary>
        /// Nineteen child names are returned. The same new-list-per-read pattern as the other
        /// getters applies, so callers can safely change their copy.
        /// </summary>
        public override List<string> ChildsLists
        {
            get
            {
                var toRet = new List<string>();
                toRet.Add("TASK");
                toRet.Add("SUBTASK");
                toRet.Add("GRAPHIC");
                toRet.Add("SHEET");
                toRet.Add("EO");
                toRet.Add("SEWC");
                toRet.Add("PGBLK");
                toRet.Add("PRCITEM1");
                toRet.Add("PRCITEM2");
                toRet.Add("PRCITEM3");
                toRet.Add("REVST");
                toRet.Add("REVEND");
                toRet.Add("COCST");
                toRet.Add("COCEND");
                toRet.Add("DOCUNIT");
                toRet.Add("HOTLINK");
                toRet.Add("AJCPEFF");
                toRet.Add("AJCPAD");
                toRet.Add("AJCPMSG");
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



        public AJCPCONTEXT(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
        {
            // Only the validity check runs after the base constructor; no child is read into a
            // field.
            if (p_isValid == false) { return; }
        }

        #region Methodes AJCP_ELEMENT
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // If InitDisplay returns false, the position is returned unchanged. Otherwise the base
            // class lays out the children and returns the position to use next.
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
