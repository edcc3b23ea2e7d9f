/*
 * Declares a text-only element allowed under MUNIT in the AJCPPUB layout, whose only content is
 * character data. Its properties describe these structural rules. Perform and PDFPerform each run
 * an initialisation check first and pass control to the inherited rendering only when that check
 * succeeds, then return the vertical position where the next element starts.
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
    public class STUNIT : DORLATIA_ELEMENT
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
        /// <summary>
        /// Every getter in this region builds a new list on each call, so a caller that edits the
        /// returned list changes nothing returned by later calls.
        /// </summary>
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
                lsl.Add("MUNIT");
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
        /// The list holds one empty string rather than nothing, so its Count is 1 even though no
        /// attribute name is declared.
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
        public STUNIT(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
        : base(i_Node, i_ParentElement)
        {
            if (!p_isValid)
                return;
        }
        /// <summary>
        /// i_Top is the layout cursor. When InitDisplay returns false it comes back unchanged (240
        /// in, 240 out), so the element takes no vertical space. Otherwise the inherited Perform
        /// supplies the new cursor.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            else
                return base.Perform(i_Top, i_Left, i_Width);
        }
        /// <summary>
        /// PDF counterpart of Perform: PDFInitDisplay must succeed before the inherited PDFPerform
        /// runs.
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
