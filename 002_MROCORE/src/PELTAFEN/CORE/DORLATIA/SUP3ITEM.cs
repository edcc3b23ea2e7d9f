/*
 * Declares a container element accepted under REPAIR3, REWORK3 or LIST3 in the AJCPPUB layout,
 * holding warnings, cautions, paragraphs and notes. The properties build new lists describing
 * these rules on every read. Screen and PDF rendering each check initialisation first, keeping the
 * incoming vertical position on failure and returning the inherited result on success.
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
    public class SUP3ITEM : DORLATIA_ELEMENT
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
        /// <summary>
        /// Each parent name carries the digit 3, matching this class and the third level of the
        /// REPAIR, REWORK and LIST names SUBTASK lists.
        /// </summary>
        public override List<string> ParentElements
        {
            get
            {
                List<string> lsl = new List<string>();
                lsl.Add("REPAIR3");
                lsl.Add("REWORK3");
                lsl.Add("LIST3");
                return lsl;
            }
        }
        /// <summary>
        /// The same four child names as the other SUP items, and no #PCDATA entry.
        /// </summary>
        public override List<string> ChildsLists
        {
            get
            {
                List<string> lsl = new List<string>();
                lsl.Add("WARNING");
                lsl.Add("CAUTION");
                lsl.Add("PARA");
                lsl.Add("NOTE");
                return lsl;
            }
        }
        /// <summary>
        /// Holds one empty string, so Count is 1 although no attribute is named.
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
        public SUP3ITEM(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
        : base(i_Node, i_ParentElement)
        {
            if (!p_isValid)
                return;
        }
        /// <summary>
        /// With a false InitDisplay the method returns i_Top unchanged, adding no height. With a
        /// true one it returns whatever base.Perform computes.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            else
                return base.Perform(i_Top, i_Left, i_Width);
        }
        /// <summary>
        /// Mirrors Perform for PDF output, gated by PDFInitDisplay.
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
