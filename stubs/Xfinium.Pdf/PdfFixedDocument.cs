// Stand-in for Xfinium.Pdf (not served): the fixed document, its pages, information and outline.
// Pages keep what is drawn on them; Save writes the document through PdfSharpCore. A loaded file's pages are
// imported from PdfSharpCore and can be moved to another document.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf.IO;
using Xfinium.Pdf.Graphics;

namespace Xfinium.Pdf
{
    /// <summary>
    /// Pages, information and outline are held in memory here, and the whole PDF is built through
    /// PdfSharpCore only when Save or EndSave runs.
    /// </summary>
    public enum PdfVersion
    {
        Version17 = 17,
    }

    public class PdfDocumentInformation
    {
        public string Author { get; set; }
        public string Creator { get; set; }
        public string Producer { get; set; }
        public string Title { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime ModifyDate { get; set; }
    }

    public class PdfViewerPreferences
    {
        public bool DisplayDocumentTitle { get; set; }
        public bool FitWindow { get; set; }
    }

    public class PdfPage
    {
        internal PdfSharpCore.Pdf.PdfPage ImportedPage;
        internal readonly PdfGraphics PageGraphics;
        internal PdfFixedDocument Owner;

        public PdfPage()
        {
            Width = 612;
            Height = 792;
            PageGraphics = new PdfGraphics(this);
        }

        internal PdfPage(PdfSharpCore.Pdf.PdfPage i_Imported) : this()
        {
            ImportedPage = i_Imported;
            Width = i_Imported.Width.Point;
            Height = i_Imported.Height.Point;
        }

        public double Width { get; set; }
        public double Height { get; set; }
        public PdfGraphics Graphics { get { return PageGraphics; } }

        /// <summary>Ends the page while the document is being saved page by page (BeginSave).</summary>
        public void Save()
        {
            PageGraphics.CompressAndClose();
        }
    }

    public class PdfPageCollection : IEnumerable<PdfPage>
    {
        private readonly List<PdfPage> m_Pages = new List<PdfPage>();
        private readonly PdfFixedDocument m_Owner;

        internal PdfPageCollection(PdfFixedDocument i_Owner)
        {
            m_Owner = i_Owner;
        }

        public int Count { get { return m_Pages.Count; } }
        public PdfPage this[int i_Index] { get { return m_Pages[i_Index]; } }

        public PdfPage Add()
        {
            PdfPage l_Page = new PdfPage();
            Add(l_Page);
            return l_Page;
        }

        public void Add(PdfPage i_Page)
        {
            i_Page.Owner = m_Owner;
            m_Pages.Add(i_Page);
        }

        internal int IndexOf(PdfPage i_Page)
        {
            return m_Pages.IndexOf(i_Page);
        }

        public IEnumerator<PdfPage> GetEnumerator() { return m_Pages.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_Pages.GetEnumerator(); }
    }

    public enum PdfOutlineItemVisualStyle
    {
        Italic = 1,
        Bold = 2,
    }

    public class PdfOutlineItemCollection : List<PdfOutlineItem>
    {
    }

    public class PdfOutlineItem
    {
        public string Title { get; set; }
        public Graphics.PdfRgbColor Color { get; set; }
        public bool Expanded { get; set; }
        public PdfOutlineItemVisualStyle VisualStyle { get; set; }
        public Actions.PdfGoToAction Action { get; set; }
        public PdfOutlineItemCollection Items { get; } = new PdfOutlineItemCollection();
    }

    public class PdfFixedDocument
    {
        private Stream m_SaveStream;

        public PdfFixedDocument()
        {
            Pages = new PdfPageCollection(this);
            DocumentInformation = new PdfDocumentInformation();
            ViewerPreferences = new PdfViewerPreferences();
            PdfVersion = PdfVersion.Version17;
        }

        /// <summary>Opens a PDF file; its pages are kept as they are.</summary>
        public PdfFixedDocument(string i_FilePath) : this()
        {
            // The loaded file's outline is not read into Outline in this stub, unlike Xfinium.Pdf,
            // which loads a file's existing outline.
            PdfSharpCore.Pdf.PdfDocument l_Source = PdfReader.Open(i_FilePath, PdfDocumentOpenMode.Import);
            DocumentInformation.Title = l_Source.Info.Title;
            DocumentInformation.Author = l_Source.Info.Author;
            DocumentInformation.Creator = l_Source.Info.Creator;
            DocumentInformation.Producer = l_Source.Info.Producer;
            DocumentInformation.CreationDate = l_Source.Info.CreationDate;
            DocumentInformation.ModifyDate = l_Source.Info.ModificationDate;
            foreach (PdfSharpCore.Pdf.PdfPage l_Page in l_Source.Pages)
            {
                Pages.Add(new PdfPage(l_Page));
            }
        }

