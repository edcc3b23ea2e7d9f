/*
 * Lays out an AUTHSTAMPLIST node as one table: a styled header row, then whatever each AUTHSTAMP
 * child adds, with the table itself rendered last. Each child receives the shared SimpleTable
 * through TableMandatory. Only the table's own Perform decides where the next element starts.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using Android.App;
namespace MRO.CORE.AJCP
{
	public class AUTHSTAMPLIST: AJCP_ELEMENT
	{  
		public override string ProcessedBy { get { return "RL"; } }
		public override DevStatusEnum DevStatus { get { return DevStatusEnum.Done; } }
		public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.Container; } }
		public override List<string> AncestorLayouts
		{
			get
			{
				List<string> S = new List<string>();
				S.Add("AJCPPUB");
				return S;
			}
		}
		public override List<string> ParentElements
		{
			get
			{
				List<string> S = new List<string>();
				S.Add("EO");
				S.Add("SEWC");
				return S;
			}
		}
		public override List<string> ChildsLists
		{
			get
			{
				List<string> S = new List<string>();
				S.Add("AUTHSTAMP");
				return S;
			}
		}
		/// <summary>
		/// Holds one empty string rather than no entries, so its Count is 1.
		/// </summary>
		public override List<string> AttributesList
		{
			get
			{
				List<string> S = new List<string>();
				S.Add("");
				return S;
			}
		}

		public AUTHSTAMPLIST (XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement){}

		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            List<string> AH = new List<string>();
            List<double> RT = new List<double>();
            // The four column sizes sum to 100 and are given in the same order as the four headers
            // added below.
            RT.Add(14);
            RT.Add(14);
            RT.Add(14);
            RT.Add(58);

            // Create table
            SimpleTable AUTHSTAMPLIST = new SimpleTable(p_Top, p_Left, p_Width, RT);

            // Add column headers
            AH.Add("Authority");
            AH.Add("AD Numbers");
            AH.Add("Effective date");
            AH.Add("Amendment");
            AUTHSTAMPLIST.AddRow(StyleEnum.MandatoryTable, AH);
            // SelectNodes matches only direct AUTHSTAMP children, in document order; with none,
            // the table holds just the header row. Each child's own return value is dropped.
            foreach (XmlNode _AUTHSTAMP_XmlNode in p_SourceNode.SelectNodes("AUTHSTAMP"))
                (new AUTHSTAMP(_AUTHSTAMP_XmlNode, this) { TableMandatory = AUTHSTAMPLIST }).Perform(p_Top, p_Left, p_Width);
			
            // The table is rendered only after every child has been handed it, and its result plus
            // SpaceAfter becomes the next top.
            return AUTHSTAMPLIST.Perform(DUContext) + StylesManager.SpaceAfter;
		}
	}
}
