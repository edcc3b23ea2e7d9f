using System.Xml;
using System.Collections.Generic;

namespace MRO.CORE.AJCP
{
    /// <summary>
    /// Table body inside TGROUP, holding ROW children. There is no Perform override here; its rows
    /// are drawn by the ancestor table, as ProcessedByParent states.
    /// </summary>
    public class TBODY : AJCP_ELEMENT
    {
	    #region "Dialog Definition"

        /// <returns>The description of the amto-processing-unit process designed to treat this element.</returns>
        public override string ProcessedBy { get { return "DD"; } }

	    /// <returns>The current development status of the code used by the amto-processing-unit for this element.</returns>
	    public override DevStatusEnum DevStatus { get { return DevStatusEnum.Done; } }

        /// <returns>The xml-content-specification used for this element.</returns>
        public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.ProcessedByParent; } }

	    public override List<string> AncestorLayouts { get { List<string> ret = new List<string>(); ret.Add("AJCPPUB"); return ret; } }
	    public override List<string> ParentElements { get { List<string> ret = new List<string>(); ret.Add("TGROUP"); return ret; } }
        public override List<string> ChildsLists { get { List<string> ret = new List<string>(); ret.Add("ROW"); return ret; } }
        public override List<string> AttributesList { get { List<string> ret = new List<string>(); ret.Add(""); return ret; } }
        #endregion

        public TBODY(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
        {
	        //This element is processed by its ancestor's table.
        }

    }
}
