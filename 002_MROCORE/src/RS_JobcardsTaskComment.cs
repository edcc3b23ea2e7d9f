/*
 * Builds the JOB_CARDS_COMMENT recordset: a text pad row with id 0, then one comment row per
 * attachment of the current job card, stacked vertically with heights measured from each message.
 * Layout constants come from MRO_CONTEXT when the object is created. Clean clears the rows and
 * runs Init, which rebuilds them and writes XML. SetTextPad and ResetTextpad show or hide the pad.
 * TextpadToComment appends the pad's field text to the current attachment's report and saves the
 * job cards through Job_XMLContoller.
 */
using System;
using System.Collections.Generic;
using TALLEDOR.WRTL;
using System.Drawing;

namespace MRO.CORE
{
    public class RS_JobcardsTaskComment : TALLEDOR.WRTL.TalledorRecordset
    {
        List<ROW_JobCardsTaskComment> m_Rows = new List<ROW_JobCardsTaskComment>();

        /// <summary>
        /// Read from MRO_CONTEXT once, during field initialisation of each instance, so later
        /// changes to those areas are not picked up; FONTSIZE is taken from the area's Zorder.
        /// </summary>
        private int MARGIN = MRO_CONTEXT.AreaJobcardComment.Left;
        private int VERTICAL_MARGIN = MRO_CONTEXT.AreaJobcardComment.Height;
        private int DEFAULT_TOP = MRO_CONTEXT.AreaJobcardComment.Top;
        private int FONTSIZE = MRO_CONTEXT.AreaJobcardComment.Zorder;
        private int LABEL_WIDTH = MRO_CONTEXT.AreaJobcardComment.Width;
        /// <summary>
        /// Integer division: a TextArea width of 375 gives 37.
        /// </summary>
        private int MARGIN_TEXTPAD = MRO_CONTEXT.TextArea.Width / 10;

        /// <summary>
        /// These fields describe the single text pad row written with id 0, not the comment rows.
        /// </summary>
        private int top ;
        private int left;
        private int height ;
        private int width;
        private int top_comm;
        private int height_comm;
        private int top_title;
        private int height_title;
        private string caption = "";
        private string foreColor = "";
        private string backColor = "";
        private bool visible ;
        private int currentTop;

        public override string Name { get { return "JOB_CARDS_COMMENT"; } }

        /// <summary>
        /// Clean runs Init, so constructing the object already builds the rows and writes XML.
        /// </summary>
        public RS_JobcardsTaskComment() { Clean(); }

        public override void Clean()
        {
            m_Rows.Clear();
            Init();
           
        }

        /// <summary>
        /// Resets the pad to hidden with default size and colours, then lays out the current card's
        /// attachments from top to bottom.
        /// </summary>
        public override void Init()
        {
            top = 100;
            // With MARGIN 10, the first title sits at 80 with height 20, so its comment starts at
            // 100.
            top_title = MARGIN * 8;
            height_title = MARGIN * 2;
             top_comm = top_title  + height_title;
            left = 0;
            height = 50;
            width = 200;
            caption = "";
            foreColor = "000000000";
            backColor = "200200200";
            visible = false;
            // With no job cards, only the hidden pad row is written.
            if (Recordsets.RecordsetJobcards.JobCardList.Count > 0)
            {
                int i = 1;
                // An exception, such as Current_Jobcard falling outside the list, ends the loop;
                // rows added before it are kept and still written.
                try
                {
                    foreach (var l_Attach in Recordsets.RecordsetJobcards.JobCardList[Recordsets.RecordsetJobcards.Current_Jobcard].AttachList)
                    {

                        var l_Row = new ROW_JobCardsTaskComment();
                        l_Row.TagID = l_Attach.TagID;
                        l_Row.MsgReport = l_Attach.MessageReport;
                        l_Row.Visible = true;
                        l_Row.ID = i;
                        // Measured before placement because height_comm also sets the step to the
                        // next row at the end of the loop.
                        this.height_comm = this.CalculHeight(l_Row);
                        l_Row.Top_Title = this.top_title.ToString();
                        l_Row.Top_Comm = this.top_comm.ToString();
                        // The text sits half a margin below the top of its comment box, and the
                        // box is one margin taller than the measured text.
                        l_Row.Top_Comm_Txt = (this.top_comm + MARGIN / 2).ToString();
                        l_Row.Height_Title = this.height_title.ToString();
                        l_Row.Height_Comm = (this.CalculHeight(l_Row) + MARGIN).ToString();
                        l_Row.Height_Comm_Txt = (this.CalculHeight(l_Row)).ToString();
                        
                        m_Rows.Add(l_Row);
                        // With top_title 80, height_title 20, height_comm 40 and VERTICAL_MARGIN
                        // 5, the next title lands at 80+20+40+10 = 150 and its comment at 170.
                        this.top_title = this.top_title + this.height_title + this.height_comm + VERTICAL_MARGIN*2;
                        this.top_comm = this.top_title + this.height_title;
                        i++;
                    
                    }
                }
                catch (Exception)
                {
                  
                }
            }
            // Runs even when no rows were built, so the output always holds at least the pad row.
            XMLWrite();
        }

