/*
 * Declares a container element accepted under REPAIR4, REWORK4 or LIST4 in the AJCPPUB layout,
 * holding warnings, cautions, paragraphs and notes. Every property read returns a newly built
 * list. Both render methods call their initialisation method first, returning the incoming
 * position when it fails and the inherited rendering's result when it succeeds.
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
    public class SUP4ITEM : DORLATIA_ELEMENT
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
        /// The digit 4 is the highest level among the SUP items. SUBTASK lists LIST5, but no SUP
        /// item here names it as a parent.
        /// </summary>
        public override List<string> ParentElements
        {
            get
            {
                List<string> lsl = new List<string>();
                lsl.Add("REPAIR4");
                lsl.Add("REWORK4");
                lsl.Add("LIST4");
                return lsl;
            }
        }
        /// <summary>
        /// The same four child names as SUP1ITEM to SUP3ITEM, with no #PCDATA entry.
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
        /// One empty-string entry, so Count is 1 though no attribute is named.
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
        public SUP4ITEM(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
        : base(i_Node, i_ParentElement)
        {
            if (!p_isValid)
                return;
        }
        /// <summary>
        /// A false InitDisplay sends i_Top back as given (60 in, 60 out). A true one lets
        /// base.Perform lay out the item and return the next position.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            else
                return base.Perform(i_Top, i_Left, i_Width);
        }
        /// <summary>
        /// The PDF path follows the same rule through PDFInitDisplay and base.PDFPerform.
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
