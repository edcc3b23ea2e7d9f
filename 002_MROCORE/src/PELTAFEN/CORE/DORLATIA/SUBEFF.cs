/*
 * Declares a container element that may appear under EFFECTS in the AJCPPUB layout and groups
 * seven named child elements. The properties return new lists describing these rules on every
 * read. Screen and PDF rendering both begin with an initialisation call. If it fails, the vertical
 * cursor stays where it was; if it succeeds, the inherited code lays out the element and returns
 * the next position.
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
    public class SUBEFF : DORLATIA_ELEMENT
    {
        #region "Properties"
        public override string ProcessedBy
        {
            get
            {
                return "";
            }
        }
        public override DevStatusEnum DevStatus
        {
           get
           {
               return DevStatusEnum.Unknown;
           }
        }
        /// <summary>
        /// Reports Container, whereas STUNIT, SUB, SUNIT and SUPER report TextOnly.
        /// </summary>
        public override ItemXmlModeEnum DtdXmlMode
        {
          get
          {
            return ItemXmlModeEnum.Container;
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
                lsl.Add("EFFECTS");
                return lsl;
            }
        }
        /// <summary>
        /// Seven allowed child names and no #PCDATA entry, so plain text is not declared as direct
        /// content.
        /// </summary>
        public override List<string> ChildsLists
        {
            get
            {
                List<string> lsl = new List<string>();
                lsl.Add("PNDESC");
                lsl.Add("PN");
                lsl.Add("SN");
                lsl.Add("TSN");
                lsl.Add("CSN");
                lsl.Add("TSSV");
                lsl.Add("CSSV");
                return lsl;
            }
        }
        /// <summary>
        /// One empty-string entry, so Count is 1 although no attribute is named.
        /// </summary>
        public override List<string> AttributesList
        {
            get
            {
                List<string> lsl = new List<string>();
                lsl.Add("");
                return lsl;
            }
        } 
        #endregion

        #region "Methods"

        /// <summary>
        /// Process the element's child nodes
        /// </summary>
        /// <param name="i_Node">  Source Node</param>
        /// <param name="i_ParentElement"> Parent Element </param>
        public SUBEFF(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
        : base(i_Node, i_ParentElement)
        {
            if (!p_isValid)
                return;
        }
        /// <summary>
        /// Returns i_Top unchanged if InitDisplay is false, so a skipped element adds zero height
        /// (100 in, 100 out). Otherwise it returns what base.Perform computes.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            else
                return base.Perform(i_Top, i_Left, i_Width);
        }
        /// <summary>
        /// Mirrors Perform for PDF output, using PDFInitDisplay and base.PDFPerform.
        /// </summary>
        public override int PDFPerform(int i_Top, int i_Left, int i_Width)
        {
            if (!PDFInitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            else
                return base.PDFPerform(i_Top, i_Left, i_Width);
        }
        #endregion
    }
}
