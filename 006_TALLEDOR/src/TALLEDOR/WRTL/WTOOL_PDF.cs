/*
 * Turns an XML description of pages into PDF pages. WPDF_TalledorService reads
 * whitespace-separated key=value options from a ProcessInstr node and keeps every Page element
 * that yields at least one valid Object; its ToPdf then renders those pages in document order,
 * handing the same option dictionary to each. Each page adds a PDF page sized from the paper
 * format, sorts its objects and renders them in that order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Xfinium.Pdf;
using Xfinium.Pdf.Graphics;
using Xfinium.Pdf.Graphics.Text;
using System.Drawing;


namespace TALLEDOR.WRTL
{
    public class WPDFTalledorObjectZOrderAscendantComparer : IComparer<WPDF_TalledorObject>
    {

        /// <summary>
        /// Orders by ZOrder ascending, then Top, then Left: two objects with ZOrder 2 and Top 10
        /// versus 20 give -1. It returns 0 only when all three values match, and List.Sort is not
        /// stable, so such ties may come out in any order.
        /// </summary>
        public int Compare(WPDF_TalledorObject i_Obj1, WPDF_TalledorObject i_Obj2)
        {
            if (i_Obj1.ZOrder < i_Obj2.ZOrder)
                return -1;
            if (i_Obj1.ZOrder > i_Obj2.ZOrder)
                return 1;
            if (i_Obj1.Top < i_Obj2.Top)
                return -1;
            if (i_Obj1.Top > i_Obj2.Top)
                return 1;
            if (i_Obj1.Left < i_Obj2.Left)
                return -1;
            if (i_Obj1.Left > i_Obj2.Left)
                return 1;
            return 0;
        }
    }

    public class WPDF_TalledorPage
    {
        private List<WPDF_TalledorObject> m_ObjectList = new List<WPDF_TalledorObject>();
        public List<WPDF_TalledorObject> ObjectList
        {
            get { return m_ObjectList; }
        }

        /// <summary>
        /// Objects whose isValid is false are dropped, so the list can end up empty.
        /// </summary>
        public WPDF_TalledorPage(XmlNode i_Node)
        {
            foreach (XmlNode l_CurNode in i_Node.SelectNodes("Object"))
            {
                WPDF_TalledorObject l_Obj = new WPDF_TalledorObject(l_CurNode);
                if (l_Obj.isValid)
                    m_ObjectList.Add(l_Obj);
            }
        }
 
        internal void ToPdf(WPDF_Document i_PdfDoc, WPDF_Paper i_PaperFormat, Dictionary<string, string> i_ProcessInstructions)
        {
            PdfPage l_Page = i_PdfDoc.internal_Pdf.Pages.Add();
            l_Page.Width = i_PaperFormat.PtWidth;
            l_Page.Height = i_PaperFormat.PtHeight;
            // Sorts the list in place, so ObjectList keeps this order after the call.
            m_ObjectList.Sort(new WPDFTalledorObjectZOrderAscendantComparer());
            foreach (WPDF_TalledorObject l_CurObj in m_ObjectList)
            {
                l_CurObj.ToPdf(i_PdfDoc, l_Page, i_ProcessInstructions);
            }
            // Called only after every object has been rendered onto the page.
            l_Page.Graphics.CompressAndClose();


        }
    }


    public class WPDF_TalledorService
    {
        private Dictionary<string, string> m_ProcessInstructions = new Dictionary<string, string>();
        public Dictionary<string, string> ProcessInstructions
        {
            get { return m_ProcessInstructions; }
        }

        private List<WPDF_TalledorPage> m_PagesList = new List<WPDF_TalledorPage>();

        public WPDF_TalledorService(XmlDocument i_Document)
        {
            XmlNode l_Node = i_Document.SelectSingleNode("//ProcessInstr");
            if (l_Node != null)
            {
                // Split() with no arguments breaks on any whitespace, so a value cannot hold a
                // space; "dpi=300 duplex" gives dpi as "300" and duplex as "".
                string[] l_Options = l_Node.InnerText.Split();
                foreach (string l_Opt in l_Options)
                {
                    if (l_Opt.Trim() != "")
                    {
                        // Only the first two parts are used, so "a=b=c" stores "b"; the first
                        // occurrence of a key wins and later duplicates are ignored.
                        string[] l_OptCouple = l_Opt.Trim().Split('=');
                        string l_Key = l_OptCouple[0].Trim();
                        if ((l_Key != "") && (!m_ProcessInstructions.ContainsKey(l_Key)))
                        {
                            if (l_OptCouple.Length == 1)
                                m_ProcessInstructions.Add(l_Key, "");
                            else
                                m_ProcessInstructions.Add(l_Key, l_OptCouple[1].Trim());
                        }
                    }
                }
            }
            foreach (XmlNode l_CurNode in i_Document.SelectNodes("//Page"))
            {
                WPDF_TalledorPage l_Page = new WPDF_TalledorPage(l_CurNode);
                // Pages without valid objects are skipped, so the PDF can have fewer pages than
                // there are Page elements.
                if (l_Page.ObjectList.Count > 0)
                {
                    m_PagesList.Add(l_Page);
                }
            }
        }

        public void ToPdf(WPDF_Document i_PdfDoc, WPDF_Paper i_OutputFormat)
        {
            foreach (WPDF_TalledorPage l_CurPage in m_PagesList)
            {
                l_CurPage.ToPdf(i_PdfDoc, i_OutputFormat, m_ProcessInstructions);
            }
        }

    }
}
