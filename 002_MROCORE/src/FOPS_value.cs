/*
 * Builds the value's display text once, at construction, by joining its children in order. Perform
 * draws it through the base element after InitDisplay succeeds.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    public class FOPS_value : FOPS_ELEMENT
    {
        public FOPS_value(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid)
                return;
            p_ProcessedBy = "CT";
            p_isReady = true;
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "MIXED";
            p_ParentLayouts = new List<string>() { "normalproc", "abnormalproc", "performance", "summaryitem", "limitation", "opsproc" };
            p_ParentElements = new List<string>() { "perf_value" };
            p_ChildsList = new List<string>() { "#TEXT", "measure" };
            this.p_Text = "";

            // Text nodes are added as their inner text. Other children add the Text of the element
            // built from them.
            foreach (XmlNode poChild in p_SourceNode.ChildNodes)
            {
                switch (poChild.Name)
                {
                    case "#whitespace":
                    case "#text":
                        // Trailing spaces are trimmed and one space is added before each text
                        // node. For example, "5" then "kg" gives " 5 kg", including a leading
                        // space from the first node.
                        p_Text = p_Text.TrimEnd() + " " + GetInnerText(poChild);
                        break;
                    case "emph":
                        // An emph that follows text ending in the \e sequence is separated from it
                        // by a space.
                        if (p_Text.EndsWith("\\e"))
                            p_Text += " ";
                        p_Text += GetElementFromNode(poChild).Text;
                        break;
                    default:
                        p_Text += this.GetElementFromNode(poChild).Text;
                        break;
                }
            }
        }

        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            return base.Perform(i_Top, i_Left, i_Width, i_Style);
        }
    }
}
