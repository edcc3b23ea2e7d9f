/*
 * Declares ATTACHMENT, the container under AJCPPRINT in the AJCPPUB layout that groups AJCPINDEX,
 * AMTOSS_REF, ATTACH and ATTACHGR children, and renders it for display. DevStatus reports Done.
 * Its constructor only passes the node and parent on to the base class.
 */
using System;
using System.Collections.Generic;

namespace MRO.CORE.AJCP
{
    public class ATTACHMENT : AJCP_ELEMENT
    {

        public override string ProcessedBy
        {
            get { return "DD"; }
        }

        public override DevStatusEnum DevStatus
        {
            get { return DevStatusEnum.Done; }
        }

        public override ItemXmlModeEnum DtdXmlMode
        {
            get { return ItemXmlModeEnum.Container; }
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

        public override List<String> ParentElements
        {
            get
            {
                List<String> ret = new List<String>();
                ret.Add("AJCPPRINT");
                return ret;
            }
        }


        /// <summary>
        /// Permitted child names, rebuilt into a new list each time the property is read.
        /// </summary>
        public override System.Collections.Generic.List<String> ChildsLists
        {
            get
            {
                System.Collections.Generic.List<String> ret = new System.Collections.Generic.List<String>();
                ret.Add("AJCPINDEX");
                ret.Add("AMTOSS_REF");
                ret.Add("ATTACH");
                ret.Add("ATTACHGR");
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

        public ATTACHMENT(System.Xml.XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
        }
        /// <summary>
        /// Only the on-screen Perform is overridden. It returns i_Top when InitDisplay fails and
        /// otherwise the position reached by base.Perform.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!this.InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            return base.Perform(i_Top, i_Left, i_Width);
        }
    }
}