        public PdfPageCollection Pages { get; }
        public PdfDocumentInformation DocumentInformation { get; set; }
        public PdfViewerPreferences ViewerPreferences { get; set; }
        public PdfVersion PdfVersion { get; set; }
        public PdfOutlineItemCollection Outline { get; } = new PdfOutlineItemCollection();

        public void Save(string i_FilePath)
        {
            using (FileStream l_Stream = new FileStream(i_FilePath, FileMode.Create, FileAccess.Write))
            {
                Save(l_Stream);
            }
        }

        public void Save(Stream i_Stream)
        {
            PdfSharpCore.Pdf.PdfDocument l_Doc = Render();
            l_Doc.Save(i_Stream, false);
        }

        /// <summary>Starts a save to the stream; EndSave writes the pages added meanwhile.</summary>
        public void BeginSave(Stream i_Stream)
        {
            // Nothing reaches the stream before EndSave in this stub, unlike Xfinium.Pdf, where
            // BeginSave starts writing the document to the stream.
            m_SaveStream = i_Stream;
        }

        public void EndSave()
        {
            if (m_SaveStream != null)
            {
                Save(m_SaveStream);
                m_SaveStream = null;
            }
        }

        private PdfSharpCore.Pdf.PdfDocument Render()
        {
            PdfSharpCore.Pdf.PdfDocument l_Doc = new PdfSharpCore.Pdf.PdfDocument();
            l_Doc.Version = (int)PdfVersion;
            l_Doc.Info.Title = DocumentInformation.Title ?? "";
            l_Doc.Info.Author = DocumentInformation.Author ?? "";
            l_Doc.Info.Creator = DocumentInformation.Creator ?? "";
            if (DocumentInformation.CreationDate != DateTime.MinValue)
                l_Doc.Info.CreationDate = DocumentInformation.CreationDate;
            if (DocumentInformation.ModifyDate != DateTime.MinValue)
                l_Doc.Info.ModificationDate = DocumentInformation.ModifyDate;
            l_Doc.ViewerPreferences.DisplayDocTitle = ViewerPreferences.DisplayDocumentTitle;
            l_Doc.ViewerPreferences.FitWindow = ViewerPreferences.FitWindow;

            List<PdfSharpCore.Pdf.PdfPage> l_Written = new List<PdfSharpCore.Pdf.PdfPage>();
            foreach (PdfPage l_Page in Pages)
            {
                PdfSharpCore.Pdf.PdfPage l_Out;
                if (l_Page.ImportedPage != null)
                {
                    l_Out = l_Doc.AddPage(l_Page.ImportedPage);
                }
                else
                {
                    l_Out = l_Doc.AddPage();
                    l_Out.Width = XUnit.FromPoint(l_Page.Width);
                    l_Out.Height = XUnit.FromPoint(l_Page.Height);
                }
                if (l_Page.PageGraphics.HasContent)
                {
                    using (XGraphics l_Gfx = XGraphics.FromPdfPage(l_Out, XGraphicsPdfPageOptions.Append))
                    {
                        l_Page.PageGraphics.Replay(l_Gfx);
                    }
                }
                l_Written.Add(l_Out);
            }

            foreach (PdfOutlineItem l_Item in Outline)
            {
                AddOutline(l_Doc.Outlines, l_Item, l_Written);
            }
            return l_Doc;
        }

        private void AddOutline(PdfSharpCore.Pdf.PdfOutlineCollection i_Parent, PdfOutlineItem i_Item, List<PdfSharpCore.Pdf.PdfPage> i_Written)
        {
            PdfSharpCore.Pdf.PdfPage l_Target = null;
            if (i_Item.Action != null && i_Item.Action.Destination != null && i_Item.Action.Destination.Page != null)
            {
                int l_Index = Pages.IndexOf(i_Item.Action.Destination.Page);
                if (l_Index >= 0)
                    l_Target = i_Written[l_Index];
            }
            if (l_Target == null && i_Written.Count > 0)
                l_Target = i_Written[0];
            if (l_Target == null)
                return;

            // In this stub the item's Color and the destination's Left, Top and Zoom are not
            // written, so the entry only opens its page; Xfinium.Pdf writes the color and the view
            // of the destination into the outline.
            PdfSharpCore.Pdf.PdfOutline l_Outline = i_Parent.Add(i_Item.Title ?? "", l_Target, i_Item.Expanded);
            if (i_Item.VisualStyle == PdfOutlineItemVisualStyle.Bold)
                l_Outline.Style = PdfSharpCore.Pdf.PdfOutlineStyle.Bold;
            else if (i_Item.VisualStyle == PdfOutlineItemVisualStyle.Italic)
                l_Outline.Style = PdfSharpCore.Pdf.PdfOutlineStyle.Italic;
            foreach (PdfOutlineItem l_Child in i_Item.Items)
            {
                AddOutline(l_Outline.Outlines, l_Child, i_Written);
            }
        }
    }
}
