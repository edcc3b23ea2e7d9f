/*
 * Holds one signature block's signer name and date, read from the SIGNNAME and SIGNDATE attributes
 * when the element is built, and lays the block out on the page. The name row is built separately
 * by CreateRow, which must run before Perform, because Perform only repositions and adds that
 * prebuilt row. Perform then stacks the name, either a signature image (handled by SIGNIMG) or a
 * "None" placeholder, and a date row. Their order depends on the SEWC flag of the current document
 * unit.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Globalization;

namespace MRO.CORE.AJCP
{
    public class SIGNDATA : AJCP_ELEMENT
    {
        /// <summary>
        /// Assigned only by CreateRow and null until then, so Perform depends on CreateRow having
        /// been called first.
        /// </summary>
        private ROW_Text m_SignName;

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
            get { return ItemXmlModeEnum.Container; }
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
                strOutList.Add("METSAPP");
                strOutList.Add("VPAPP");
                strOutList.Add("GCAAAPP");
                strOutList.Add("RAISEBY");
                strOutList.Add("CHECKBY");
                return strOutList;
            }
        }

        public override List<string> ChildsLists
        {
            get
            {
                List<string> strOutList = new List<string>();
                strOutList.Add("SIGNIMG");
                strOutList.Add("ISEMPTY");
                return strOutList;
            }
        }

        public override List<string> AttributesList
        {
            get
            {
                List<string> strOutList = new List<string>();
                strOutList.Add("SIGNNAME");
                strOutList.Add("SIGNDATE");
                strOutList.Add("SIGNPIN");
                strOutList.Add("STAMPED");
                return strOutList;
            }
        }

        public ROW_Text SignName
        {
            get { return m_SignName; }
        }

        #endregion ELEMENT CHARACTERIZATION
        
        /// <summary>
        /// Display date. It holds the reformatted date when SIGNDATE parses, and otherwise the
        /// value built from the raw attribute in the constructor.
        /// </summary>
        private string m_Date = "";
        private string m_Name = "";

        // CONSTRUCTOR
        public SIGNDATA(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node,i_ParentElement)
        {
            // On an invalid node the name and date stay empty and no date parsing is attempted.
            if (!p_isValid)
            {
                return;
            }

            m_Name = GetAttributeValue("SIGNNAME");
            m_Date = "DATE:" + GetAttributeValue("SIGNDATE");
            DateTime dtParsed;

            // Ce format fix doit etre celui du XML original => pas de changement de format dans les YEAR->XML
            if (DateTime.TryParseExact(GetAttributeValue("SIGNDATE"), "yyyyMMdd", new CultureInfo("en-US"),
                       DateTimeStyles.None, out dtParsed))
            {
                // An eight-digit value in yyyyMMdd order is rewritten as dd-MM-yyyy with hyphens.
                // Any value that does not parse keeps the fallback assigned above.
                m_Date = dtParsed.ToString("dd-MM-yyyy");
            }
        }

        public void CreateRow(int i_Width)
        {
            // The row is built at whatever p_Top and p_Left hold now, with the caller's width.
            // Perform later overwrites Top and Left, so only the text and width set here carry
            // over. SIGNLIST calls this before it reads each block's height.
            m_SignName = CreateRow(StyleEnum.Default, m_Name, p_Top, p_Left, i_Width, 0);
        }

        #region ELEMENT IN PRINTPAGE

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }


            // In SEWC the signature image comes first, then the name, then the date. Otherwise the
            // name comes first.
            if (MRO_CONTEXT.CurrentAJCP_DU.isSewc)
            {
                // An ISEMPTY child, or no children at all, means there is no image. A "None" row
                // is added and the top advances by a fixed 70 plus spacing, which matches the
                // height SIGNIMG forces on its image row.
                if (p_SourceNode.SelectSingleNode("ISEMPTY") != null || p_SourceNode.ChildNodes.Count == 0)
                {
                    this.AddRow(StyleEnum.Default, "None", p_Top, p_Left, p_Width, 0);
                    p_Top += 70 + StylesManager.SpaceAfter;
                }
                else
                {
                    SIGNIMG signIMG = new SIGNIMG(p_SourceNode.SelectSingleNode("SIGNIMG"), this);

                    p_Top = signIMG.Perform(p_Top, p_Left, p_Width);
                }

                m_SignName.Top = p_Top;
                m_SignName.Left = p_Left;

                // The name row's bottom becomes the new top, so the date row follows directly
                // below it.
                p_Top = AddRow(m_SignName).Bottom;
                // The date row ends the block and adds the style's trailing space. The returned
                // top is where the next sibling starts.
                p_Top = AddRow(StyleEnum.Default, "DATE:" + m_Date, p_Top, p_Left, p_Width, 0).Bottom + StylesManager.SpaceAfter;
            }
            else
            {
                m_SignName.Top = p_Top;
                m_SignName.Left = p_Left;

                p_Top = AddRow(m_SignName).Bottom;

                if (p_SourceNode.SelectSingleNode("ISEMPTY") != null || p_SourceNode.ChildNodes.Count == 0)
                {
                    this.AddRow(StyleEnum.Default, "None", p_Top, p_Left, p_Width, 0);
                    p_Top += 70 + StylesManager.SpaceAfter;
                }
                else
                {
                    SIGNIMG signIMG = new SIGNIMG(p_SourceNode.SelectSingleNode("SIGNIMG"), this);

                    p_Top = signIMG.Perform(p_Top, p_Left, p_Width);
                }

                p_Top = AddRow(StyleEnum.Default, "DATE:" + m_Date, p_Top, p_Left, p_Width, 0).Bottom + StylesManager.SpaceAfter;
            }

            return p_Top;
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
