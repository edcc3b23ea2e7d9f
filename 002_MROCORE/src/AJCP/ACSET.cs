/*
 * Builds the ACSET element node. The DTD metadata properties declare where it may sit and what it
 * may contain, and the constructor caches the inner text of the SETNAME child in p_Text. Perform
 * draws that text as a heading row, then a SimpleTable whose cells come from the ACDATA children.
 * Each ACDATA child becomes one "ACNBR(MSNBR)" cell, built from new ACNBR and MSNBR wrappers and
 * packed several to a row according to IsBoeing. PDFPerform builds no such table: after its own
 * initialisation check it hands off to the base implementation.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Android.Graphics;

namespace MRO.CORE.AJCP
{
    public class ACSET : AJCP_ELEMENT
    {

        #region DTD / XML

        public override string ProcessedBy => "";

        public override AJCPCore.DevStatusEnum DevStatus => AJCPCore.DevStatusEnum.Unknown;

        public override ItemXmlModeEnum DtdXmlMode => ItemXmlModeEnum.Container;
        
        /// <summary>
        /// Each of these getters builds a new list on every read, so a caller that edits the
        /// returned list does not change what later reads return.
        /// </summary>
        public override List<string> AncestorLayouts
        {
            get
            {
                var toRet = new List<string>();
                toRet.Add("AJCPPUB");
                return toRet;
            }
        }

        public override List<string> ParentElements
        {
            get
            {
                var toRet = new List<string>();
                toRet.Add("EFFLIST");
                return toRet;
            }
        }

        public override List<string> ChildsLists
        {
            get
            {
                var toRet = new List<string>();
                toRet.Add("SETNAME");
                toRet.Add("ACDATA");
                return toRet;
            }
        }

        public override List<string> AttributesList
        {
            get
            {
                var toRet = new List<string>();
                toRet.Add("");
                return toRet;
            }
        }


        #endregion

        #region Variables



        #endregion

        #region Constructor
        public ACSET(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
        {
            // For a node the base constructor flagged invalid, SETNAME is never read and p_Text is
            // left as the base class set it.
            if (p_isValid == false) { return; }
            
            p_Text = GetInnerText(p_SourceNode.SelectSingleNode("SETNAME"));
        }
        #endregion

        #region Methodes AJCP_ELEMENT

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // When InitDisplay returns false, i_Top is returned unchanged, so the caller's next
            // element starts where this one would have been drawn.
            if (InitDisplay(i_Top, i_Left, i_Width) == false) { return i_Top; }

            // An empty SETNAME adds no heading row, and the table then starts directly at the top
            // set by InitDisplay.
            if (p_Text != "")
            {
                p_Top = AddRow(StyleEnum.Default, p_Text, p_Top, p_Left, p_Width).Bottom;
            }

            XmlNodeList ACDATAList = p_SourceNode.SelectNodes("ACDATA");
            if (ACDATAList.Count > 0)
            {   
                
                // rowStep is the number of ACDATA entries that share one table row: 5 when
                // IsBoeing is true, otherwise 4. The column spec on the next line is chosen by the
                // same test.
                int rowStep = MRO_CONTEXT.CurrentAJCP_DU.IsBoeing == true ? 5 : 4;
                SimpleTable dataTable = new SimpleTable(p_Top, p_Left, p_Width, MRO_CONTEXT.CurrentAJCP_DU.IsBoeing == true ? MRO_CONSTANTS.AJCP_EFFLIST_BOEING_COLSPEC : MRO_CONSTANTS.AJCP_EFFLIST_AIRBUS_COLSPEC);
                for (int i = 0; i < ACDATAList.Count; i += rowStep)
                {
                    // Each row starts with one empty leading cell and then gets two cells per
                    // entry, the "ACNBR(MSNBR)" text and an empty spacer. With IsBoeing true and 7
                    // ACDATA nodes, the pass at i=0 takes entries 0 to 4 and gives 11 cells. The
                    // pass at i=5 takes only entries 5 and 6 and gives 5 cells, because the bounds
                    // check stops at Count.
                    var row = new List<string> { "", };

                    //Traite les rangées par groupes de rowStep
                    for (int j = 0; j < rowStep; j++)
                    {
                        if (i + j < ACDATAList.Count)
                        {
                            ACNBR itemAC = new ACNBR(ACDATAList[i + j].SelectSingleNode("ACNBR"), this);
                            MSNBR itemMS = new MSNBR(ACDATAList[i + j].SelectSingleNode("MSNBR"), this);
                            row.Add(itemAC.Text + "(" + itemMS.Text + ")");
                            row.Add("");
                        }
                    }
                    dataTable.AddRow(StyleEnum.Default, row);
                }

                // The value returned by dataTable.Perform becomes the new p_Top, so the spacing
                // below is measured from the end of the table.
                p_Top = dataTable.Perform(null);
            }


            // StylesManager.SpaceAfter is added to the last drawn position, leaving a gap before
            // whatever the caller places next.
            return p_Top + StylesManager.SpaceAfter;
        }

        public override int PDFPerform(int i_Top, int i_Left, int i_Width)
        {
            //Initialisation
            if (PDFInitDisplay(i_Top, i_Left, i_Width) == false) { return i_Top; }

            return base.PDFPerform(i_Top, i_Left, i_Width);
        }



        #endregion



    }
}
