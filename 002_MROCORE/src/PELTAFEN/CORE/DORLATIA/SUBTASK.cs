/*
 * Declares a container element accepted under TASKPROC, TASK, TOPIC, TABODY or AJCPCONTEXT in the
 * AJCPPUB layout, with a long list of permitted child elements and named attributes. The
 * properties only describe structure, and each returns a newly built list on every read. Perform
 * and PDFPerform share one pattern: run the matching initialisation call with the incoming
 * position and return that position unchanged if the call fails. Otherwise the inherited
 * implementation renders the element and reports where the next one starts.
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
    public class SUBTASK : DORLATIA_ELEMENT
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
        /// Container, the same mode as SUBEFF and SUP1ITEM to SUP4ITEM, not the TextOnly mode of
        /// the character-data elements.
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
        /// <summary>
        /// Five parent names; the order in which they are added is the order a caller sees when
        /// iterating the list.
        /// </summary>
        public override List<string> ParentElements
        {
            get
            {
                List<string> lsl = new List<string>();
                lsl.Add("TASKPROC");
                lsl.Add("TASK");
                lsl.Add("TOPIC");
                lsl.Add("TABODY");
                lsl.Add("AJCPCONTEXT");
                return lsl;
            }
        }
        /// <summary>
        /// Forty-five child names with no #PCDATA entry. They include LIST1 to LIST5 and INSP,
        /// CLEAN, REPAIR and REWORK, each numbered 1 to 4. The LIST, REPAIR and REWORK names with
        /// digits 1 to 4 are the ones that SUP1ITEM to SUP4ITEM declare as their parents.
        /// </summary>
        public override List<string> ChildsLists
        {
            get
            {
                List<string> lsl = new List<string>();
                lsl.Add("EFFECT");
                lsl.Add("CHGDESC");
                lsl.Add("TITLE");
                lsl.Add("S2TITLE");
                lsl.Add("REFBLOCK");
                lsl.Add("GRPHCREF");
                lsl.Add("REFEXT");
                lsl.Add("REFINT");
                lsl.Add("NPA");
                lsl.Add("SBREF2");
                lsl.Add("REGULATORY");
                lsl.Add("WARNING");
                lsl.Add("CAUTION");
                lsl.Add("NOTE");
                lsl.Add("LIST1");
                lsl.Add("LIST2");
                lsl.Add("LIST3");
                lsl.Add("LIST4");
                lsl.Add("LIST5");
                lsl.Add("INSP1");
                lsl.Add("INSP2");
                lsl.Add("INSP3");
                lsl.Add("INSP4");
                lsl.Add("CLEAN1");
                lsl.Add("CLEAN2");
                lsl.Add("CLEAN3");
                lsl.Add("CLEAN4");
                lsl.Add("REPAIR1");
                lsl.Add("REPAIR2");
                lsl.Add("REPAIR3");
                lsl.Add("REPAIR4");
                lsl.Add("REWORK1");
                lsl.Add("REWORK2");
                lsl.Add("REWORK3");
                lsl.Add("REWORK4");
                lsl.Add("TABLE");
                lsl.Add("TABDAT");
                lsl.Add("DELETED");
                lsl.Add("REVST");
                lsl.Add("REVEND");
                lsl.Add("COCST");
                lsl.Add("COCEND");
                lsl.Add("DOCUNIT");
                lsl.Add("HOTLINK");
                lsl.Add("COMMENT");
                return lsl;
            }
        }
        /// <summary>
        /// Thirty-three attribute names, each stored with the trailing *N as part of the string. A
        /// comparison against a bare name such as ID therefore would not match the entry ID*N.
        /// </summary>
        public override List<string> AttributesList
        {
            get
            {
                List<string> lsl = new List<string>();
                lsl.Add("CHAPPREF*N");
                lsl.Add("CHAPNBR*N");
                lsl.Add("SECTNBR*N");
                lsl.Add("SUBJNBR*N");
                lsl.Add("FUNC*N");
                lsl.Add("SEQ*N");
                lsl.Add("CONFLTR*N");
                lsl.Add("VARNBR*N");
                lsl.Add("ALUNQI*N");
                lsl.Add("PGBLKNBR*N");
                lsl.Add("CONFNBR*N");
                lsl.Add("ID*N");
                lsl.Add("AWNID*N");
                lsl.Add("KEY*N");
                lsl.Add("REVDATE*N");
                lsl.Add("POSKEY*N");
                lsl.Add("CUSS*N");
                lsl.Add("VARNBRS*N");
                lsl.Add("CONFNBRS*N");
                lsl.Add("ALUNQIS*N");
                lsl.Add("AIL-REVDATE*N");
                lsl.Add("AIL-AUTHOR*N");
                lsl.Add("AIL-REASON*N");
                lsl.Add("AIL-COMMENT*N");
                lsl.Add("REWORK-COMMENT*N");
                lsl.Add("MANREVDATE*N");
                lsl.Add("MANREVISION*N");
                lsl.Add("AREVDATE*N");
                lsl.Add("MANUAL*N");
                lsl.Add("INSP*N");
                lsl.Add("MECH*N");
                lsl.Add("NEWPAGE*N");
                lsl.Add("SIGNOFF*N");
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
        public SUBTASK(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
        : base(i_Node, i_ParentElement)
        {
            if (!p_isValid)
                return;
        }
        /// <summary>
        /// A false InitDisplay returns i_Top as given, for instance 500 stays 500, so no space is
        /// used. A true one lets base.Perform lay out the element and return the new position.
        /// </summary>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            else
                return base.Perform(i_Top, i_Left, i_Width);
        }
        /// <summary>
        /// Same rule for PDF output: PDFInitDisplay gates the call to base.PDFPerform.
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
