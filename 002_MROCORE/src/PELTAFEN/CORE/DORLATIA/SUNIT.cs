/*
 * Declares a text-only element, allowed only under EXPNDRG in the AJCPPUB layout, whose sole
 * content is character data. Its rule lists are rebuilt on every read. Its two render methods
 * check initialisation first and keep the incoming position when that check fails; otherwise they
 * let the inherited code draw the element and return the next position.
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
    public class SUNIT : DORLATIA_ELEMENT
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
            return ItemXmlModeEnum.TextOnly;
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
        /// A one-entry parent list: EXPNDRG is the only element named as a valid parent.
        /// </summary>
        public override List<string> ParentElements
        {
            get
            {
                List<string> lsl = new List<string>();
                lsl.Add("EXPNDRG");
                return lsl;
            }
        }
        public override List<string> ChildsLists
        {
            get
            {
                List<string> lsl = new List<string>();
                lsl.Add("#PCDATA");
                return lsl;
            }
        }
        /// <summary>
        /// One empty string, giving Count 1 although no attribute name is declared.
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
        public SUNIT(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
        : base(i_Node, i_ParentElement)
        {
            if (!p_isValid)
                return;
        }
        /// <summary>
        /// On a false InitDisplay, i_Top is returned unchanged (90 in, 90 out), so the element adds
        /// no height. On true, base.Perform computes the result.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            else
                return base.Perform(i_Top, i_Left, i_Width);
        }
        /// <summary>
        /// PDF path with the same rule, gated by PDFInitDisplay.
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
