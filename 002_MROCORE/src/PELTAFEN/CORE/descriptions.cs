using System;
using System.Collections.Generic;
using System.Xml;
#if STRUCTURE
using PELTAFEN;
#else
using System.Xml;
#endif

using MRO.CORE;
namespace PELTAFEN.CORE
{
	 /// <summary>
	 /// assumption
	 /// </summary>
	public class FOPS_assumption : FOPS_ELEMENT
	{
		public FOPS_assumption(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
		{
			if(!p_isValid)
				return;

			p_ProcessedBy = "CT";
			p_isReady = true;
			p_RefLayout	= "description";
			p_XmlMode	= "CONTAINER";

			p_ParentLayouts = new List<string>() { "description" };
			p_ParentElements = new List<string> { "descbody" };
			p_ChildsList = new List<string> { "para" };
		}

		#region Methods

		/// <summary>
		/// Draws the child elements with the given style.
		/// </summary>
		/// <param name="i_Top">Top.</param>
		/// <param name="i_Left">Left.</param>
		/// <param name="i_Width">Width.</param>
		/// <param name="i_Style"> </param>
		public override Int32 Perform(Int32 i_Top, Int32 i_Left, Int32 i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width))
				return i_Top;

			foreach (XmlNode thisNode in p_SourceNode.ChildNodes)
			{
				p_Top = GetElementFromNode(thisNode).Perform(p_Top, p_Left, p_Width, i_Style);
			}

			return p_Top;
		}

