/*
 * Builds the RS_Text recordset for a selected XML block and adds revision bars beside it.
 * PerformDocument resets the revision state, picks a display area from the context flags, and
 * calls BuildDocument, which clears shared state, lays out and positions the block, writes its
 * rows and closes with an end mark, returning the document's bottom. The Open and Close methods
 * collect revision spans into static lists; after the build PerformDocument closes any still-open
 * span at that bottom, turns each span into a bar row, and writes the recordset out. Ordinary and
 * coc revisions are tracked separately under the same rules.
 */
using System.Collections.Generic;
using System.Xml;
using System;
using static MRO.CORE.Recordsets;
using TALLEDOR.WRTL;


namespace MRO.CORE
{
    /// <summary>
    /// Provide the capability to manage the construction of RS_Text
    /// </summary>
    public class TextManager
    {
        #region "Private Members"
        /// <summary>
        /// A vertical span from Top to Bottom; Height is their difference, e.g. 120 to 300 gives
        /// 180, and is zero or negative when Bottom is not below Top.
        /// </summary>
        private class RevisionDescriptor
        {
            public int Top;
            public int Bottom;
            public int Height
            {
                get
                {
                    return Bottom - Top;
                }
            }

            public RevisionDescriptor()
            {

            }

            public RevisionDescriptor(int i_Top, int i_Bottom)
            {
                Top = i_Top;
                Bottom = i_Bottom;
            }
        }
        #endregion

        //REvisions
        #region "Revisions"
        static List<RevisionDescriptor> m_RevisionMarks = new List<RevisionDescriptor>();

        /// <summary>
        /// Top of the revision currently open, with 0 meaning none is open; because of that a
        /// revision cannot start at position 0.
        /// </summary>
        static int m_CurrentRevisionTop = 0;

        /// <summary>
        /// Same scheme as the two fields above, kept apart for coc revisions.
        /// </summary>
        static List<RevisionDescriptor> m_CocRevisionMarks = new List<RevisionDescriptor>();

        static int m_CurrentCocRevisionTop = 0;
        #endregion

        #region "Public Members"
        #region "BuildDocument : build the RS_TEXT version of a document including the selected pow XML node"
        /// <summary>
        /// build the RS_TEXT version of a document including the selected block XML node
        /// </summary>
        public static bool PerformDocument(XmlNode i_SelectedBlock)
        {
            // The lists and open tops are static and outlive each call, so they are reset before a
            // new document is built.
            m_RevisionMarks.Clear();
            m_CurrentRevisionTop = 0;
            m_CocRevisionMarks.Clear();
            m_CurrentCocRevisionTop = 0;

            TalledorArea                               l_DisplayArea;

            // Full screen takes precedence over the image check and leaves RecordsetText.Split at
            // whatever it was last set to.
            if (MRO_CONTEXT.DU_FullScreen)
            {
                l_DisplayArea                       = MRO_CONTEXT.TextFullScreenArea;
            }
            else
            {
                // The leading // makes the query search the whole owner document, so an image
                // reference anywhere in it selects the split area.
                if (i_SelectedBlock != null && i_SelectedBlock.SelectNodes("//REF[@type='image']").Count > 0)
                {
                    l_DisplayArea                   = MRO_CONTEXT.TextSplittedArea;
                    RecordsetText.Split             = true;
                }
                else
                {
                    l_DisplayArea                   = MRO_CONTEXT.TextAloneArea;
                    RecordsetText.Split             = false;
                }
            }

            // Printing overrides every choice above with the A4 PDF area and no split.
            if (MRO_CONTEXT.DU_Print)
            {
                l_DisplayArea                      = MRO_CONTEXT.Print_PDF_A4;
                RecordsetText.Split                = false;
            }
            
            int l_MaxY                                             = BuildDocument(i_SelectedBlock, l_DisplayArea);

            // Zero means nothing was built, for example for a null block; revision bars and the
            // XML write are then skipped.
            if (l_MaxY == 0)
            {
                return false;
            }

            //last revision
            if(m_CurrentRevisionTop > 0)
            {
                m_RevisionMarks.Add(new RevisionDescriptor(m_CurrentRevisionTop, l_MaxY));
            }
            if(m_CurrentCocRevisionTop > 0)
            {
                m_CocRevisionMarks.Add(new RevisionDescriptor(m_CurrentCocRevisionTop, l_MaxY));
            }

            foreach (RevisionDescriptor l_Mark in m_RevisionMarks)
            {
                // Spans with no height, such as a close at the same position as its open, produce
                // no bar; bars sit one level above the display area.
                if (l_Mark.Top > 0 && l_Mark.Height > 0)
                {
                    RecordsetText.Rows.Add(GetRevisionMark(l_Mark, l_DisplayArea.Zorder + 1, false));
                }
            }

            foreach (RevisionDescriptor l_Mark in m_CocRevisionMarks)
            {
                if (l_Mark.Top > 0 && l_Mark.Height > 0)
                {
                    RecordsetText.Rows.Add(GetRevisionMark(l_Mark, l_DisplayArea.Zorder + 1, true));
                }
            }

            // Written only after every bar row has been added, so the output includes them.
            RecordsetText.XMLWrite();

            return true;
        }


