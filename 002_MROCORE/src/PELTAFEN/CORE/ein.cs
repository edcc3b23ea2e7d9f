using System.Xml;
using System.Collections.Generic;
#if STRUCTURE
using PELTAFEN;
#else
#endif

using MRO.CORE;
namespace PELTAFEN.CORE {
	public class FOPS_cdlitem : FOPS_ELEMENT {
		public FOPS_cdlitem (XmlNode i_Node, FOPS_DU i_DUContext) : base (i_Node, i_DUContext)
		{
			if (!p_isValid)
				return;
			p_ProcessedBy = "CR";

			p_RefLayout	= "cdlitem";
			p_XmlMode	= "CONTAINER";

			p_ParentLayouts = new List<string>{"cdlitem"};
			p_ParentElements = new List<string>{ "cdlitem" };
			p_ChildsList = new List<string>{ "title", "cdlitembody", "complementary_info" };
		
		}

		#region Methods
		public override int Perform (int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if (!InitDisplay (i_Top, i_Left, i_Width))
				return i_Top;
			p_Top = new FOPS_title (p_SourceNode.SelectSingleNode ("title"), p_DUContext).Perform (p_Top, p_Left, p_Width);

			// note
			XmlNode tempNode;
			tempNode = p_SourceNode.SelectSingleNode ("./note");
			if (tempNode != null)
				p_Top = new FOPS_note (tempNode, p_DUContext).Perform (p_Top, p_Left, p_Width);

			// cdlitembody
			tempNode = p_SourceNode.SelectSingleNode ("./cdlitembody");
			if (tempNode != null)
				p_Top = new FOPS_cdlitembody (tempNode, p_DUContext).Perform (p_Top, p_Left, p_Width);

			// complementary_info
			tempNode = p_SourceNode.SelectSingleNode ("./complementary-info");
			if (tempNode != null)
				p_Top = new FOPS_complementary_info (tempNode, p_DUContext).Perform (p_Top, p_Left, p_Width);

			return p_Top;
		}
		#endregion // methods

	}

	public class FOPS_cdlitembody : FOPS_ELEMENT {
		public FOPS_cdlitembody (XmlNode i_Node, FOPS_DU i_DUContext) : base (i_Node, i_DUContext)
		{
			if (!p_isValid)
				return;
			p_ProcessedBy = "CR";

			p_RefLayout	= "cdlitem";
			p_XmlMode	= "CONTAINER";

			p_ParentLayouts = new List<string>{ "cdlitem" };
			p_ParentElements = new List<string>{ "cdlitem" };
			p_ChildsList = new List<string>{ "dispcond" };
		}

		#region Methods
		public override int Perform (int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if (!InitDisplay (i_Top, i_Left, i_Width))
				return i_Top;

			bool firstChild = true;
			int count = 0;
			XmlNodeList conditions = p_SourceNode.SelectNodes (".//dispcond");
			foreach (XmlNode thisNode in conditions) {
				if (!firstChild)
					p_Top = Recordsets.RecordsetText.FOPS_AddRow (FOPS_StyleEnum.Default, "- or -", p_Top, p_Left, p_Width, 0).Bottom + FOPS_StylesManager.SpaceAfter;

				count++;
				string bullet = conditions.Count != 1 ? FOPS_Bullet.GetBulletForLevel (9, count) : "";
				FOPS_dispcond condition = new FOPS_dispcond (thisNode, p_DUContext);
				condition.FirstChild = firstChild;
				condition.Bullet = bullet;
				p_Top = condition.Perform (p_Top, p_Left, p_Width);
				firstChild = false;
			}

			return p_Top;
		}
		#endregion // methods

	}

	public class FOPS_complementary_info : FOPS_ELEMENT {
		public FOPS_complementary_info (XmlNode i_Node, FOPS_DU i_DUContext) : base (i_Node, i_DUContext)
		{
			if (!p_isValid)
				return;
			p_ProcessedBy = "CR";

			p_RefLayout	= "cdlitem";
			p_XmlMode	= "CONTAINER";

			p_ParentLayouts = new List<string>{ "cdlitem" };
			p_ParentElements = new List<string>{ "cdlitem" };
			p_ChildsList = new List<string>{ "duref" };
		}

		#region Methods
		public override int Perform (int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if (!InitDisplay (i_Top, i_Left, i_Width))
				return i_Top;

			XmlNode tempNode = p_SourceNode.SelectSingleNode ("./duref");
			string text = "";
			if (tempNode != null) {
				p_Top += FOPS_StylesManager.SpaceAfter;
				text = new FOPS_duref (tempNode, p_DUContext).Text;
				p_Top = Recordsets.RecordsetText.FOPS_AddRow (FOPS_StyleEnum.Default, text, p_Top, p_Left, p_Width, 0).Bottom;
			}

			return p_Top;
		}
		#endregion // methods

	}

