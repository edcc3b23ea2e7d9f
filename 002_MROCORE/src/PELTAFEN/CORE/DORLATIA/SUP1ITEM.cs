/*
 * Declares a container element accepted under REPAIR1, REWORK1 or LIST1 in the AJCPPUB layout,
 * holding warnings, cautions, paragraphs and notes. The property getters return new lists on each
 * call. Perform and PDFPerform both call an initialisation method first, returning the incoming
 * position if it fails and the inherited result if it succeeds.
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
    public class SUP1ITEM : DORLATIA_ELEMENT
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
        /// The digit 1 in every parent name matches this class; SUP2ITEM to SUP4ITEM follow the
        /// same pattern with 2, 3 and 4.
        /// </summary>
        public override List<string> ParentElements
        {
            get
            {
                List<string> lsl = new List<string>();
                lsl.Add("REPAIR1");
                lsl.Add("REWORK1");
                lsl.Add("LIST1");
                return lsl;
            }
        }
        /// <summary>
        /// The same four child names appear in SUP2ITEM to SUP4ITEM, and there is no #PCDATA entry.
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
        /// Count is 1 because of the single empty string, though no attribute is named.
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
        public SUP1ITEM(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
        : base(i_Node, i_ParentElement)
        {
            if (!p_isValid)
                return;
        }
        /// <summary>
        /// A false InitDisplay returns i_Top as given, so the item occupies no space. Otherwise
        /// base.Perform returns the next position.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            else
                return base.Perform(i_Top, i_Left, i_Width);
        }
        /// <summary>
        /// PDF rendering follows the same check, with PDFInitDisplay and base.PDFPerform.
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