        /// <summary>
        /// Open a revision
        /// </summary>
        public static void OpenRevision(int i_Position)
        {
            // Only the first open counts until a close: Open(100), Open(250), Close(400) records a
            // single span from 100 to 400.
            if(m_CurrentRevisionTop == 0)
            {
                m_CurrentRevisionTop            = i_Position;
            }
        }


        /// <summary>
        /// Close a revision
        /// </summary>
        public static void CloseRevision(int i_Position)
        {
            // A close with no open revision is ignored.
            if(m_CurrentRevisionTop > 0)
            {
                m_RevisionMarks.Add(new RevisionDescriptor(m_CurrentRevisionTop, i_Position));
                m_CurrentRevisionTop            = 0;
            }
        }


        /// <summary>
        /// Open a coc revision
        /// </summary>
        public static void OpenCocRevision(int i_Position)
        {
            // Same rule as OpenRevision, applied to the coc list.
            if(m_CurrentCocRevisionTop == 0)
            {
                m_CurrentCocRevisionTop         = i_Position;
            }
        }


        /// <summary>
        /// Close a coc revision
        /// </summary>
        public static void CloseCocRevision(int i_Position)
        {
            // Same rule as CloseRevision, applied to the coc list.
            if(m_CurrentCocRevisionTop > 0)
            {
                m_CocRevisionMarks.Add(new RevisionDescriptor(m_CurrentCocRevisionTop, i_Position));
                m_CurrentCocRevisionTop         = 0;
            }
        }
        #endregion
        #endregion


        #region "Private Members"
        #region "LoadDocument : Build the RS_TEXT"
        /// <summary>
        /// Build the row drawing a revision mark.
        /// </summary>
        private static ROW_Text GetRevisionMark(RevisionDescriptor i_Mark, int i_ZOrder, bool l_IsCocRev)
        {
            // Both kinds are 5 wide with an empty caption; ordinary bars start at Left 5 and coc
            // bars at Left 10, so the two lie side by side, 5 to 10 and 10 to 15, without overlap.
            // Left is absolute and does not follow the display area.
            ROW_Text                                l_Mark                                  = new ROW_Text();

            l_Mark.Style                                                                    = "";
            l_Mark.TextAlign                                                                = 0;
            l_Mark.FontSize                                                                 = 1;
            l_Mark.FontStyle                                                                = 1;
            l_Mark.ForeColor                                                                = "255255255";
            l_Mark.Caption                                                                  = "";
            if(l_IsCocRev)
            {
                l_Mark.BackColor                                                            = "000152070";
                l_Mark.Left                                                                 = 10;
            }
            else
            {
                l_Mark.BackColor                                                            = MRO_CONSTANTS.RevisionColor("R");
                l_Mark.Left                                                                 = 5;
            }
            
            l_Mark.BackgroundType                                                           = 1;
            l_Mark.Fontname                                                                 = "Arial";
            l_Mark.ZOrder                                                                   = i_ZOrder;
            l_Mark.Top                                                                      = i_Mark.Top;
            l_Mark.Width                                                                    = 5;
            l_Mark.Height                                                                   = i_Mark.Height;
            l_Mark.Action                                                                   = "";
            l_Mark.Process                                                                  = "";
            l_Mark.SenderID                                                                 = 0;
            l_Mark.Visible                                                                  = true;
            
            return l_Mark;
        }


