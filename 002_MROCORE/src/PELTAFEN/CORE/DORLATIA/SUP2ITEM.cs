/*
 * Declares a container element accepted under REPAIR2, REWORK2 or LIST2 in the AJCPPUB layout,
 * holding warnings, cautions, paragraphs and notes. Every rule list is built fresh on each read.
 * The two render methods call their initialisation method first, returning the incoming position
 * if it fails and the inherited rendering's result if it succeeds.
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
    public class SUP2ITEM : DORLATIA_ELEMENT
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
        /// Parent names all end in 2, one level deeper than SUP1ITEM's and one shallower than
        /// SUP3ITEM's.
        /// </summary>
        public override List<string> ParentElements
        {
            get
            {
                List<string> lsl = new List<string>();
                lsl.Add("REPAIR2");
                lsl.Add("REWORK2");
                lsl.Add("LIST2");
                return lsl;
            }
        }
        /// <summary>
        /// The same four child names as SUP1ITEM, SUP3ITEM and SUP4ITEM, with no #PCDATA entry.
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
        /// A single empty string, so Count is 1 while no attribute is named.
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
        public SUP2ITEM(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
        : base(i_Node, i_ParentElement)
        {
            if (!p_isValid)
                return;
        }
        /// <summary>
        /// i_Top is returned untouched when InitDisplay is false (300 in, 300 out). Otherwise
        /// base.Perform lays out the item and returns the new cursor.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            else
                return base.Perform(i_Top, i_Left, i_Width);
        }
        /// <summary>
        /// The PDF path applies the same rule through PDFInitDisplay and base.PDFPerform.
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
