/*
 * Lays out a CAUTION node as a "CAUTION:" label on the left with the node's child elements stacked
 * to its right, each child starting where the previous one ended. Validity is settled in the
 * constructor, which rejects a CAUTION nested inside a WARNING, CAUTION or NOTE. The PDF path does
 * not draw this label itself and defers to the base.
 */
using System.Collections.Generic;
using System.Xml;
using Android.App;
using Android.Content;
using Android.OS;

namespace MRO.CORE.AJCP
{
    // Class representing the element: Caution Box
    public class CAUTION : AJCP_ELEMENT
    {
        public override string ProcessedBy { get { return "Tvance"; } }
		public override DevStatusEnum DevStatus { get { return DevStatusEnum.InProgress; } }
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
				S.Add("SPECNOTE");
				S.Add("INTNOTE");
				S.Add("APAPNOTE");
				S.Add("EAPPNOTE");
				S.Add("ACPANOTE");
				S.Add("TASKPROC");
				S.Add("TASKDESC");
				S.Add("PRCITEM");
				S.Add("TASK");
				S.Add("TPREREQ");
				S.Add("TOPIC");
				S.Add("SUBTASK");
				S.Add("INSP1");
				S.Add("INSP2");
				S.Add("INSP3");
				S.Add("INSP4");
				S.Add("CLEAN1");
				S.Add("CLEAN2");
				S.Add("CLEAN3");
				S.Add("CLEAN4");
				S.Add("REPAIR1");
				S.Add("REPAIR2");
				S.Add("REPAIR3");
				S.Add("REPAIR4");
				S.Add("REWORK1");
				S.Add("REWORK2");
				S.Add("REWORK3");
				S.Add("REWORK4");
				S.Add("REP1ITEM");
				S.Add("REP2ITEM");
				S.Add("REP3ITEM");
				S.Add("REP4ITEM");
				S.Add("SUP1ITEM");
				S.Add("SUP2ITEM");
				S.Add("SUP3ITEM");
				S.Add("SUP4ITEM");
				S.Add("LIST1");
				S.Add("LIST2");
				S.Add("LIST3");
				S.Add("LIST4");
				S.Add("L1ITEM");
				S.Add("L2ITEM");
				S.Add("L3ITEM");
				S.Add("L4ITEM");
				S.Add("L5ITEM");
				S.Add("L6ITEM");
				S.Add("L7ITEM");
				S.Add("ART");
				S.Add("ACTION");
				S.Add("RESULT");
				S.Add("EFFXREF");
				S.Add("ENTRY");
				S.Add("FTNOTE");
				S.Add("GDESC");
				S.Add("UNLITEM");
				S.Add("WARNING");
				S.Add("CAUTION");
				S.Add("NOTE");
				S.Add("RSNHGLT");
				S.Add("RSNCNT");
				S.Add("DESCHGLT");
				S.Add("DESCCNT");
				S.Add("NOTES");
				S.Add("REVDATA");
				S.Add("MATLIST");
				S.Add("SPTLIST");
				S.Add("INSTSECT");
				S.Add("APPEND");
				S.Add("INSTCNT");
				return S;
			}
		}
		public override List<string> ChildsLists
		{
			get
			{
				List<string> S = new List<string>();
				S.Add("EFFECT");
				S.Add("PARA");
				S.Add("TABDAT");
				S.Add("TABLE");
				S.Add("UNLIST");
				S.Add("NUMLIST");
				S.Add("WARNING");
				S.Add("CAUTION");
				S.Add("NOTE");
				S.Add("LIST1");
				S.Add("GRAPHIC");
				S.Add("ADDRESS");
				return S;
			}
		}
		public override List<string> AttributesList
		{
			get
			{
				List<string> S = new List<string>();
				S.Add("");
				return S;
			}
		}

		public CAUTION(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
		{
			if (!p_isValid)
				return;

            // The ancestor:: axis checks every enclosing element, not just the direct parent, so a
            // CAUTION anywhere below a WARNING, CAUTION or NOTE is marked invalid.
            if (p_SourceNode.SelectSingleNode("ancestor::WARNING") != null || p_SourceNode.SelectSingleNode("ancestor::CAUTION") != null || p_SourceNode.SelectSingleNode("ancestor::NOTE") != null)
                p_isValid = false;
		}

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            // The returned ROW_Text supplies the label's width for the indent and its bottom for
            // the empty case.
            ROW_Text RT = AddRow(StyleEnum.Caution_Label, "CAUTION:", p_Top, p_Left, p_Width, 0);

            // Children are indented past the label plus a 5-unit gap and lose the same width; a
            // label 60 wide at p_Left 10 with p_Width 500 gives children p_Left 75 and p_Width
            // 435.
            p_Left += RT.Width + 5;
            p_Width -= RT.Width + 5;

            // With no child nodes the label alone sets the height.
            if (p_SourceNode.ChildNodes.Count == 0)
                return RT.Bottom + StylesManager.SpaceAfter;

            // EFFECT and CHGDESC children are skipped; every other child node is built by
            // GetElementFromNode, and its returned top feeds the next child. The first child
            // starts at the label's own top, beside it.
            foreach (XmlNode _childNode in p_SourceNode.ChildNodes)
                if (_childNode.Name != "EFFECT" && _childNode.Name != "CHGDESC")
                    p_Top = (GetElementFromNode(_childNode)).Perform(p_Top, p_Left, p_Width);

            // When children exist, the result comes from the last child's bottom rather than the
            // label's.
            return p_Top + StylesManager.SpaceAfter;
        }
        /// <summary>
        /// This path skips the label and indent logic above.
        /// </summary>
        public override int PDFPerform(int i_Top, int i_Left, int i_Width)
        {
            if (!PDFInitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            return base.PDFPerform(i_Top, i_Left, i_Width);
        }
	}
}