        /// <summary>
        /// Build the RS_TEXT containing the document described in the XML.
        /// </summary>
        private static int BuildDocument(XmlNode i_SelectedBlock, TalledorArea i_DisplayArea)
        {
            // A null block reports an error and returns 0, which PerformDocument reads as failure.
            if (i_SelectedBlock == null)
            {
                RecordSetError.ShowError(GeneralErrorEnum.NoTextForSelectedEffect, "", "");
                return 0;
            }

            // Shared references, recordset rows and context lists are reset so nothing from a
            // previous document carries over.
            Reference.Reset();
            RecordsetText.Clean();

            MRO_CONTEXT.ListNumbering.Clear();
            MRO_CONTEXT.ListTitles.Clear();
            MRO_CONTEXT.ListEffectivities.Clear();
            // -1 marks the offset as not yet set; if the build leaves it so, it is forced to 0 at
            // the end.
            MRO_CONTEXT.TextOffset = -1;

            HightLigth.Init(MRO_CONTEXT.WordsToHighlight);

            //position
            int                                     l_X                             = i_DisplayArea.Left + 20;
            int                                     l_PrintedWidth                  = i_DisplayArea.Width - 20;
            
            //build and perform the selected block:
            Block                                   l_Block                     = null;
            // A BLOCK node is loaded directly; any other node is loaded as a Marquee whose Content
            // must be a Block, or the cast throws InvalidCastException.
            if(i_SelectedBlock.Name              == "BLOCK")
            {
                l_Block                             = new Block();
                l_Block.Level                       = i_DisplayArea.Zorder;
                l_Block.Load(i_SelectedBlock);
            }
            else
            {
                Marquee l_Marquee                   = new Marquee();
                l_Marquee.Level                     = i_DisplayArea.Zorder;
                l_Marquee.Load(i_SelectedBlock);

                l_Block                             = (Block)l_Marquee.Content;
                // Level is set on the content again after the marquee has loaded it.
                l_Block.Level                       = i_DisplayArea.Zorder;
            }

            // Layout with the width comes before positioning, and both before writing rows, since
            // TextArea is read below.
            l_Block.Perform(l_PrintedWidth);
            l_Block.Posionate(l_X, i_DisplayArea.Top);

            //build the RS_TEXT
            l_Block.WriteRSText(0, 0);

            //Write the end doc mark:
            ROW_Text                                l_EndDocMark                    = new ROW_Text();
            // The end mark is a white dot on a white background, 20 by 20, one level above the
            // display area, at the block's left edge just under its bottom: Top 100 and Height 900
            // put it at 1000.
            l_EndDocMark.Style                                                      = "EndDocMark";
            l_EndDocMark.TextAlign                                                  = 2;
            l_EndDocMark.FontSize                                                   = 20;
            l_EndDocMark.FontStyle                                                  = 1;
            l_EndDocMark.ForeColor                                                  = "255255255";
            l_EndDocMark.BackColor                                                  = "255255255";
            l_EndDocMark.BackgroundType                                             = 0;
            l_EndDocMark.Fontname                                                   = "Arial";
            l_EndDocMark.ZOrder                                                     = i_DisplayArea.Zorder + 1;
            l_EndDocMark.Left                                                       = l_Block.TextArea.Left;
            l_EndDocMark.Top                                                        = l_Block.TextArea.Top + l_Block.TextArea.Height;
            l_EndDocMark.Width                                                      = l_EndDocMark.FontSize;
            l_EndDocMark.Height                                                     = l_EndDocMark.FontSize;
            l_EndDocMark.Caption                                                    = ".";
            l_EndDocMark.Action                                                     = "";
            l_EndDocMark.Process                                                    = "";
            l_EndDocMark.SenderID                                                   = 0;
            l_EndDocMark.Visible                                                    = true;

            RecordsetText.Rows.Add(l_EndDocMark);

            if(MRO_CONTEXT.TextOffset == -1)
            {
                MRO_CONTEXT.TextOffset = 0;
            }

            // The same bottom as the end mark's top becomes l_MaxY; a bottom of exactly 0 would
            // also be read as failure.
            return l_Block.TextArea.Top + l_Block.TextArea.Height;
        }
        #endregion
        #endregion
    }
}