	public class FOPS_displimit : FOPS_ELEMENT {
		public FOPS_displimit (XmlNode i_Node, FOPS_DU i_DUContext) : base (i_Node, i_DUContext)
		{
			if (!p_isValid)
				return;
			p_ProcessedBy = "CR";

			p_RefLayout	= "cdlitem";
			p_XmlMode	= "CONTAINER";

			p_ParentLayouts = new List<string>{ "cdlitem" };
			p_ParentElements = new List<string>{ "requirementblock" };
			p_ChildsList = new List<string>{ "limit" };
		}

		#region Methods
		public override int Perform (int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if (!InitDisplay (i_Top, i_Left, i_Width))
				return i_Top;

			string header = "\u25AA Limitations:";
			p_Top += FOPS_StylesManager.SpaceAfter;
			p_Top = Recordsets.RecordsetText.FOPS_AddRow (FOPS_StyleEnum.Underlined, header, p_Top, p_Left, p_Width, 0).Bottom;

			foreach (XmlNode thisNode in p_SourceNode.ChildNodes) {
				p_Top = GetElementFromNode (thisNode).Perform (p_Top, p_Left, p_Width, FOPS_StyleEnum.Italic);
				p_Top += FOPS_StylesManager.SpaceAfter;
			}

			return p_Top;
		}
		#endregion // methods

	}

	public class FOPS_dispperfo : FOPS_ELEMENT {
		public FOPS_dispperfo (XmlNode i_Node, FOPS_DU i_DUContext) : base (i_Node, i_DUContext)
		{
			if (!p_isValid)
				return;
			p_ProcessedBy = "CR";

			p_RefLayout	= "cdlitem";
			p_XmlMode	= "CONTAINER";

			p_ParentLayouts = new List<string>{ "cdlitem" };
			p_ParentElements = new List<string>{ "requirementblock" };
			p_ChildsList = new List<string>{ "perfo" };
		}

		#region Methods
		public override int Perform (int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if (!InitDisplay (i_Top, i_Left, i_Width))
				return i_Top;

			string header = "\u25AA Performance:";
			p_Top += FOPS_StylesManager.SpaceAfter;
			p_Top = Recordsets.RecordsetText.FOPS_AddRow (FOPS_StyleEnum.Underlined, header, p_Top, p_Left, p_Width, 0).Bottom;
			p_Top += FOPS_StylesManager.SpaceAfter;

			foreach (XmlNode thisNode in p_SourceNode.ChildNodes) {
				p_Top = GetElementFromNode (thisNode).Perform (p_Top, p_Left, p_Width, FOPS_StyleEnum.Italic);
				p_Top += FOPS_StylesManager.SpaceAfter;
			}

			return p_Top;
		}
		#endregion // methods

	}

	public class FOPS_dispproc : FOPS_ELEMENT {
		public FOPS_dispproc (XmlNode i_Node, FOPS_DU i_DUContext) : base (i_Node, i_DUContext)
		{
			if (!p_isValid)
				return;
			p_ProcessedBy = "CR";

			p_RefLayout	= "cdlitem";
			p_XmlMode	= "CONTAINER";

			p_ParentLayouts = new List<string>{ "cdlitem" };
			p_ParentElements = new List<string>{ "requirementblock" };
			p_ChildsList = new List<string>{ "condition" };
		}

		#region Methods
		public override int Perform (int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if (!InitDisplay (i_Top, i_Left, i_Width))
				return i_Top;

			string header = "\u25AA Procedures:";
			p_Top += FOPS_StylesManager.SpaceAfter;
			p_Top = Recordsets.RecordsetText.FOPS_AddRow (FOPS_StyleEnum.Underlined, header, p_Top, p_Left, p_Width, 0).Bottom;

			foreach (XmlNode thisNode in p_SourceNode.ChildNodes) {
				p_Top = GetElementFromNode (thisNode).Perform (p_Top, p_Left, p_Width, FOPS_StyleEnum.Italic);
				p_Top += FOPS_StylesManager.SpaceAfter;
			}

			return p_Top;
		}
		#endregion // methods

	}

	public class FOPS_perfo : FOPS_ELEMENT {
		public FOPS_perfo (XmlNode i_Node, FOPS_DU i_DUContext) : base (i_Node, i_DUContext)
		{
			if (!p_isValid)
				return;

			p_RefLayout	= "cdlitem";
			p_XmlMode	= "CONTAINER";

			p_ParentLayouts = new List<string>{ "cdlitem" };
			p_ParentElements = new List<string>{ "dispperfo" };
			p_ChildsList = new List<string>{ "unlist" };
		}

		#region Methods
		public override int Perform (int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			if (!InitDisplay (i_Top, i_Left, i_Width))
				return i_Top;

			return base.Perform (i_Top, i_Left, i_Width, i_Style);
		}
		#endregion // methods

	}
}
