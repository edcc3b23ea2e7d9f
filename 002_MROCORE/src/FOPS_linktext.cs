/*
 * Builds the display text of a link from mixed content. The constructor joins the raw text of text
 * and whitespace nodes with the Text of an element built for each other child, in document order.
 * Perform draws nothing and returns i_Top unchanged, so the result is read through Text.
 */
using System.Xml;
using System.Collections.Generic;

namespace MRO.CORE
{
    public class FOPS_linktext : FOPS_ELEMENT
    {
        public FOPS_linktext(XmlNode i_Node, FOPS_DU i_DUContext)
            : base(i_Node, i_DUContext)
        {
            // These are set before the validity check, so they apply even to an invalid node.
            p_ProcessedBy = "DD";
            p_isReady = true;
            if (!p_isValid) { return; }

            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "MIXED";
            p_ParentLayouts = new List<string>() 
                                   {
                                        "functionrecoveryproc",
                                        "normalproc",
                                        "summaryitem",
                                        "cdlitem",
                                        "abnormalproc",
                                        "emergencyproc",
                                        "description",
                                        "dispatchitem",
                                        "malfunctionassessment",
                                        "opsproc",
                                        "weighingreport",
                                        "performance" };

            p_ParentElements = new List<string>() 
                                   { 
                                        "extobject",
                                        "graphref",
                                        "duref" ,
                                        "extapplication" };

            p_ChildsList = new List<string>() 
                                   { 
                                        "symbol", 
                                        "#TEXT", 
                                        "ecam_data", 
                                        "abb" };

            // Reset first, so the loop below appends to an empty string.
            p_Text = "";
            foreach (XmlNode node in p_SourceNode.ChildNodes)
            {
                // Example: children "See ", a symbol whose Text is X, and " below" give "See X
                // below". Whitespace is kept as written, not trimmed.
                if (node.Name == "#text" || node.Name == "#whitespace") { p_Text += GetInnerText(node); }
                else { p_Text += GetElementFromNode(node).Text; }
            }
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            // No row is added, and returning i_Top leaves the vertical position where it was.
            return i_Top;
        }
    }
}
