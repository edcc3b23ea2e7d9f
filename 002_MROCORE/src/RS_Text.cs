/*
 * Holds the text rows of one displayed document and writes them, followed by the inline pictures
 * recordset, through the base recordset writer. Rows come from XML, from a copied recordset or
 * from the format builders (S1000D, FOPS, ATA_V6, AJCP). Those builders measure each caption with
 * TextSplitter to set the row's height and width. PerformHighLight rewrites captions for the
 * search words and appends hidden marker rows, and GotoNextHighlightMark shows one marker at a
 * time and scrolls the text load to it. NextStep and StepOpenTask read the current attachment's
 * step from RecordsetJobcards, draw separators above SUBTASK rows and open a comment pad at the
 * active subtask, pushing lower rows down. Every path that changes rows shares m_Rows, and most of
 * them end with XMLWrite.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
namespace MRO.CORE
{
    /// <summary>
    /// Rows are written in list order, so builders that append later sit later in the output,
    /// whatever their Top or ZOrder.
    /// </summary>
    public class RS_Text: TALLEDOR.WRTL.TalledorRecordset
    {
        int txpbottom;
        /// <summary>
        /// Height returned by the last SetTextPad call plus 6. Top_Ajustement shifts lower rows
        /// down by this amount to make room for the pad.
        /// </summary>
        int txpheight;
        /// <summary>
        /// Parsed from the attachment's CurrentStep string, or 0 when that fails. StepTaskComplete
        /// treats the value 42 as finished, and NextStep assigns 42 when a task ends.
        /// </summary>
        public int CurrentStep = 0;
        /// <summary>
        /// Recomputed by StepTaskComplete as one plus the number of SUBTASK rows, so a text with
        /// three subtasks has MaxStep 4.
        /// </summary>
        public int MaxStep = 0;
        /// <summary>
        /// Counter taken and then post-incremented by the FOPS, ATA and AJCP row creators, so each
        /// created row gets the next number. Only those creators change it; Clean and Load leave it
        /// as it is.
        /// </summary>
        public int ID = 0;
        /// <summary>
        /// When true, separator rows take the width of TextSplittedArea instead of TextArea.
        /// StepOpenTask then also generates and prints the PDF pictures.
        /// </summary>
        public bool Split = false;
        /// <summary>
        /// Threshold for Top_Ajustement; rows with a Top strictly greater than this value move.
        /// NextStep also raises it to the lowest row Top it visits.
        /// </summary>
        private int currentTop;
        /// <summary>
        /// Height of the last subtask or row NextStep looked at. It is used for the scroll offset
        /// and the size of the end comment pad.
        /// </summary>
        private int currentHeight;
        private int currentWidth = 0;
        private const long IOS_GRAPHIC_THRESOLD = 200L * 1024 * 1024; //Thresold for iOS Graphic allocation performance

        public override string Name
        {
            get { return "TEXT_TEXT"; }
        }

        /// <summary>
        /// Holds text rows together with generated rows: highlight markers, step separators and
        /// revision bars. All of them are serialized by XMLWrite.
        /// </summary>
        List<ROW_Text> m_Rows = new List<ROW_Text>();
        /// <summary>
        /// The setter swaps the list reference itself; later Add calls, including those that go
        /// through this property, target the new list.
        /// </summary>
        public List<ROW_Text> Rows
        {
            get { return m_Rows; }
            set { m_Rows = value; }
        }
        
        /// <summary>
        /// Each marker here is also an element of m_Rows. PerformHighLight removes them from m_Rows
        /// by reference before it builds new ones.
        /// </summary>
        List<ROW_Text> m_SearchHighlightMarkerList = new List<ROW_Text>();
        /// <summary>
        /// -1 means no marker is selected; otherwise this is an index into
        /// m_SearchHighlightMarkerList.
        /// </summary>
        int m_SearchHighlightIndex = -1;
        public int SearchHighlightIndex { get { return m_SearchHighlightIndex; } }
        public int SearchHighlightCount { get { return m_SearchHighlightMarkerList.Count; } }
        /// <summary>
        /// Compared by reference in PerformHighLight. A call with the same object keeps the
        /// selected marker; any other object restarts at the first marker.
        /// </summary>
        object m_SearchHighlightSource = null;

        /// <summary>
        /// Scans every row's PictureSubrows and returns on the first subrow whose Type, uppercased
        /// invariantly, equals "IMAGE". It returns false when there are no rows.
        /// </summary>
        public Boolean HasPictures
        {
            get
            {
                foreach (ROW_Text row in m_Rows)
                {
                    foreach (ROW_PictureListItem Sousrow in row.PictureSubrows)
                    {
                        if (Sousrow.Type.ToUpperInvariant() == "IMAGE")
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }


		/// <summary>
		/// Starts with an empty row list and no highlight state.
		/// </summary>
		public RS_Text()
		{
		}

		/// <summary>
		/// Each source row goes through the ROW_Text copy constructor into a new list. Search
		/// markers and the highlight index are not carried over and start empty. When i_WriteXml is
		/// true, the copy is serialized at once.
		/// </summary>
		public RS_Text(RS_Text i_Source, bool i_WriteXml)
		{
			foreach (ROW_Text sourceRow in i_Source.Rows)
			{
				m_Rows.Add(new ROW_Text(sourceRow));
			}
			if (i_WriteXml) { XMLWrite(); }
		}

        /// <summary>
        /// On an empty list this returns a new ROW_Text that is not added to m_Rows.
        /// S1000D_AddRowBelow then takes its Left and Bottom from that default row.
        /// </summary>
        public ROW_Text LastRow
        {
            get
            {
                if (m_Rows.Count == 0)
                { return new ROW_Text(); }
                else
                { return m_Rows[m_Rows.Count - 1]; }
            }
        }
		
		/// <summary>
		/// Also clears the inline pictures recordset, so loading text drops pictures loaded
		/// earlier, and the search markers, which PerformHighLight puts on the new rows.
		/// </summary>
		public override void Clean()
		{
			m_Rows.Clear();
            m_SearchHighlightMarkerList.Clear();
            Recordsets.RecordsetInlinePictures.Clean();
		}
		
		/// <summary>
		/// Writes exactly two default rows to the XML output, then empties the list again. The
		/// written output therefore holds two blank rows while memory holds none. Inline pictures
		/// are initialised afterwards.
		/// </summary>
		public override void Init()
		{
			m_Rows.Clear();
            m_Rows.Add(new ROW_Text());
            m_Rows.Add(new ROW_Text());
            XMLWrite();
            m_Rows.Clear();
            Recordsets.RecordsetInlinePictures.Init();
        }
        public override void XMLWrite()
        {
            // Rows are emitted between BeginWrite and EndWrite through p_RSWriter, and hidden
            // markers and separators are included. The inline pictures recordset writes its own
            // output after this one has ended.
            BeginWrite();
            foreach (ROW_Text row in m_Rows)
            {
                row.XMLWrite(p_RSWriter);
            }
            EndWrite();
            Recordsets.RecordsetInlinePictures.XMLWrite();
        }
		/// <summary>
		/// Runs the search highlight on every caption and collects one marker per row where a match
		/// was found. Calling it again rebuilds the marker list from scratch; for the same i_Source (a data
		/// unit drawn again: another page of it, another display mode) it keeps the hit shown and the place.
		/// </summary>
		public void PerformHighLight(object i_Source)
		{
            // A printed text carries no marks; those of the text on screen stay as they are.
            if (MRO_CONTEXT.DU_Print) return;
            // Example: the same source with index 2 keeps 2, but only if at least three markers
            // exist after the rebuild. A different source gives -1, which makes
            // GotoNextHighlightMark start at marker 0.
            int l_Shown = (i_Source == m_SearchHighlightSource) ? m_SearchHighlightIndex : -1;
            m_SearchHighlightSource = i_Source;
            // Without this removal, markers from the previous call would stay among the rows and
            // be written again, now detached from the marker list.
            m_Rows.RemoveAll(m_SearchHighlightMarkerList.Contains);
            m_SearchHighlightMarkerList.Clear();
            m_SearchHighlightIndex = -1;
            // With no search words, the method leaves no markers and the index at -1, and it does
            // not run the highlighter.
            if (MRO_CONTEXT.WordsToHighlight == "") {
                return; }
			// The highlighter is primed once with the words. Each caption is then passed through
			// Perform, and HightlightFound is read after each call, so a row gets at most one
			// marker however many matches it has.
			HightLigth.Init(MRO_CONTEXT.WordsToHighlight);
			foreach (ROW_Text row in m_Rows)
			{
				row.Caption = HightLigth.Perform(row.Caption);
                if (HightLigth.HightlightFound)
                {
                    // The marker is placed at the matching row's Top and is 20 by 20, because
                    // CreateHighlightMark copies Width into Height.
                    m_SearchHighlightMarkerList.Add(CreateHighlightMark(row.Top, row.Height));
                }
			}
            // Markers are appended only after the caption loop, because adding to m_Rows inside
            // that foreach would invalidate its enumerator and throw.
            foreach (ROW_Text row in m_SearchHighlightMarkerList)
            {
                m_Rows.Add(row);
            }
            // Restores the marker that was shown for the same source. If the rebuild produced
            // fewer markers, the code falls through and selects the first marker.
            if (l_Shown >= 0 && l_Shown < m_SearchHighlightMarkerList.Count)
            {
                m_SearchHighlightIndex = l_Shown;
                m_SearchHighlightMarkerList[l_Shown].Visible = true;
                return;
            }
            // The index is -1 here, so this selects marker 0, makes it visible and scrolls to it.
            // It returns silently when nothing matched.
            GotoNextHighlightMark();
        }

        public ROW_Text CreateHighlightMark(int i_Top,int i_Height)
        {
            // The second constructor argument is the ZOrder, as in S1000D_AddRowBelow; 26 puts the
            // marker just above the revision bars at 25. The row is only built here, and the
            // caller adds it to the lists.
            ROW_Text result = new ROW_Text(ATA_V6.StylesManager.Styles[ATA_V6.StyleEnum.HighlightMarker], 26);
            result.Left = 0;
            result.Width = 20;
            result.Top = i_Top;
            result.Height = result.Width;
            result.Caption = "►";
            result.Visible = false;//to be visible on demande only
            return result;

        }


        /// <summary>
        /// With zero markers nothing changes, not even the scroll. With one marker the index stays
        /// 0. With more, the first call selects 0, and later calls hide the current marker and
        /// wrap, so with three markers index 2 goes to (2+1)%3 = 0.
        /// </summary>
        public void GotoNextHighlightMark()
        {
            switch (m_SearchHighlightMarkerList.Count)
            {
                case 0:
                    return;//do not go further if there is no highlight
                case 1:
                    m_SearchHighlightIndex = 0;
                    break;  
                default:
                    if (m_SearchHighlightIndex<0) 
                    { 
                        m_SearchHighlightIndex = 0; 
                    }
                    else //hide the current marker before moving to the next one
                    {
                        m_SearchHighlightMarkerList[m_SearchHighlightIndex].Visible = false;
                        m_SearchHighlightIndex = (int)((m_SearchHighlightIndex + 1) % m_SearchHighlightMarkerList.Count);
                    }
                    break;
            }
            m_SearchHighlightMarkerList[m_SearchHighlightIndex].Visible = true;
            
            
            // The reference line is a quarter of the way down the text area. For example, Top 100
            // and Height 400 give 200.
            int TextAreaTopThird = MRO_CONTEXT.TextAloneArea.Top + (int)(MRO_CONTEXT.TextAloneArea.Height / 4);
            // In full-screen text mode the same quarter line is computed from TextFullScreenArea
            // instead.
            if (DisplayManager.DisplayMode == DisplayModesEnum.TEXT_FULLSCREEN)
            {
                TextAreaTopThird = (int)(MRO_CONTEXT.TextFullScreenArea.Top + (MRO_CONTEXT.TextFullScreenArea.Height / 4));
            }
            // Example: the reference line is 200 and the marker Top is 650, so the text load
            // scrolls to 450 and the marker lands on the line. A marker at or above the line
            // resets the scroll to the start.
            if (m_SearchHighlightMarkerList[m_SearchHighlightIndex].Top > TextAreaTopThird)
            {
                Recordsets.RecordsetLoads.SetVerticalPosition(TextPadIndexEnum.TextLoad, (int)m_SearchHighlightMarkerList[m_SearchHighlightIndex].Top - TextAreaTopThird);
            }
            else
            {
                Recordsets.RecordsetLoads.ResetPosition(TextPadIndexEnum.TextLoad);
            }
		}
		
        public void Load()
        {
            // Reads from the base recordset's RSFileName.
            Load(RSFileName);
        }
        
        public void Load(string i_FileName)
		{
			XmlDocument xdoc = new XmlDocument();
			// XmlDocument.Load throws on a missing file or malformed XML. This happens before
			// Clean runs, so the current rows and pictures are kept on failure.
			xdoc.Load(i_FileName);
			Load(xdoc);
		}

		public void Load(XmlDocument i_XmlDoc)
		{
			// Clean also empties the search markers and the inline pictures recordset, so the
			// loaded rows stand alone.
			Clean();
			// Only row elements under xml/data are read, in document order. A document without
			// them leaves the recordset empty.
			XmlNodeList Rows = i_XmlDoc.SelectNodes("xml/data/row");
			foreach( XmlNode row in Rows)
			{
				m_Rows.Add(new ROW_Text(row));
			}
		}
        /// <summary>
        /// Hides every row whose height is exactly 2, which is the height the step code gives its
        /// separators. The separators stay in the list, just invisible, before new ones are drawn.
        /// </summary>
        public void ClearLine(List<ROW_Text> foreachRow)
        {
           for (int i = 0; i < foreachRow.Count; i++)
           {
                if(foreachRow[i].Height == 2)
               {
                    foreachRow[i].Visible = false;
               }
                // Serialization runs once after each row is checked, so an empty list writes
                // nothing and a list of n rows writes n times.
                XMLWrite();
           }           
        }
        /// <summary>
        /// Shifts rows strictly below currentTop by the last pad height. Rows at or above it keep
        /// their position.
        /// </summary>
        private void Top_Ajustement()
        {
                // Example: currentTop 299 and txpheight 86 move a row at Top 300 to 386, while a
                // row at 299 stays where it is.
                foreach (ROW_Text row in m_Rows)
                {
                    if(row.Top > currentTop)
                    {
                         row.Top =  row.Top + txpheight;
                    }
                }
            
        }
        /// <summary>
        /// Advances the current job card attachment by one subtask. It draws separators above the
        /// subtasks already done and opens a comment pad at the next one. At the last step it marks
        /// the task finished, and in every case it stores the step back on the attachment.
        /// </summary>
        public void NextStep()
        {
            RS_Jobcards jobcardrs = Recordsets.RecordsetJobcards;

            try
            {
                // Any failure is caught and the step starts from 0, whether the string does not
                // parse or the job card or attachment index lookup fails.
                CurrentStep = int.Parse(jobcardrs.JobCardList[jobcardrs.Current_Jobcard].AttachList[jobcardrs.Current_Attachment].CurrentStep); 
            }
            catch(Exception)
            {
                CurrentStep = 0;
            }
            if (jobcardrs.JobCardList[jobcardrs.Current_Jobcard].Statut == enumStatutJobcard.todo)
            {
                jobcardrs.JobCardList[jobcardrs.Current_Jobcard].Statut = enumStatutJobcard.pending;
            }
            // Counts the SUBTASK rows already passed in this call.
            int StepReached = 0; 

            // The loops iterate over this snapshot because they append separators to m_Rows;
            // enumerating m_Rows directly while adding to it would throw.
            List<ROW_Text> ForeachRow = new List<ROW_Text>(m_Rows);
            ClearLine(ForeachRow);
            // This call also refreshes MaxStep, which the end-of-task test below depends on.
            if (StepTaskComplete() == false)
            {
                foreach (ROW_Text row in ForeachRow)
                {  
                    // The match is a case-sensitive substring test on the caption, so any caption
                    // containing SUBTASK counts as a step boundary.
                    if (row.Caption.Contains("SUBTASK"))//if the row is a suptask
                    {
                        ROW_Text row0 = new ROW_Text();
                        row0.Left = 0;
                        row0.Height = 2;
                        row0.BackColor = "000000000";
                        row0.Fontname = "Courier New";
                        row0.FontSize = 1;
                        row0.FontStyle = 1;
                        row0.BackgroundType = 1;
                        if (Split)
                        {
                            row0.Width = MRO_CONTEXT.TextSplittedArea.Width;
                        }
                        else
                        {
                            row0.Width = MRO_CONTEXT.TextArea.Width;
                        }
                        row0.Visible = true;
                        row0.ZOrder = row.ZOrder + 1;
                        currentHeight = row.Height;
                        // This branch and the next do the same thing. Example with CurrentStep 2:
                        // the first subtask (0<2) and the second (1==1) get separators, and the
                        // pad opens at the third subtask.
                        if (StepReached == (CurrentStep - 1))
                        {
                            StepReached++;
                            row0.Top = row.Top - 5;
                            m_Rows.Add(row0);
                        }
                        else if (StepReached < CurrentStep)
                        {
                            StepReached += 1;
                            row0.Top = row.Top - 5;  
                            m_Rows.Add(row0);
                        }
                        else
                        {
                            // Scrolls the job text load so the subtask sits ten row heights below
                            // the top. For example, a subtask at Top 800 with height 20 scrolls to
                            // 600.
                            Recordsets.RecordsetLoads.SetVerticalPosition(TextPadIndexEnum.Job_LoadText , row.Top - (currentHeight * 10));
                            // The pad starts 3 above the subtask and matches its height and the
                            // separator width. The six extra units are the margin that
                            // Top_Ajustement adds below it.
                            txpheight = Recordsets.RecordsetJobcardsComment.SetTextPad(row.Top - 3, currentHeight, row0.Width) + 6;
                            txpbottom = row.Top + txpheight;
                            // The subtask's rows, from its top, and every row below them move down
                            // under the pad; the rows above keep their place.
                            currentTop = row.Top - 1;
                            Top_Ajustement();
                            row0.Top = row.Top - 5;
                            m_Rows.Add(row0);
                            // The attachment status becomes the caption of the subtask now open.
                            jobcardrs.JobCardList[jobcardrs.Current_Jobcard].AttachList[jobcardrs.Current_Attachment].Statut = row.Caption;
                            // Records that the opened subtask is now the current step. The break
                            // leaves later rows uncoloured and without separators.
                            CurrentStep++;
                            break;
                        }

                    }
                    else//the row is not a Task
                    {
                        // Rows that are not subtasks and come before the open subtask get the done
                        // fore colour.
                        row.ForeColor = "000255000";
                    }
                    
                    // Keeps the lowest Top seen so far; it is only reached for rows visited before
                    // any break.
                    if (currentTop < row.Top)
                    {
                        currentTop = row.Top;
                        currentHeight = row.Height;
                    }
                    if (Split)
                    {
                        currentWidth = MRO_CONTEXT.TextSplittedArea.Width;
                    }
                    else
                    {
                        currentWidth = MRO_CONTEXT.TextArea.Width;
                    }
                    
                }
                // True only when every SUBTASK was passed without a break, because MaxStep is the
                // count plus one. Example: with 3 subtasks and CurrentStep 3, StepReached reaches
                // 3, the pad goes 5 below the last row, and CurrentStep becomes 4, so the next
                // call takes the finished branch.
                if (StepReached == (MaxStep - 1)) //To generate Comment
                {
                    Recordsets.RecordsetLoads.SetVerticalPosition(TextPadIndexEnum.Job_LoadText, currentTop);
                    Recordsets.RecordsetJobcardsComment.SetTextPad(currentTop + currentHeight + 5, currentHeight, currentWidth);
                    CurrentStep++;
                }
            }

            else 
            {
                // At the end, every subtask gets a separator and every other row is recoloured.
                // The scroll is set once per subtask, so the last subtask's position is the one
                // that holds.
                foreach (ROW_Text row in ForeachRow)
                {
                    if (row.Caption.Contains("SUBTASK"))
                    {
                        Recordsets.RecordsetLoads.SetVerticalPosition(TextPadIndexEnum.Job_LoadText, row.Top + 500);
                        ROW_Text row0 = new ROW_Text();
                        row0.Left = 0;
                        row0.Height = 2;
                        row0.BackColor = "000000000";
                        row0.Fontname = "Courier New";
                        row0.FontSize = 1;
                        row0.FontStyle = 1;
                        row0.BackgroundType = 1;
                        if (Split)
                        {
                            row0.Width = MRO_CONTEXT.TextSplittedArea.Width;
                        }
                        else
                        {
                            row0.Width = MRO_CONTEXT.TextArea.Width;
                        }
                        row0.Top = row.Top - 5;
                        row0.Visible = true;
                        row0.ZOrder = row.ZOrder + 1;
                        m_Rows.Add(row0);
                    }
                    else
                    {
                        row.ForeColor = "000255000";
                    }
                }
                // Closes the attachment: it sets the status text and the end time now, and
                // computes the duration from the stored start to that end with JobCardDuration.
                jobcardrs.JobCardList[jobcardrs.Current_Jobcard].AttachList[jobcardrs.Current_Attachment].Statut = "Task Finished";
                jobcardrs.JobCardList[jobcardrs.Current_Jobcard].AttachList[jobcardrs.Current_Attachment].EndDate = System.DateTime.Now;
                DateTime date1 = jobcardrs.JobCardList[jobcardrs.Current_Jobcard].AttachList[jobcardrs.Current_Attachment].StartDate;
                DateTime date2 = jobcardrs.JobCardList[jobcardrs.Current_Jobcard].AttachList[jobcardrs.Current_Attachment].EndDate;
                jobcardrs.JobCardList[jobcardrs.Current_Jobcard].AttachList[jobcardrs.Current_Attachment].Duration = jobcardrs.JobCardDuration(date1, date2);
                // StepTaskComplete returns true for this value whatever the subtask count, so
                // later calls stay in the finished branch.
                CurrentStep = 42;
                // Removes any open comment pad before the JobCardTaskFinish message is shown.
                Recordsets.RecordsetJobcardsComment.ResetTextpad();
                Recordsets.RecordSetError.ShowError(GeneralErrorEnum.JobCardTaskFinish, "", "");
                
            }

            // Both branches end here. They clear the sub status, store the step as a string,
            // update the job cards and serialize the rows.
            jobcardrs.JobCardList[jobcardrs.Current_Jobcard].AttachList[jobcardrs.Current_Attachment].SubStatut = "";
            jobcardrs.JobCardList[jobcardrs.Current_Jobcard].AttachList[jobcardrs.Current_Attachment].CurrentStep = CurrentStep.ToString();
            jobcardrs.Update();
            XMLWrite();
        }

        /// <summary>
        /// Rebuilds the step display when an attachment is opened at its saved step, without
        /// advancing it or changing its status.
        /// </summary>
        public void StepOpenTask()
        {
            if (Split)
            {
                try
                {
                    // A failure while generating or printing the PDF pictures is swallowed, so the
                    // step display is still rebuilt.
                    Recordsets.GenerateAllPdfPicture("");
                    Recordsets.RecordsetTextPiclist.print_picture(TALLEDOR.WRTL.TalledorServiceBuilder.TransacID, System.IO.Path.Combine(TALLEDOR.WRTL.TalledorServiceBuilder.WorkingDir, TALLEDOR.WRTL.TalledorServiceBuilder.TransacID + "_PRINT.aprint"));
                }
               catch (System.Exception)
               {
               }
            }

            // The pad and the scroll are reset first, so the early return below leaves no pad
            // open.
            Recordsets.RecordsetJobcardsComment.ResetTextpad();
            Recordsets.RecordsetLoads.ResetPosition(TextPadIndexEnum.Job_LoadText);


            RS_Jobcards jobcardrs = Recordsets.RecordsetJobcards;
            try
            {
                        // A step that does not parse, or a missing job card or attachment, gives 0
                        // and therefore the early return.
                        CurrentStep = int.Parse(jobcardrs.JobCardList[jobcardrs.Current_Jobcard].AttachList[jobcardrs.Current_Attachment].CurrentStep);
            }
            catch(Exception)
            {
                CurrentStep = 0;
            }
            
            Job_Attachement attach = jobcardrs.JobCardList[jobcardrs.Current_Jobcard].AttachList[jobcardrs.Current_Attachment];
            // Counts subtasks without touching the MaxStep field and stores the count on the
            // attachment as a string. Zero subtasks give 1.
            int tempMax = GetMaxStep();
            attach.MaxStep = tempMax.ToString();
            // At step 0 or below nothing is redrawn, and the rows keep any earlier separators and
            // colours.
            if (CurrentStep <=0)
            {
                return;
            }
           
            bool stepcomplete;
            stepcomplete = StepTaskComplete();
            // Starts at 1, where NextStep starts at 0, so the pad reappears at the subtask
            // NextStep opened. Example: CurrentStep 3 puts separators on subtasks 1 and 2 and the
            // pad at subtask 3, as NextStep did when it moved the step from 2 to 3.
            int StepReached = 1;

            List<ROW_Text> ForeachRow = new List<ROW_Text>(m_Rows);
            ClearLine(ForeachRow);
            txpbottom = 0;

            if (stepcomplete == false)
            {
                foreach (ROW_Text row in ForeachRow)
                {
                    if (row.Caption.Contains("SUBTASK"))
                    {
                        ROW_Text row0 = new ROW_Text();
                        row0.Left = 0;
                        row0.Height = 2;
                        row0.BackColor = "000000000";
                        row0.Fontname = "Courier New";
                        row0.FontSize = 1;
                        row0.FontStyle = 1;
                        row0.BackgroundType = 1;
                        if (Split)
                        {
                            row0.Width = MRO_CONTEXT.TextSplittedArea.Width;
                        }
                        else
                        {
                            row0.Width = MRO_CONTEXT.TextArea.Width;
                        }
                        row0.Visible = true;
                        row0.ZOrder = row.ZOrder + 1;

                        if (StepReached == (CurrentStep - 1))
                        {
                            StepReached++;
                            row0.Top = row.Top - 5;
                            m_Rows.Add(row0);

                        }
                        else if (StepReached < CurrentStep)
                        {
                            StepReached += 1;
                            row0.Top = row.Top - 5;
                            m_Rows.Add(row0);
                        }
                        else
                        {

                            // Here the pad height comes from the subtask row itself; the
                            // currentHeight field is not set in this method.
                            txpheight = Recordsets.RecordsetJobcardsComment.SetTextPad(row.Top - 3, row.Height, row0.Width) + 6;
                            txpbottom = row.Top + txpheight;
                            // The subtask's rows, from its top, and every row below them move down
                            // under the pad; the rows above keep their place.
                            currentTop = row.Top - 1;
                            Top_Ajustement();
                            row0.Top = row.Top - 5;
                            m_Rows.Add(row0);
                            // The offset uses currentHeight as an earlier NextStep call left it,
                            // or 0 on a new instance.
                            Recordsets.RecordsetLoads.SetVerticalPosition(TextPadIndexEnum.Job_LoadText, row.Top - (currentHeight * 10));
                            break;
                        }

                    }
                    else
                    {
                        row.ForeColor = "000255000";
                    }
                }
            }
            else
            {
                // In the finished state only separators and colours are redrawn. No pad is opened
                // and no scroll is made.
                foreach (ROW_Text row in ForeachRow)
                {
                    if (row.Caption.Contains("SUBTASK"))
                    {
                        ROW_Text row0 = new ROW_Text();
                        row0.Left = 0;
                        row0.Height = 2;
                        row0.BackColor = "000000000";
                        row0.Fontname = "Courier New";
                        row0.FontSize = 1;
                        row0.FontStyle = 1;
                        row0.BackgroundType = 1;
                        if (Split)
                        {
                            row0.Width = MRO_CONTEXT.TextSplittedArea.Width;
                        }
                        else
                        {
                            row0.Width = MRO_CONTEXT.TextArea.Width;
                        }
                        row0.Top = row.Top - 5;
                        row0.Visible = true;
                        row0.ZOrder = row.ZOrder + 1;
                        m_Rows.Add(row0);
                    }
                    else
                    {
                        row.ForeColor = "000255000";
                    }
                }
            }
            // Persists the rebuilt rows; the job cards are not updated by this method.
            XMLWrite();
        }

        private Boolean StepTaskComplete()
        {
            // The value NextStep assigns on finishing counts as complete before the subtasks are
            // counted.
            if (CurrentStep == 42)
            {
                return true;
            }

            // Example: three SUBTASK rows give MaxStep 4, and the task is complete when
            // CurrentStep is 4.
            int ii = 1;
            foreach (ROW_Text row in m_Rows)
            {
                if (row.Caption.Contains("SUBTASK"))
                {
                    ii = ii + 1;
                }
            }
            MaxStep = ii;
            if (MaxStep == CurrentStep)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private int GetMaxStep()
        {
            // Same count as StepTaskComplete, but it returns the result without storing it in
            // MaxStep.
            int ii = 1;
            foreach (ROW_Text row in m_Rows)
            {
                if (row.Caption.Contains("SUBTASK"))
                {
                    ii = ii + 1;
                }
            }
            return ii;
        }

        #region S1000D Functions
        /// <summary>
        /// ZOrder is 30 plus the offset. The caption is adjusted for line and span markers, then
        /// measured at i_Width to set the row's height and width.
        /// </summary>
        public ROW_Text S1000D_AddRow(S1000D_StyleEnum i_Style,string i_Caption,int i_Top, int i_Left, int i_Width,int i_ZorderOffset = 0)
        {
            ROW_Text row = new ROW_Text(i_Style, 30 + i_ZorderOffset);
            row.Left = i_Left;
            row.Top = i_Top;
            row.Caption = i_Caption;
            
            //Caption with \l split on two row if necessary
			row.Caption = row.Caption.Replace("\\n", " \\n");
			// First a space is put before each literal \n sequence, then spans marked with \l are
			// processed, but only for the three font styles tested below.
			if (row.Caption.Contains("\\l"))
            {
                //Forcing split on two row
                if ((row.FontStyle == 2)//courrier new and Courrier Bold
                    || (row.FontStyle == 7)//Times New Bold
                    || (row.FontStyle == 4))//Arial Italic
                {
                    string newCaption = "";
                    // Even-index pieces lie outside the \l spans and odd-index pieces inside them.
                    // A '|' already in the caption is treated as a boundary as well.
                    string[] words = row.Caption.Replace("\\l", "|").Split('|');
                    for (int i = 0; i < words.Length; i += 2)
                    {
                        newCaption += words[i];
                        if ((i + 1) < words.Length)
                        {
                            // A span without a backslash is kept as it is.
                            int word2StartIdx =  words[i + 1].IndexOf("\\");
                            // Example: a\lb\ec\ld becomes a\lb \ec\ld. An unclosed span such as
                            // a\lb gains a closing marker and becomes a\lb\l.
                            newCaption += "\\l" + (word2StartIdx < 0 ? words[i + 1] : words[i + 1].Substring(0, word2StartIdx) + " " + words[i + 1].Substring(word2StartIdx)) + "\\l"; //inject a space in second string
                        }
                    }
                    row.Caption = newCaption;
                }
            }

            // Measures the caption at i_Width with the row's font. The size comes from the caption
            // before any big-label substitution below.
            Size ActualSize = TALLEDOR.WRTL.TextSplitter.Split(row.Caption, row.FontStyle.ToString(), row.Fontname, row.FontSize, i_Width, MRO_CONTEXT.DU_Print);
			// On screen only, a caption longer than MAX_CARAC_NB is replaced by what
			// ProcessBigLabelFile returns for the working directory. Printed output keeps the full
			// caption.
			if (!MRO_CONTEXT.DU_Print && (row.Caption.Length > TALLEDOR.WRTL.TalledorConstants.MAX_CARAC_NB))
			{
				row.Caption = TALLEDOR.WRTL.TextSplitter.ProcessBigLabelFile(row.Caption, MRO_CONTEXT.WorkingDir);
			}
            row.Height = ActualSize.Height;

            //Use the real width only for center or right aligment
            if (row.HAlign == DesignationLocationEnum.Align) //2
            {
                // When HAlign equals DesignationLocationEnum.Align the row takes its measured
                // width; for any other alignment it takes the requested i_Width.
                row.Width = ActualSize.Width;
            }
            else
            {
                row.Width = i_Width;
            }

            m_Rows.Add(row);
            return row;
        }
        
        public void S1000D_AddRevMark(int i_Top,int i_Height)
        {
            ROW_Text revMarkArea = new ROW_Text();
            revMarkArea.ZOrder = 25;
            revMarkArea.ForeColor = "255255255";
            revMarkArea.BackColor = MRO_CONSTANTS.RevisionColor("R");
            revMarkArea.BackgroundType = 1;
            revMarkArea.Left = 5;
            revMarkArea.Top = i_Top;
            revMarkArea.Width = 5;
            revMarkArea.Height = i_Height;
            revMarkArea.Fontname = "Arial";
            revMarkArea.FontSize = 1;
            revMarkArea.FontStyle = 1;
            revMarkArea.Visible = true;
            
            Rows.Add(revMarkArea);
        }

        public ROW_Text S1000D_AddRowBelow(S1000D_StyleEnum i_Style, string i_Caption, int i_Width,int i_ZOrder = 0)
        {
            int zOrder = i_ZOrder;
            // Example: i_ZOrder 0 after a row with ZOrder 31 gives 31; an explicit 10 is raised to
            // the floor of 25.
            if (zOrder == 0 && m_Rows.Count > 0)
            {
                zOrder = LastRow.ZOrder;
            }
            if (zOrder < 25)
            {
                zOrder = 25;
            }
            ROW_Text row = new ROW_Text(i_Style, zOrder);

            row.Caption = i_Caption;
            // Unlike S1000D_AddRow, no \n or \l adjustment is made, and the width below is always
            // the measured one.
            Size ActualSize = TALLEDOR.WRTL.TextSplitter.Split(row.Caption, row.FontStyle.ToString(), row.Fontname, row.FontSize, i_Width, MRO_CONTEXT.DU_Print);
			if (!MRO_CONTEXT.DU_Print && (row.Caption.Length > TALLEDOR.WRTL.TalledorConstants.MAX_CARAC_NB))
			{
				row.Caption = TALLEDOR.WRTL.TextSplitter.ProcessBigLabelFile(row.Caption, MRO_CONTEXT.WorkingDir);
			}
            // LastRow is read before the Add, so the new row starts at the previous row's Left and
            // Bottom. An empty list takes these values from a default ROW_Text.
            row.Left = LastRow.Left;
            row.Top = LastRow.Bottom;
            row.Height = ActualSize.Height;
            row.Width = ActualSize.Width;
            
            m_Rows.Add(row);
            return row;
        }

        public ROW_Text S1000D_AddRow(ROW_Text l_DesignationArea)
        {
            // The row is added as given, with no measuring or ZOrder change.
            m_Rows.Add(l_DesignationArea);
            return l_DesignationArea;
        }

        #endregion //S1000D


        #region FOPS Functions
        public ROW_Text FOPS_AddRow(FOPS_StyleEnum i_StyleName, string i_Caption, int i_Top, int i_Left, int i_Width, int i_ZorderOffset = 0)
        {
            // Builds through FOPS_CreateRow and appends the result; the overload below does the
            // same for a style object.
            ROW_Text row = FOPS_CreateRow(i_StyleName, i_Caption, i_Top, i_Left, i_Width, i_ZorderOffset);
            m_Rows.Add(row);
            return row;
        }

        public ROW_Text FOPS_AddRow(FOPS_Style i_Style, string i_Caption, int i_Top, int i_Left, int i_Width, int i_ZorderOffset = 0)
        {
            ROW_Text row = FOPS_CreateRow(i_Style, i_Caption, i_Top, i_Left, i_Width, i_ZorderOffset);
            m_Rows.Add(row);
            return row;
        }

        /// <summary>
        /// Appends the row as given and returns the same instance.
        /// </summary>
        public ROW_Text FOPS_AddRow(ROW_Text i_row)
        {

            m_Rows.Add(i_row);
            return i_row;
        }

        public ROW_Text FOPS_AddDesignationRow(FOPS_StyleEnum i_StyleName, string i_Caption, int i_Top, int i_Left, int i_Width, FOPS_LINK i_Link, int i_ZorderOffset = 0)
        {
            // Resolves the style enum through FOPS_StylesManager and delegates.
            return FOPS_AddDesignationRow(FOPS_StylesManager.Styles[i_StyleName],i_Caption, i_Top, i_Left, i_Width,i_Link, i_ZorderOffset);
        }

        public ROW_Text FOPS_AddDesignationRow(FOPS_Style i_Style, string i_Caption, int i_Top, int i_Left, int i_Width, FOPS_LINK i_Link, int i_ZorderOffset = 0)
        {
            ROW_Text row = FOPS_CreateRow(i_Style, i_Caption, i_Top, i_Left, i_Width, i_ZorderOffset);
            m_Rows.Add(row);
            // A link adds a blank overlay row over the text, with the same Top, Left, Width and
            // Height, one ZOrder higher, carrying the link's Action, Process and SenderID. The
            // text row is returned, not the overlay.
            if (i_Link != null)
            {
                ROW_Text row3 = FOPS_CreateRow(FOPS_StyleEnum.Default, " ", i_Top, i_Left, i_Width, i_ZorderOffset + 1);
                row3.Width = row.Width;
                row3.Height = row.Height;
                row3.Action = i_Link.Action;
                row3.Process = i_Link.ProcessName;
                row3.SenderID = i_Link.SenderId;
                m_Rows.Add(row3);
            }
            return row;
        }

        public ROW_Text FOPS_AddDesignationRow(ROW_Text i_row, FOPS_LINK i_Link)
        {
            // Only the overlay is added; i_row is assumed to be in the list already. i_Link is
            // used without a null check, and the offset of 1 gives the overlay ZOrder 31.
            ROW_Text row3 = FOPS_CreateRow(FOPS_StyleEnum.Default, " ", i_row.Top, i_row.Left, i_row.Width, 1);
            row3.Width = i_row.Width;
            row3.Height = i_row.Height;
            row3.Action = i_Link.Action;
            row3.Process = i_Link.ProcessName;
            row3.SenderID = i_Link.SenderId;
            m_Rows.Add(row3);
            return row3;
        }
        
        public ROW_Text FOPS_CreateRow(FOPS_StyleEnum i_StyleName, string i_Caption, int i_Top, int i_Left, int i_Width, int i_ZorderOffset = 0)
        {
            // Resolves the style enum through FOPS_StylesManager and delegates.
            return FOPS_CreateRow(FOPS_StylesManager.Styles[i_StyleName], i_Caption, i_Top, i_Left, i_Width, i_ZorderOffset);
        }

        public ROW_Text FOPS_CreateRow(FOPS_Style i_Style, string i_Caption, int i_Top, int i_Left, int i_Width, int i_ZorderOffset = 0)
        {
            // Base ZOrder 30 plus the offset. Each created row also takes the next ID.
            ROW_Text row = new ROW_Text(i_Style, 30 + i_ZorderOffset);
            row.Left = i_Left;
            row.Top = i_Top;
            row.ID = this.ID++;
            // Uppercase \E becomes \e, then a space is put between adjacent markers. Example:
            // x\E\ey becomes x\e\ey and then x\e \ey.
            row.Caption = i_Caption.Replace("\\E", "\\e").Replace("\\e\\e", "\\e \\e");
            Size ActualSize = TALLEDOR.WRTL.TextSplitter.Split(row.Caption, row.FontStyle.ToString(), row.Fontname, row.FontSize, i_Width, MRO_CONTEXT.DU_Print);
			if (!MRO_CONTEXT.DU_Print && (row.Caption.Length > TALLEDOR.WRTL.TalledorConstants.MAX_CARAC_NB))
			{
				row.Caption = TALLEDOR.WRTL.TextSplitter.ProcessBigLabelFile(row.Caption, MRO_CONTEXT.WorkingDir);
			}
            row.Height = ActualSize.Height;

            //Use the real width only for center or right aligment
            if (row.TextAlign == FOPS_DesignationLocationEnum.Left)
            {
                // FOPS tests TextAlign: Left uses the requested width, and any other alignment
                // uses the measured width.
                row.Width = i_Width;
            }
            else
            {
                row.Width = ActualSize.Width;
            }
            return row;
        }

        public void FOPS_AddRevMark(int i_Top,int i_Height, string i_Revcolor, int i_ZOrderOffset = 0)
        {
            ROW_Text revMarkArea = new ROW_Text();
            revMarkArea.ZOrder = 25 + i_ZOrderOffset;
            revMarkArea.ForeColor = "255255255";
            revMarkArea.BackColor = MRO_CONSTANTS.RevisionColor(i_Revcolor);
            revMarkArea.BackgroundType = 1;
            revMarkArea.Left = 5;
            revMarkArea.Top = i_Top;
            revMarkArea.Width = 5;
            revMarkArea.Height = i_Height;
            revMarkArea.Fontname = "Arial";
            revMarkArea.FontSize = 1;
            revMarkArea.FontStyle = 1;
            revMarkArea.Visible = true;
            
            Rows.Add(revMarkArea);
        }
        public void FOPS_AddRevMarkBeforeElement(int i_Top, string i_Revcolor, int i_ZOrderOffset = 0)
        {
            ROW_Text revMarkArea = new ROW_Text();
            revMarkArea.ZOrder = 25 + i_ZOrderOffset;
            revMarkArea.ForeColor = "255255255";
            revMarkArea.BackColor = MRO_CONSTANTS.RevisionColor(i_Revcolor);
            revMarkArea.BackgroundType = 1;
            revMarkArea.Left = 10;
            revMarkArea.Top = i_Top;
            revMarkArea.Width = 5;
            revMarkArea.Height = 10;
            revMarkArea.Fontname = "Arial";
            revMarkArea.FontSize = 1;
            revMarkArea.FontStyle = 1;
            revMarkArea.Visible = true;
            
            Rows.Add(revMarkArea);
        }

        #endregion //FOPS

        #region ATA_V6 Functions
        public ROW_Text ATA_AddRow(ATA_V6.StyleEnum i_StyleName, string i_Caption, int i_Top, int i_Left, int i_Width, int i_ZorderOffset = 0)
        {
            // Builds through ATA_CreateRow and appends the result; the overload below does the
            // same for a style object.
            ROW_Text row = ATA_CreateRow(i_StyleName, i_Caption, i_Top, i_Left, i_Width, i_ZorderOffset);
            m_Rows.Add(row);
            return row;
        }

        public ROW_Text ATA_AddRow(ATA_V6.Style i_Style, string i_Caption, int i_Top, int i_Left, int i_Width, int i_ZorderOffset = 0)
        {
            ROW_Text row = ATA_CreateRow(i_Style, i_Caption, i_Top, i_Left, i_Width, i_ZorderOffset);
            m_Rows.Add(row);
            return row;
        }

        /// <summary>
        /// Appends the row as given and returns the same instance.
        /// </summary>
        public ROW_Text ATA_AddRow(ROW_Text i_row)
        {

            m_Rows.Add(i_row);
            return i_row;
        }

        public ROW_Text ATA_AddDesignationRow(ATA_V6.StyleEnum i_StyleName, string i_Caption, int i_Top, int i_Left, int i_Width, FOPS_LINK i_Link, int i_ZorderOffset = 0)
        {
            // Resolves the style enum through ATA_V6.StylesManager and delegates.
            return ATA_AddDesignationRow(ATA_V6.StylesManager.Styles[i_StyleName], i_Caption, i_Top, i_Left, i_Width, i_Link, i_ZorderOffset);
        }

        public ROW_Text ATA_AddDesignationRow(ATA_V6.Style i_Style, string i_Caption, int i_Top, int i_Left, int i_Width, FOPS_LINK i_Link, int i_ZorderOffset = 0)
        {
            ROW_Text row = ATA_CreateRow(i_Style, i_Caption, i_Top, i_Left, i_Width, i_ZorderOffset);
            
            m_Rows.Add(row);
            // A link adds a blank overlay row with the same geometry, one ZOrder higher, carrying
            // the link's Action, Process and SenderID. The text row is returned.
            if (i_Link != null)
            {
                ROW_Text row3 = ATA_CreateRow(ATA_V6.StyleEnum.Default, " ", i_Top, i_Left, i_Width, i_ZorderOffset + 1);
                row3.Width = row.Width;
                row3.Height = row.Height;
                row3.Action = i_Link.Action;
                row3.Process = i_Link.ProcessName;
                row3.SenderID = i_Link.SenderId;
                m_Rows.Add(row3);
            }
            return row;
        }

        public ROW_Text ATA_AddDesignationRow(ROW_Text i_row, ATA_V6.LINK i_Link)
        {
            // Only the overlay is added and returned. i_Link is used without a null check.
            ROW_Text row3 = ATA_CreateRow(ATA_V6.StyleEnum.Default, " ", i_row.Top, i_row.Left, i_row.Width, 1);
            row3.Width = i_row.Width;
            row3.Height = i_row.Height;
            row3.Action = i_Link.Action;
            row3.Process = i_Link.ProcessName;
            row3.SenderID = i_Link.SenderId;
            m_Rows.Add(row3);
            return row3;
        }

        public ROW_Text ATA_CreateRow(ATA_V6.StyleEnum i_StyleName, string i_Caption, int i_Top, int i_Left, int i_Width, int i_ZorderOffset = 0)
        {
            // Resolves the style enum through ATA_V6.StylesManager and delegates.
            return ATA_CreateRow(ATA_V6.StylesManager.Styles[i_StyleName], i_Caption, i_Top, i_Left, i_Width, i_ZorderOffset);
        }

        public ROW_Text ATA_CreateRow(ATA_V6.Style i_Style, string i_Caption, int i_Top, int i_Left, int i_Width, int i_ZorderOffset = 0)
        {
            // Base ZOrder 35 plus the offset, so ATA rows stack above FOPS, S1000D and AJCP rows
            // built with the same offset. Each row takes the next ID.
            ROW_Text row = new ROW_Text(i_Style, 35 + i_ZorderOffset);
            row.Left = i_Left;
            row.Top = i_Top;
            row.ID = this.ID++;
            
            // Same \E and \e handling as FOPS_CreateRow, followed by the \n and \l handling of
            // S1000D_AddRow.
            row.Caption = i_Caption.Replace("\\E", "\\e").Replace("\\e\\e", "\\e \\e");

            //Caption with \l split on two row if necessary
            row.Caption = row.Caption.Replace("\\n", " \\n");
            if (row.Caption.Contains("\\l"))
            {
                //Forcing split on two row
                if ((row.FontStyle == 2)//courrier new and Courrier Bold
                    || (row.FontStyle == 7)//Times New Bold
                    || (row.FontStyle == 4))//Arial Italic
                {
                    string newCaption = "";
                    string[] words = row.Caption.Replace("\\l", "|").Split('|');
                    for (int i = 0; i < words.Length; i += 2)
                    {
                        newCaption += words[i];
                        if ((i + 1) < words.Length)
                        {
                            // A span piece with no backslash is kept whole; otherwise a space is
                            // put before its first backslash.
                            int word2StartIdx = words[i + 1].IndexOf("\\");
                            newCaption += "\\l" + (word2StartIdx < 0 ? words[i + 1] : words[i + 1].Substring(0, word2StartIdx) + " " + words[i + 1].Substring(word2StartIdx)) + "\\l"; //inject a space in second string
                        }
                    }
                    row.Caption = newCaption;
                }
            }
            
            // Measured before any big-label substitution; printed output keeps the full caption.
            Size ActualSize = TALLEDOR.WRTL.TextSplitter.Split(row.Caption, row.FontStyle.ToString(), row.Fontname, row.FontSize, i_Width, MRO_CONTEXT.DU_Print);
			if (!MRO_CONTEXT.DU_Print && (row.Caption.Length > TALLEDOR.WRTL.TalledorConstants.MAX_CARAC_NB))
			{
				row.Caption = TALLEDOR.WRTL.TextSplitter.ProcessBigLabelFile(row.Caption, MRO_CONTEXT.WorkingDir);
			}
            row.Height = ActualSize.Height;

			//Use the real width only for center or right aligment
			if (row.HAlign == DesignationLocationEnum.Align) //2
			{
				// The Align alignment takes the measured width; all others take i_Width.
				row.Width = ActualSize.Width;
			}
			else
			{
				row.Width = i_Width;
			}
			return row;
        }
        
        /// <summary>
        /// Builds a 5-wide revision bar at Left 5 and ZOrder 25 with a fixed colour, without adding
        /// it. The caller decides where it goes.
        /// </summary>
        public ROW_Text ATA_CreateRevMark(int i_Top, int i_Height)
        {
            ROW_Text revMarkArea = new ROW_Text();
            revMarkArea.ZOrder = 25;
            revMarkArea.ForeColor = "255255255";
            revMarkArea.BackColor = "046125225";
            revMarkArea.BackgroundType = 1;
            revMarkArea.Left = 5;
            revMarkArea.Top = i_Top;
            revMarkArea.Width = 5;
            revMarkArea.Height = i_Height;
            revMarkArea.Fontname = "Arial";
            revMarkArea.FontSize = 1;
            revMarkArea.FontStyle = 1;
            revMarkArea.Visible = true;
            return revMarkArea;
        }

        /// <summary>
        /// Same shape as the revision bar, but at Left 12 with its own colour. It is also returned
        /// without being added.
        /// </summary>
        public ROW_Text ATA_CreateCocMark(int i_Top, int i_Height)
        {
            ROW_Text revMarkArea = new ROW_Text();
            revMarkArea.ZOrder = 25;
            revMarkArea.ForeColor = "255255255";
            revMarkArea.BackColor = "000152070";
            revMarkArea.BackgroundType = 1;
            revMarkArea.Left = 12;
            revMarkArea.Top = i_Top;
            revMarkArea.Width = 5;
            revMarkArea.Height = i_Height;
            revMarkArea.Fontname = "Arial";
            revMarkArea.FontSize = 1;
            revMarkArea.FontStyle = 1;
            revMarkArea.Visible = true;
            return revMarkArea;
        }
        #endregion //ATA_V6

        #region AJCP Functions
        public ROW_Text AJCP_AddRow(AJCP.StyleEnum i_StyleName, string i_Caption, int i_Top, int i_Left, int i_Width, int i_ZorderOffset = 0)
        {
            // Builds through AJCP_CreateRow and appends the result; the overload below does the
            // same for a style object.
            ROW_Text row = AJCP_CreateRow(i_StyleName, i_Caption, i_Top, i_Left, i_Width, i_ZorderOffset);
            m_Rows.Add(row);
            return row;
        }

        public ROW_Text AJCP_AddRow(AJCP.Style i_Style, string i_Caption, int i_Top, int i_Left, int i_Width, int i_ZorderOffset = 0)
        {
            ROW_Text row = AJCP_CreateRow(i_Style, i_Caption, i_Top, i_Left, i_Width, i_ZorderOffset);
            m_Rows.Add(row);
            return row;
        }

        /// <summary>
        /// Appends the row as given and returns the same instance.
        /// </summary>
        public ROW_Text AJCP_AddRow(ROW_Text i_row)
        {

            m_Rows.Add(i_row);
            return i_row;
        }

        public ROW_Text AJCP_AddDesignationRow(AJCP.StyleEnum i_StyleName, string i_Caption, int i_Top, int i_Left, int i_Width, FOPS_LINK i_Link, int i_ZorderOffset = 0)
        {
            // Resolves the style enum through AJCP.StylesManager and delegates.
            return AJCP_AddDesignationRow(AJCP.StylesManager.Styles[i_StyleName], i_Caption, i_Top, i_Left, i_Width, i_Link, i_ZorderOffset);
        }

        public ROW_Text AJCP_AddDesignationRow(AJCP.Style i_Style, string i_Caption, int i_Top, int i_Left, int i_Width, FOPS_LINK i_Link, int i_ZorderOffset = 0)
        {
            ROW_Text row = AJCP_CreateRow(i_Style, i_Caption, i_Top, i_Left, i_Width, i_ZorderOffset);
            m_Rows.Add(row);
            // A link adds a blank overlay row with the text row's size, one ZOrder higher,
            // carrying the link's Action, Process and SenderID.
            if (i_Link != null)
            {
                ROW_Text row3 = AJCP_CreateRow(AJCP.StyleEnum.Default, " ", i_Top, i_Left, i_Width, i_ZorderOffset + 1);
                row3.Width = row.Width;
                row3.Height = row.Height;
                row3.Action = i_Link.Action;
                row3.Process = i_Link.ProcessName;
                row3.SenderID = i_Link.SenderId;
                m_Rows.Add(row3);
            }
            return row;
        }

        public ROW_Text AJCP_AddDesignationRow(ROW_Text i_row, AJCP.LINK i_Link)
        {
            // Adds and returns only the overlay. i_Link is used without a null check.
            ROW_Text row3 = AJCP_CreateRow(AJCP.StyleEnum.Default, " ", i_row.Top, i_row.Left, i_row.Width, 1);
            row3.Width = i_row.Width;
            row3.Height = i_row.Height;
            row3.Action = i_Link.Action;
            row3.Process = i_Link.ProcessName;
            row3.SenderID = i_Link.SenderId;
            m_Rows.Add(row3);
            return row3;
        }

        public ROW_Text AJCP_CreateRow(AJCP.StyleEnum i_StyleName, string i_Caption, int i_Top, int i_Left, int i_Width, int i_ZorderOffset = 0)
        {
            return AJCP_CreateRow(AJCP.StylesManager.Styles[i_StyleName], i_Caption, i_Top, i_Left, i_Width, i_ZorderOffset);
        }

        public ROW_Text AJCP_CreateRow(AJCP.Style i_Style, string i_Caption, int i_Top, int i_Left, int i_Width, int i_ZorderOffset = 0)
        {
            // Base ZOrder 30. The caption is taken as given, with no \E, \n or \l handling, and
            // each row takes the next ID.
            ROW_Text row = new ROW_Text(i_Style, 30 + i_ZorderOffset);
            row.Left = i_Left;
            row.Top = i_Top;
            row.ID = this.ID++;
            row.Caption = i_Caption;
            Size ActualSize = TALLEDOR.WRTL.TextSplitter.Split(row.Caption, row.FontStyle.ToString(), row.Fontname, row.FontSize, i_Width, MRO_CONTEXT.DU_Print);
			if (!MRO_CONTEXT.DU_Print && (row.Caption.Length > TALLEDOR.WRTL.TalledorConstants.MAX_CARAC_NB))
			{
				row.Caption = TALLEDOR.WRTL.TextSplitter.ProcessBigLabelFile(row.Caption, MRO_CONTEXT.WorkingDir);
			}
            row.Height = ActualSize.Height;

			//Use the real width only for center or right aligment
			if (row.HAlign != DesignationLocationEnum.Align) //2
			{
                // The inverted test is equivalent to the other builders: any alignment other than
                // Align uses the requested width.
                row.Width = i_Width;
            }
            else
            {
				row.Width = ActualSize.Width;
			}
			return row;
        }

        public void AJCP_AddRevMark(int i_Top, int i_Height)
        {
            ROW_Text revMarkArea = new ROW_Text();
            revMarkArea.ZOrder = 25;
            revMarkArea.ForeColor = "255255255";
            revMarkArea.BackColor = "046125225";
            revMarkArea.BackgroundType = 1;
            revMarkArea.Left = 5;
            revMarkArea.Top = i_Top;
            revMarkArea.Width = 5;
            revMarkArea.Height = i_Height;
            revMarkArea.Fontname = "Arial";
            revMarkArea.FontSize = 1;
            revMarkArea.FontStyle = 1;
            revMarkArea.Visible = true;

            Rows.Add(revMarkArea);
        }

        public void AJCP_AddCocMark(int i_Top, int i_Height)
        {
            ROW_Text revMarkArea = new ROW_Text();
            revMarkArea.ZOrder = 25;
            revMarkArea.ForeColor = "255255255";
            revMarkArea.BackColor = "000152070";
            revMarkArea.BackgroundType = 1;
            revMarkArea.Left = 10;
            revMarkArea.Top = i_Top;
            revMarkArea.Width = 5;
            revMarkArea.Height = i_Height;
            revMarkArea.Fontname = "Arial";
            revMarkArea.FontSize = 1;
            revMarkArea.FontStyle = 1;
            revMarkArea.Visible = true;

            Rows.Add(revMarkArea);
        }

        #endregion //AJCP
    }
}
