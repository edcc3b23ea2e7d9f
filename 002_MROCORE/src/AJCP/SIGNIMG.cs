/*
 * Resolves the image file for a signature and draws it as a single fixed-size row. The constructor
 * starts from a fallback file under the application path. It replaces that file with the one named
 * by the DTD entity whose name equals the GNBR attribute, provided that file exists under the
 * document-unit root. Perform then emits one row sized 235 by 70 that carries the resolved path,
 * and ignores the width it is given.
 */
using System.Xml;
using System.IO;
using System.Collections.Generic;

namespace MRO.CORE.AJCP
{
    public class SIGNIMG : AJCP_ELEMENT
    {
        #region ELEMENT CHARACTERIZATION

        public override string ProcessedBy
        {
            get { return ""; }
        }

        public override DevStatusEnum DevStatus
        {
            get { return DevStatusEnum.Unknown; }
        }

        public override ItemXmlModeEnum DtdXmlMode
        {
            get { return ItemXmlModeEnum.Empty; }
        }
        public override List<string> AncestorLayouts
        {
            get
            {
                List<string> strOutList = new List<string>();
                strOutList.Add("AJCPPUB");
                return strOutList;
            }
        }

        public override List<string> ParentElements
        {
            get
            {
                List<string> strOutList = new List<string>();
                strOutList.Add("SIGNDATA");
                return strOutList;
            }
        }

        public override List<string> ChildsLists
        {
            get
            {
                List<string> strOutList = new List<string>();
                strOutList.Add("");
                return strOutList;
            }
        }

        public override List<string> AttributesList
        {
            get
            {
                List<string> strOutList = new List<string>();
                strOutList.Add("AWNID");
                strOutList.Add("GNBR");
                return strOutList;
            }
        }

        public string ImageFile
        {
            get { return m_ImageFile; }
        }

        #endregion ELEMENT CHARACTERIZATION
        
        /// <summary>
        /// Full path of the image to draw. After a valid construction it is never empty, because
        /// the fallback is assigned before any entity lookup.
        /// </summary>
        private string m_ImageFile = "";

        // CONSTRUCTOR
        public SIGNIMG(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
        {
            if (!p_isValid)
            {
                return;
            }

            string strGNBR = GetAttributeValue("GNBR");
            m_ImageFile = System.IO.Path.Combine(MRO_CONTEXT.AppPath, "not_available_fs.apx");
                    
            // Every entity in the owning document's DOCTYPE is scanned with no early exit. If
            // several entities share the GNBR name, the last one whose file exists wins. The
            // document must have a DOCTYPE, since DocumentType is dereferenced directly.
            foreach (XmlEntity ent in p_SourceNode.OwnerDocument.DocumentType.Entities)
            {
                if (ent.Name == strGNBR)
                {
                    if (File.Exists(System.IO.Path.Combine(DuManager.RootPath, ent.SystemId)))
                    {
                        m_ImageFile = System.IO.Path.Combine(DuManager.RootPath, ent.SystemId);
                    }
                }
            }
        }


        #region ELEMENT IN PRINTPAGE
        
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            ROW_Text row;

            // The row width is fixed at 235 whatever i_Width says. The same 235 and 70 are written
            // into the row text together with the image path.
            row = this.AddRow(StyleEnum.Default, @"\i " + 235 + @"\-\" + 70 + @"\-\" + m_ImageFile + @"\-\NONE\-\ \-\ \-\\i", p_Top, p_Left, 235, 0);
            row.Height = 70;

            // Height is forced to 70 before Bottom is read, so the returned top is that bottom
            // plus the style's trailing space.
            return row.Bottom + StylesManager.SpaceAfter;

        }

        public override int PDFPerform(int i_Top, int i_Left, int i_Width)
        {
            if (!PDFInitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }

            return base.PDFPerform(i_Top, i_Left, i_Width);
        }

        #endregion ELEMENT IN PRINTPAGE        
    }
}
