/*
 * Builds the on-screen summary of an EO element as a fixed sequence of bold headings, separator
 * lines and sub-sections. Each sub-section is drawn by its own element class, fed a node that an
 * XPath query selects from this element's source node. One cursor, p_Top, threads through every
 * step: each step draws below it and returns the new bottom, which becomes the start of the next
 * step. The order of the statements is therefore the top-to-bottom order on screen. Only the
 * weight and balance and electrical load block is conditional.
 */
using System.Collections.Generic;
using System.Xml;
using MRO.CORE;
using MRO.CORE.AJCP;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Android.OS;
using PELTAFEN.CORE.DORLATIA;

namespace PELTAFEN.CORE.DORLATIA
{
    /// <summary>
    /// PDFPerform is not overridden here, so PDF output uses the inherited version rather than the
    /// heading sequence built in Perform.
    /// </summary>
    public class SUMMARY : DORLATIA_ELEMENT
    {
        #region "Properties"
        public override string ProcessedBy
        {
            get
            {
                return "DD";
            }
        }
        public override DevStatusEnum DevStatus
        {
            get
            {
                return DevStatusEnum.Done;
            }
        }
        public override ItemXmlModeEnum DtdXmlMode
        {
            get
            {
                // ComplexText, which differs from both the TextOnly and the Container modes used
                // by the other elements.
                return ItemXmlModeEnum.ComplexText;
            }
        }
        public override List<string> AncestorLayouts
        {
            get
            {
                List<string> lsl = new List<string>();
                lsl.Add("AJCPPUB");
                return lsl;
            }
        }
        public override List<string> ParentElements
        {
            get
            {
                List<string> lsl = new List<string>();
                lsl.Add("EO");
                return lsl;
            }
        }

        public override List<string> ChildsLists
        {
            get
            {
                List<string> lsl = new List<string>();
                lsl.Add("INTRO");
                lsl.Add("LABOUR");
                lsl.Add("PUBLIST");
                lsl.Add("WBLIST");
                lsl.Add("CPLLIST");
                lsl.Add("MISC");
                lsl.Add("TECHREC");
                lsl.Add("DOCLIST");
                lsl.Add("NOTES");
                lsl.Add("#PCDATA");
                return lsl;
            }
        }

        public override List<string> AttributesList
        {
            get
            {
                List<string> lsl = new List<string>();
                lsl.Add("WARRANTY");
                lsl.Add("SPTOOLS");
                lsl.Add("EXPDATE ");
                return lsl;
            }
        }
        #endregion