		#endregion // methods
	}

	/// <summary>
	 /// descbody
	/// </summary>
	public class FOPS_descbody : FOPS_ELEMENT
	{
		public FOPS_descbody(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
		{
			if(!p_isValid)
				return;

			p_ProcessedBy = "CT";
			p_isReady = true;
			p_RefLayout	= "description";
			p_XmlMode	= "CONTAINER";

			p_ParentLayouts = new List<string>() { "description" };
			p_ParentElements = new List<string>() { "descitem", "description" };
			p_ChildsList = new List<string>() { "table", "para", "note", "graphref", "equal", "unlist", "caution", "warning", "desc_cond", "assumption", "whatif", "ex_desc_cond", "example", "numlist" };
		}

		#region Methods
		public override Int32 Perform(Int32 i_Top, Int32 i_Left, Int32 i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width))
				return i_Top;

			foreach (XmlNode thisNode in p_SourceNode.ChildNodes)
			{
				FOPS_ELEMENT test = GetElementFromNode(thisNode);
				p_Top = test.Perform(p_Top, p_Left, p_Width);
			}
			return p_Top + FOPS_StylesManager.SpaceAfter;
		}

		#endregion // methods
	}

	/// <summary>
	 /// descitem
	/// descitem element are normally used to describe the content of another descitem element. The
	/// level is relative to the parent element, starting at default level 1 if the level is not provided in the outline.
	/// The level attribute is to be used as follows:
	/// level	 Purpose
	/// 0	 Use only to restart the levels at level 1. The Ex-Ref DU text is to be included under this level.
	/// 1	 Use to describe the content of an element (exac, ex-ref, abstract etc.).
	/// 2-9	 Use to describe the content of other <descitem> elements
	/// Example
	/// parent	 Level	 Meaning
	/// requirement	 omitted	 The <descitem> element is used to reference a document that describes part or aspect of a requirement, such as a design DU, test plan, test procedures etc.
	/// Does not apply	 0	 The <descitem> element is used after <exac>s at level 1 to restart the levels and to include the Ex-ref DU.
	/// all	 1	 The <descitem> element is used to describe a level 1 to that element.
	/// <descitem>	 2, 3, etc.	 The <descitem> element is used to describe a level sub-level to a level parent <descitem>.
	/// </summary>
	public class FOPS_descitem : FOPS_ELEMENT
	{
		public FOPS_descitem(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
		{
			if(!p_isValid)
				return;

			p_ProcessedBy = "CT";
			p_isReady = true;
			p_RefLayout	= "description";
			p_XmlMode	= "CONTAINER";

			p_ParentLayouts = new List<string>() { "description" };
			p_ParentElements = new List<string>() { "description", "descitem" };
			p_ChildsList = new List<string>() { "title", "descbody", "descitem" };
		}

		#region Methods
		public Int32 Perform(Int32 i_Top, Int32 i_Left, Int32 i_Width, Int32 i_Level)
		{
			if(i_Level != -1)
				p_Level = i_Level+1;

			return Perform(i_Top, i_Left, i_Width);
		}

		/// <summary>
		/// Draws the current element in the recordset.
		/// </summary>
		/// <param name="i_Top">Top.</param>
		/// <param name="i_Left">Left.</param>
		/// <param name="i_Width">Width.</param>
		/// <param name="i_Style"> </param>
		public override Int32 Perform(Int32 i_Top, Int32 i_Left, Int32 i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width))
				return i_Top;

			if(p_Level <= 0)
				p_Level = 1;
			
			int LeftIndent = (p_Level-1) * p_DUContext.Indent;
			if(LeftIndent != 0)
			{
				p_Left = LeftIndent ;
				p_Width -= p_DUContext.Indent;
			}

			p_Top += FOPS_StylesManager.SpaceBefore;

			foreach(XmlNode thisNode in p_SourceNode.ChildNodes)
			{
				switch(thisNode.Name)
				{
					case "title":
						p_Top = new FOPS_title(thisNode, p_DUContext).Perform(p_Top, p_Left, p_Width, p_Level, FOPS_StyleEnum.Default);
						break;
					case "descbody":
						p_Top = new FOPS_descbody(thisNode, p_DUContext).Perform(p_Top, p_Left, p_Width);
						break;
					case "descitem":
						p_Top = new FOPS_descitem(thisNode, p_DUContext).Perform(p_Top, p_Left, p_Width, p_Level);
						break;
				}
			}

			return p_Top + FOPS_StylesManager.SpaceAfter;
		}
		#endregion // methods

	}

	public class FOPS_description : FOPS_ELEMENT
	{
		public FOPS_description(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
		{
			if(!p_isValid)
				return;

			p_ProcessedBy = "CT";
			p_isReady = true;
			p_RefLayout	= "description";
			p_XmlMode	= "CONTAINER";

			p_ParentLayouts = new List<string>() { "description"  };
			p_ParentElements = new List<string> { "description" };
			p_ChildsList = new List<string>() { "title", "descitem", "descbody", "reason" };
		}

		#region Methods
		public override Int32 Perform(Int32 i_Top, Int32 i_Left, Int32 i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width))
				return i_Top;

			XmlNode reason = p_SourceNode.SelectSingleNode("reason");
			if(reason != null)
			{
				p_Text = "Reason for change:";
				int start = p_Top;
				p_Top = Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.TDUreason, p_Text, p_Top, p_Left, p_Width, 0).Bottom;
				p_Top = new FOPS_reason(reason, p_DUContext).Perform(p_Top, (p_Left + p_DUContext.Indent/2), (p_Width - p_DUContext.Indent/2), FOPS_StyleEnum.TDUreason);
				Recordsets.RecordsetText.FOPS_AddRevMark((start - 2), p_Top - start  - 2, "RC", 0);
			}

			p_Top = new FOPS_title(p_SourceNode.SelectSingleNode("title"), p_DUContext).Perform(p_Top, p_Left, p_Width);
			p_Top +=FOPS_StylesManager.SpaceAfter;

			foreach (XmlNode thisNode in p_SourceNode.ChildNodes)
			{
				switch (thisNode.Name)
				{
					case "descbody":
						p_Top = new FOPS_descbody(thisNode, p_DUContext).Perform(p_Top, p_Left, p_Width);
						break;
					case "descitem":
						p_Top = new FOPS_descitem(thisNode, p_DUContext).Perform(p_Top, p_Left, p_Width, p_Level);
						break;
				}
			}

			return p_Top;
		}

		#endregion // methods
	}

	 /// <summary>
	 /// desctext
	/// </summary>
	public class FOPS_desctext : FOPS_ELEMENT
	{
		public FOPS_desctext(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
		{
			if(!p_isValid)
				return;

			p_RefLayout	= "description";
			p_XmlMode	= "CONTAINER";

			p_ParentLayouts = new List<string>() { "description" };
			p_ParentElements = new List<string> { "gdesc" };
			p_ChildsList = new List<string> { "paradesc" };
		}

		#region Methods
		public override Int32 Perform(Int32 i_Top, Int32 i_Left, Int32 i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width))
				return i_Top;

			foreach(XmlNode thisNode in p_SourceNode.ChildNodes)
			{
				FOPS_ELEMENT test = GetElementFromNode(thisNode);
				p_Top = test.Perform(p_Top, p_Left, p_Width);
			}

			return p_Top;
		}

		#endregion // methods
	}

	/// <summary>
	 /// ein
	/// </summary>
	public class FOPS_ein : FOPS_ELEMENT
	{
		public FOPS_ein(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
		{
			if(!p_isValid)
				return;

			p_ProcessedBy = "CT";
			p_isReady = true;
			p_RefLayout		= "description";
			p_XmlMode		= "STRING";

			p_ParentLayouts = new List<string> { "description" };
			p_ParentElements = new List<string> { "title" };
			p_ChildsList = new List<string> { "#TEXT" };


			p_Text = "";
			// go through the childs and get their text
			foreach (XmlNode thisNode in p_SourceNode.ChildNodes)
			{
				string thisName = thisNode.Name;
				if(thisName == "#whitespace" || thisName == "#text")
				{
					this.p_Text	+= GetInnerText(thisNode);
				}
				else
				{
					this.p_Text	+= GetElementFromNode(thisNode).Text;
				}
			}
		}

		#region Methods
		/// <summary>
		/// Draws the current element in the recordset.
		/// </summary>
		/// <param name="i_Top">Top.</param>
		/// <param name="i_Left">Left.</param>
		/// <param name="i_Width">Width.</param>
		/// <param name="i_Style"> </param>
		public override Int32 Perform(Int32 i_Top, Int32 i_Left, Int32 i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width))
				return i_Top;

			return base.Perform(i_Top, i_Left, i_Width, i_Style);
		}
		#endregion // methods

	}

	/// <summary>
	 /// equation_image
	/// </summary>
	public class FOPS_equation_image : FOPS_ELEMENT
	{
		public FOPS_equation_image(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
		{
			p_ProcessedBy = "DD";
			DisplayMode = FOPS_ElementDisplayModes.NONE;
			p_isReady = true;
			if(!p_isValid)
				return;
			p_RefLayout	= "description";
			p_XmlMode	= "CONTAINER";

			p_ParentLayouts = new List<string> { "description" };
			p_ParentElements = new List<string>() { "inline_equation" };
			p_ChildsList = new List<string>() { "fileref" };
		}

		#region Methods
		public override Int32 Perform(Int32 i_Top, Int32 i_Left, Int32 i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			return i_Top;
		}

		#endregion // methods

	}

	/// <summary>
	 /// example
	/// </summary>
	public class FOPS_example : FOPS_ELEMENT
	{
		public FOPS_example(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
		{
			p_ProcessedBy = "CT";
			p_isReady = true;

			DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;

			if(!p_isValid)
				return;

			p_RefLayout	= "description";
			p_XmlMode	= "CONTAINER";

			p_ParentLayouts = new List<string> { "description" };
			p_ParentElements = new List<string>() { "descbody" };
			p_ChildsList = new List<string>() { "unlist" };
		}

		#region Methods
		public override Int32 Perform(Int32 i_Top, Int32 i_Left, Int32 i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if (!InitDisplay(i_Top, i_Left, i_Width))
				return i_Top;

			int top = p_Top, left = p_Left;
			var columns = new List<int>() {
				p_Width / 6,
				p_Width / 6 * 5,
			};
			var table = new FOPS_SimpleTable(top, left, columns);

			List<object> row_data = new List<object> { "EXAMPLE" };
			foreach (XmlNode child_node in p_SourceNode.ChildNodes)
				row_data.Add(child_node);

			table.AddRow(FOPS_StyleEnum.Cell_Standard, row_data);
			p_Top = table.Perform(p_DUContext);
			return p_Top + FOPS_StylesManager.SpaceAfter;
		}

		#endregion // methods
	}
}
