/*
 * Renders a challenge and its response on one line. The challenge sits in the left half, the
 * response runs from the challenge's right edge to the right edge of the area, and a thin
 * separator bar sits between them at the challenge's bottom. The five-argument Perform stores a
 * style and ECAM flag in fields, then calls the overridden Perform, which always draws with
 * whatever m_Style currently holds. The returned top is the lower of the two rows' bottoms plus
 * half the usual spacing.
 */
using System.Xml;
using System.Collections.Generic;
using static MRO.CORE.Recordsets;

namespace MRO.CORE
{
    /// <summary>
    /// Represent challenge-response relation between inline message and according action.
    /// </summary>
	public class FOPS_cr_action : 
        FOPS_ELEMENT
	{
        /// <summary>
        /// Used when the overridden Perform is called directly; the five-argument overload replaces
        /// it before drawing.
        /// </summary>
        FOPS_Style m_Style = new FOPS_Style(FOPS_StylesManager.Styles[FOPS_StyleEnum.Default]);
        #region Private members

        private bool m_Ecam;

        #endregion

        #region Constructors & Initialization

        public FOPS_cr_action(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid)
            {
                return;
            }
            p_ProcessedBy = "CT";
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            this.p_ParentLayouts = new List<string> { "abnormalproc", "normalproc", "functionrecoveryproc", "cdlitem", "summaryitem",
                "procsynthesis", "emergencyproc", "opsproc" 
            };
            this.p_ParentElements = new List<string> { "action" };
            this.p_ChildsList = new List<string> { "challenge", "response" };

        }
        #endregion
        
        #region protected Methods
        public int Perform(int i_Top, int i_Left,
            int i_Width,FOPS_Style i_Style, bool i_Ecam)
        {
            // The style and flag are kept in fields because the overridden signature only accepts
            // a style enum.
            m_Ecam = i_Ecam;
            m_Style = i_Style;
            return Perform(i_Top, i_Left,
                 i_Width);
        }
	    public override int Perform(int i_Top, int i_Left,
            int i_Width, FOPS_StyleEnum i_Style=FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            // The challenge and response styles derive from m_Style and differ only in TextAlign,
            // 2 and 1 respectively.
            FOPS_Style l_Style_challenge = new FOPS_Style(m_Style);
            l_Style_challenge.TextAlign = 2;
            FOPS_Style l_Style_response = new FOPS_Style(m_Style);
            l_Style_response.TextAlign = 1;
            // The separator uses the Row_dot style with its background set to the text's
            // foreground colour.
            FOPS_Style l_SepStyle = new FOPS_Style(FOPS_StylesManager.Styles[FOPS_StyleEnum.Row_dot]);
            l_SepStyle.BackColor = m_Style.Forecolor;


            // The cast requires the challenge child to map to FOPS_challenge, and likewise the
            // response child to FOPS_response below.
            string l_Challenge = ((FOPS_challenge)GetElementFromNode(p_SourceNode.SelectSingleNode("challenge"))).Text;
            // In ECAM mode the text is uppercased. ToUpperInvariant also turns any "\e" sequence
            // into "\E", so the Replace changes every "\E" back to "\e".
            if (m_Ecam)
                l_Challenge = l_Challenge.ToUpperInvariant().Replace("\\E", "\\e");
            
            ROW_Text l_RowChallenge = RecordsetText.FOPS_CreateRow(l_Style_challenge,
                l_Challenge, p_Top, p_Left, p_Width / 2, 0);
            
            string l_Response = ((FOPS_response)GetElementFromNode(p_SourceNode.SelectSingleNode("response"))).Text;
            if (m_Ecam)
                l_Response = l_Response.ToUpperInvariant().Replace("\\E", "\\e");
            // The response and the separator both begin at the challenge row's right edge.
            int l_Left_R = p_Left + l_RowChallenge.Width;

            ROW_Text l_RowResponse = RecordsetText.FOPS_CreateRow(
                l_Style_response, l_Response, p_Top,
                l_Left_R, p_Width / 2, 0);
           
            int l_Left_Sep = p_Left + l_RowChallenge.Width;
            // The separator fills the gap between the challenge and the response's natural width.
            // With p_Left 0, p_Width 400, challenge width 120 and response width 80, it spans from
            // 120 with width 200.
            int l_Width_Sep = p_Left + p_Width - l_Left_Sep - l_RowResponse.Width;

            
            ROW_Text l_RowSep = RecordsetText.FOPS_CreateRow(l_SepStyle, "",
                p_Top, l_Left_Sep, l_Width_Sep, 1);
            //Specific Width & Height & Top off sep row
            l_RowSep.Width = l_Width_Sep;
            // The bar is 3 units tall and raised so its bottom lines up with the challenge row's
            // bottom.
            l_RowSep.Height = 3;
            l_RowSep.Top = l_RowChallenge.Bottom - l_RowSep.Height;

            //Commit on recordset
            RecordsetText.FOPS_AddRow(l_RowChallenge);
            RecordsetText.FOPS_AddRow(l_RowSep);
            // Once the separator has been sized, the response row is widened to cover everything
            // from the challenge's edge to the right edge, overlapping the separator.
            l_RowResponse.Width = p_Left + p_Width - l_Left_Sep;
            RecordsetText.FOPS_AddRow(l_RowResponse);

            // The next element starts below whichever of the two rows ended lower.
            if (l_RowChallenge.Bottom > l_RowResponse.Bottom)
            {
                p_Top = l_RowChallenge.Bottom;
            }
            else
            {
                p_Top = l_RowResponse.Bottom;
            }
            return p_Top + FOPS_StylesManager.SpaceAfter / 2;
        }
        #endregion
    }
}