        #region "Methods"
        /// <summary>
        /// Process the element's child nodes
        /// </summary>
        /// <param name="i_Node">  Source Node</param>
        ///<param name="i_ParentElement">  parent element</param>
        public SUMMARY(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
        : base(i_Node, i_ParentElement)
        {
        }

        /// <summary>
        /// Create a view showing the section's contents
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // If InitDisplay fails, the untouched i_Top is returned and nothing below is drawn.
            // Past this point the method works from p_Top, p_Left and p_Width rather than from the
            // parameters.
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            // AddRow returns an object whose Bottom is the row's lower edge, and adding
            // StylesManager.SpaceAfter leaves a gap. A row ending at 120 with a SpaceAfter of 8
            // puts the next item at 128.
            p_Top = AddRow(StyleEnum.Bold, "ENGINEERING ORDER MODIFICATION", p_Top, p_Left, p_Width).Bottom + StylesManager.SpaceAfter;
            p_Top = AddRow(StyleEnum.Bold, "SUMMARY", p_Top, p_Left, p_Width).Bottom + StylesManager.SpaceAfter;

            p_Top = AddRow(StyleEnum.Bold, "REASON:", p_Top, p_Left, p_Width).Bottom + StylesManager.SpaceAfter;
            // SelectSingleNode returns null when INTRO/REASON is absent, and that null is what the
            // REASON constructor receives. The same applies to every single-node section below.
            p_Top = new REASON(p_SourceNode.SelectSingleNode("INTRO/REASON"), this).Perform(p_Top, p_Left, p_Width);
            // Each separator call takes the current cursor and returns the position below the
            // line, keeping the chain unbroken.
            p_Top = AddSeparationLine(p_Top);
            p_Top = AddRow(StyleEnum.Bold, "DESCRIPTION:", p_Top, p_Left, p_Width).Bottom + StylesManager.SpaceAfter;
            p_Top = new DESC(p_SourceNode.SelectSingleNode("INTRO/DESC"), this).Perform(p_Top, p_Left, p_Width);
            p_Top = AddSeparationLine(p_Top);
            p_Top = AddRow(StyleEnum.Bold, "CONTROLLING REFERENCES:", p_Top, p_Left, p_Width).Bottom + StylesManager.SpaceAfter;
            p_Top = new REFLIST(p_SourceNode.SelectSingleNode("INTRO/REFLIST"), this).Perform(p_Top, p_Left, p_Width);

            p_Top = AddSeparationLine(p_Top);
            p_Top = AddRow(StyleEnum.Bold, "LABOUR REQUIREMENTS:", p_Top, p_Left, p_Width).Bottom + StylesManager.SpaceAfter;
            p_Top = new LABOUR(p_SourceNode.SelectSingleNode("LABOUR"), this).Perform(p_Top, p_Left, p_Width);

            p_Top = AddSeparationLine(p_Top);
            // No heading row is added before this section, unlike its neighbours.
            p_Top = new WARRANTY(p_SourceNode.SelectSingleNode("WARRANTY"), this).Perform(p_Top, p_Left, p_Width);

            p_Top = AddSeparationLine(p_Top);
            p_Top = AddRow(StyleEnum.Bold, "PUBLICATION AFFECTED:", p_Top, p_Left, p_Width).Bottom + StylesManager.SpaceAfter;
            p_Top = new PUBLIST(p_SourceNode.SelectSingleNode("PUBLIST"), this).Perform(p_Top, p_Left, p_Width);

            // Both node lists are gathered first so that a single separator is drawn for the whole
            // block, and only when at least one node exists. For example, 2 WBHGLT and 0
            // ELECLOADHGLT nodes give a separator, the weight heading and two rows, with no
            // electrical heading.
            XmlNodeList lcoWBNL = p_SourceNode.SelectNodes("WBLIST/WBHGLT");
            XmlNodeList lcoELNL = p_SourceNode.SelectNodes("WBLIST/ELECLOADHGLT");
            if (lcoWBNL.Count + lcoELNL.Count > 0)
            {
                p_Top = AddSeparationLine(p_Top);
                if (lcoWBNL.Count > 0)
                {
                    // This heading, the electrical one and NOTES add no SpaceAfter, so their first
                    // row starts right at the heading's Bottom.
                    p_Top = AddRow(StyleEnum.Bold, "WEIGHT AND BALANCE:", p_Top, p_Left, p_Width).Bottom;
                    // Each matching node becomes its own WBHGLT element, and each one starts where
                    // the previous one ended.
                    foreach (XmlNode lcoWBNode in lcoWBNL)
                    {
                        p_Top = new WBHGLT(lcoWBNode, this).Perform(p_Top, p_Left, p_Width);
                    }
                }
                if (lcoELNL.Count > 0)
                {
                    p_Top = AddRow(StyleEnum.Bold, "ELECTRICAL LOAD:", p_Top, p_Left, p_Width).Bottom;
                    foreach (XmlNode lcoELNode in lcoELNL)
                    {
                        // Electrical load rows follow any weight rows in the same block, still
                        // chained through p_Top.
                        p_Top = new ELECLOADHGLT(lcoELNode, this).Perform(p_Top, p_Left, p_Width);
                    }
                }
            }

            p_Top = AddSeparationLine(p_Top);
            p_Top = AddRow(StyleEnum.Bold, "NOTIFICATION OF E.O. COMPLIANCE:", p_Top, p_Left, p_Width).Bottom + StylesManager.SpaceAfter;
            p_Top = new CPLLIST(p_SourceNode.SelectSingleNode("CPLLIST"), this).Perform(p_Top, p_Left, p_Width);

            p_Top = AddSeparationLine(p_Top);
            p_Top = AddRow(StyleEnum.Bold, "OTHER DETAILS:", p_Top, p_Left, p_Width).Bottom + StylesManager.SpaceAfter;
            p_Top = new MISC(p_SourceNode.SelectSingleNode("MISC"), this).Perform(p_Top, p_Left, p_Width);

            p_Top = AddSeparationLine(p_Top);
            p_Top = AddRow(StyleEnum.Bold, "TECHNICAL RECORDS:", p_Top, p_Left, p_Width).Bottom + StylesManager.SpaceAfter;
            p_Top = new TECHREC(p_SourceNode.SelectSingleNode("TECHREC"), this).Perform(p_Top, p_Left, p_Width);

            p_Top = AddSeparationLine(p_Top);
            p_Top = AddRow(StyleEnum.Bold, "PRODUCTION PLANNING:", p_Top, p_Left, p_Width).Bottom + StylesManager.SpaceAfter;
            p_Top = new PRODUCTPLANNING(p_SourceNode.SelectSingleNode("PRODUCTPLANNING"), this).Perform(p_Top, p_Left, p_Width);

            p_Top = AddSeparationLine(p_Top);
            p_Top = AddRow(StyleEnum.Bold, "REFERENCE DOCUMENTATION:", p_Top, p_Left, p_Width).Bottom + StylesManager.SpaceAfter;
            p_Top = new DOCLIST(p_SourceNode.SelectSingleNode("DOCLIST"), this).Perform(p_Top, p_Left, p_Width);
            p_Top = AddSeparationLine(p_Top);
            p_Top = AddRow(StyleEnum.Bold, "NOTES:", p_Top, p_Left, p_Width).Bottom;
            p_Top = new NOTES(p_SourceNode.SelectSingleNode("NOTES"), this).Perform(p_Top, p_Left, p_Width);

            // The final cursor is returned so the caller can place whatever follows below the
            // notes.
            return p_Top;
        }
        #endregion
    }
}