        /// <summary>
        /// Shows the pad at the given top, inset by two thirds of MARGIN_TEXTPAD and narrowed by
        /// twice that margin; the height is doubled and returned. With a margin of 37, width 400
        /// and height 30, this gives left 24, width 326 and height 60.
        /// </summary>
        public int SetTextPad(int i_currentTop, int i_height, int i_width)
        {
            this.currentTop = i_currentTop;
            this.top = this.currentTop ;
            this.left = MARGIN_TEXTPAD *2/3;
            this.width = i_width - 2 * MARGIN_TEXTPAD;
            this.height = i_height * 2;
            this.visible = true;
            XMLWrite();
            return this.height;
        }

        /// <summary>
        /// Only the pad flag changes; the comment rows stay as built.
        /// </summary>
        public void ResetTextpad()
        {
            this.visible = false;
            XMLWrite();
        }

        /// <summary>
        /// Current_Jobcard and Current_Attachment must index existing items, because nothing here
        /// catches a bad index.
        /// </summary>
        public void TextpadToComment(int i_currentstep, int i_maxstep)
        {

             var l_selrow = Recordsets.RecordsetJobcards;
             this.caption = l_selrow.JobCardList[l_selrow.Current_Jobcard ].AttachList[l_selrow.Current_Attachment].MessageReport;
             // Verbatim strings keep \s and \n as literal backslash pairs. Because the stored
             // report is the starting text, each call appends: for step 2 of 5, it gains "\s Step
             // 2/5 :\s \n", then the value of TalledorServiceBuilder.Fields(49), then "\n\n".
             this.caption = this.caption + @"\s Step " + i_currentstep.ToString() + "/" + i_maxstep.ToString() + " :" + @"\s" + @" \n";
            this.caption += TalledorServiceBuilder.Fields(49);
            this.caption += @"\n\n";
            l_selrow.JobCardList[l_selrow.Current_Jobcard].AttachList[l_selrow.Current_Attachment].MessageReport = this.caption;
            // The job card list is saved after the report changes, but m_Rows is not rebuilt, so
            // RefreshMessageReport is needed before the new text appears in the rows.
            Job_XMLContoller.toFinalXML(Recordsets.RecordsetJobcards.JobCardList, "");
            XMLWrite();
        }

        /// <summary>
        /// Rebuilds the rows from the current messages, laid out as Init lays them out, and writes them.
        /// </summary>
        public void RefreshMessageReport()
        {
            // Clean clears the rows and calls Init, which also hides the text pad again.
            Clean();
        }


        /// <summary>
        /// Wraps the message in Arial at FONTSIZE to LABEL_WIDTH through TextSplitter and keeps
        /// only the resulting height.
        /// </summary>
        private int CalculHeight(ROW_JobCardsTaskComment l_row)
        {
            Size l_result = new Size();
            l_result = TextSplitter.Split(l_row.MsgReport, 1.ToString(), "Arial", FONTSIZE, LABEL_WIDTH, false);
            return l_result.Height;
        }

        /// <summary>
        /// The pad row with id 0 is written first, then the comment rows, whose ids start at 1; a
        /// hidden pad carries only its visible flag.
        /// </summary>
        public override void XMLWrite()
        {
            BeginWrite();
            p_RSWriter.WriteStartElement("row");
            p_RSWriter.WriteAttributeString("id", "0");
            if (this.visible == true)
            {
             
                p_RSWriter.WriteAttributeString("visible", "1");
                p_RSWriter.WriteAttributeString("top",this.top.ToString());
                p_RSWriter.WriteAttributeString("left", this.left.ToString());
                p_RSWriter.WriteAttributeString("width", this.width.ToString());
                p_RSWriter.WriteAttributeString("height", this.height.ToString());
                p_RSWriter.WriteAttributeString("forecolor", this.foreColor);
                p_RSWriter.WriteAttributeString("backcolor", this.backColor);
            }
            else
            {
               
                p_RSWriter.WriteAttributeString("visible", "0");

            }
            p_RSWriter.WriteEndElement();
            foreach (ROW_JobCardsTaskComment l_Row in m_Rows)
            {
                l_Row.XMLWrite(p_RSWriter);
            }

            EndWrite();
        }
    }
}
