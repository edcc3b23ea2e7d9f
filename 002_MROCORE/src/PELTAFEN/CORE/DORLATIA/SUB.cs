/*
 * Declares a text-only element holding character data that may sit inside PARA, EQU or TITLE in
 * the AJCPPUB layout. Its rule lists are rebuilt on each property read. Both render paths call an
 * initialisation method first and pass control to the inherited implementation only when it
 * succeeds, returning the next vertical position.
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
    public class SUB : DORLATIA_ELEMENT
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
        /// Three allowed parents, in the order shown; SUPER declares the same three.
        /// </summary>
        public override List<string> ParentElements
        {
            get
            {
                List<string> lsl = new List<string>();
                lsl.Add("PARA");
                lsl.Add("EQU");
                lsl.Add("TITLE");
                return lsl;
            }
        }
        /// <summary>
        /// #PCDATA as the only entry means no child element names are listed, only text.
        /// </summary>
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
        /// A single empty string, not an empty list, so Count is 1.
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
        public SUB(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
        : base(i_Node, i_ParentElement)
        {
            if (!p_isValid)
                return;
        }
        /// <summary>
        /// When InitDisplay fails, the incoming i_Top is returned untouched, so the following
        /// content starts where this element would have started. Otherwise base.Perform decides the
        /// returned position.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            else
                return base.Perform(i_Top, i_Left, i_Width);
        }
        /// <summary>
        /// The PDF path uses the same check: a false PDFInitDisplay returns i_Top, and a true one
        /// defers to base.PDFPerform.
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
