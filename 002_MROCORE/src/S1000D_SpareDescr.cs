/*
 * Reads a spare description node's short name, name and catalog sequence number reference into
 * three strings for display. When the node is not applicable in the current context, the
 * constructor stops before reading, so all three keep their initial empty values.
 */
using System.Xml;

namespace MRO.CORE
{
	//***************************************************************
	///  CLASS: S1000D_SpareDescr
	/// Represents a Spare Descr element
	///==============================================================
	/// HISTORY: 24 Nov 2010 : Creation
	///==============================================================
	public class S1000D_SpareDescr : S1000D_ELEMENT
	{
		// Internal Members
		private string m_ShortName = "";
		private string m_Name = "";
		private string m_CSNRef = "";

		//**************************************************************
		// Public Members
		//**************************************************************
		#region Public Members
		public string ShortName
		{
			get
			{
				return m_ShortName;
			}
		}
		public string Name
		{
			get
			{
				return m_Name;
			}
		}
		public string CSNRef
		{
			get
			{
				return m_CSNRef;
			}
		}
		#endregion
		
		//**************************************************************
		// Constructor
		//**************************************************************
		public S1000D_SpareDescr(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability) : base(i_Node, i_DMContext, i_ParentApplicability)
		{
			// Skipping the reads here means an inapplicable spare exposes only its initial field
			// values.
			if (p_IsApplicableOnCurrentContext == false)
			{
				return;
			}
			// Fields
			m_ShortName = new S1000D_ShortName(p_SourceNode.SelectSingleNode("shortName")).Text;
			m_Name = new S1000D_Name(p_SourceNode.SelectSingleNode("name")).Text;
			// The reference is resolved with the document context and two empty strings; only its
			// resulting Text is kept.
			m_CSNRef = new S1000D_CatalogSeqNumberRef(p_SourceNode.SelectSingleNode("catalogSeqNumberRef"), p_DMContext, "", "").Text;
		}
	}
}
