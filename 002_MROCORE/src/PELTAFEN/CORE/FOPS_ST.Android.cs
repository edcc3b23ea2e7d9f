using System;
using System.Collections.Generic;
using System.Xml;
using TALLEDOR.WRTL;
using PELTAFEN.CORE;
using Android.Graphics;

using MRO.CORE;
namespace PELTAFEN.CORE {
    /// <summary>
    /// This is a very simple object that helps us generate a table that contains structured data.
    /// It is not generic, and won't handle things like spanning rows.
    /// The interface is simple. We First specify the Table parameters (position in page and Column width). Then, we specify each row, by filling one element of each cell. The cell content can be a string, or an XmlNode.
    /// </summary>
    public class FOPS_SimpleTable {
        private int m_Top,m_Left,m_TableWidth;

        public List<FOPS_SimpleRow> Rows {
            get{return m_Rows;}
        }
#region private
        private List<FOPS_SimpleRow> m_Rows   = new List<FOPS_SimpleRow>();
        private List<int>            m_ColSpec = new List<int>();
        private List<FOPS_StyleEnum> m_Styles= new List<FOPS_StyleEnum>();
#endregion

        /// <summary>
        /// Constructor for the simple table.
        /// </summary>
        /// <param name="i_Top">The position of the table in terms of page height.</param>
        /// <param name="i_Left">The position of the table in terms of page width.</param>
        /// <param name="i_Width">The width of the table (equal split of the width)</param>
        /// <param name="i_NbCols">How many columns do we have. </param>
        public FOPS_SimpleTable(int i_Top,int i_Left,int i_Width,int i_NbCols) {
            m_Top = i_Top; m_Left  = i_Left; m_TableWidth = i_Width;
            int Allocated=0;
            // i_NbCols must be greater than zero. Zero throws a DivideByZeroException.
            int single_column_width = i_Width/i_NbCols;
            for(int i=0;i<i_NbCols;i++){
                m_ColSpec.Add(single_column_width);
                Allocated+=single_column_width;
            }
            // Integer division can leave a remainder, and the last column absorbs it. For example,
            // a width of 100 over 3 columns gives 33, 33, 34.
            if(Allocated!=i_Width) {
                m_ColSpec[i_NbCols-1]=m_ColSpec[i_NbCols-1]+i_Width-Allocated;
            }
        }

        /// <summary>
        /// This constructor builds a table from a column spec.
        /// </summary>
        public FOPS_SimpleTable(int i_Top, int i_Left,List<int>i_ColSpec) {
            m_Top  = i_Top; m_Left = i_Left; 
            foreach(int val in i_ColSpec) {m_ColSpec.Add(val); m_TableWidth+=val;}
        }

        /// <summary>
        /// A table can have a list of styles. By default, we just display the data with standard style.
        /// </summary>
        public void SetStyles(List<FOPS_StyleEnum> i_Styles) {
            foreach(FOPS_StyleEnum s in i_Styles){
                m_Styles.Add(s);
            }
        }

        /// <summary>
        /// Convenient heler to accept string parameters only.
        /// </summary>
        public void AddRow(FOPS_StyleEnum i_Style,List<string> i_Contents) {
            List<object> Contents = new List<object>();
            foreach(string value in i_Contents){Contents.Add(value);}
            AddRow(i_Style, Contents);
        }

        /// <summary>
        /// We can add a row on the simple table.
        /// </summary>
        /// <param name="i_Style">The requested style for the content. If Style==USING_SPEC, we will use the style provided through the SetStyles method for each column.</param>
        /// <param name="i_Contents">Contents, which can be a List of strings or XmlNode objects (we live in a loosely typed world).</param>
        public void AddRow(FOPS_StyleEnum i_Style, List<object> i_Contents) {
            int Colnum = i_Contents.Count;
            // Contents beyond the number of columns are dropped. A row with fewer contents simply
            // has fewer cells.
            if(Colnum>m_ColSpec.Count) Colnum = m_ColSpec.Count; 
            int ColLeft = m_Left;
            FOPS_SimpleRow R = new FOPS_SimpleRow();
            for(int i=0;i<Colnum;i++) {
                FOPS_StyleEnum cell_style = i_Style;
                if(cell_style==FOPS_StyleEnum.USING_SPEC) {
                    // Columns with no style in SetStyles fall back to Cell_Standard.
                    if(i<m_Styles.Count) cell_style = m_Styles[i];  else
                    cell_style = FOPS_StyleEnum.Cell_Standard;
                }
                R.Cells.Add(new FOPS_SimpleCell(cell_style,i_Contents[i],ColLeft,m_ColSpec[i]));
                // Each next column starts 2 units before the end of the previous one, so that
                // adjacent borders overlap.
                ColLeft       = ColLeft+m_ColSpec[i]-2;
            }
            m_Rows.Add(R);
        }

        /// <summary>
        /// Got all required information, time to perform the different rows.
        ///  Know that if no DU context was provided, even though an Xml cell was defined, its value will be ignored.
        /// </summary>
        /// <param name="i_DUContext">The DU context used to render Xml cells.</param>
        /// <returns>The Bottom of the table.</returns>
        public int Perform(FOPS_DU i_DUContext=null) {
            // Rows are laid out in order, each one starting where the previous one ended.
            int CurBottom = m_Top;
            foreach(FOPS_SimpleRow R in m_Rows) {
                CurBottom = R.Perform(CurBottom,i_DUContext);
            }
            return CurBottom;
        }

        public bool AddCellDesignation(FOPS_SimpleCell i_cell,FOPS_LINK i_Link){
            if(i_Link!=null) {  
                // A blank row is placed over the whole cell one z-level higher, so that a tap
                // anywhere on the cell reaches the link action.
                ROW_Text link   = Recordsets.RecordsetText.FOPS_CreateRow(FOPS_StyleEnum.Default," ",i_cell.Top,i_cell.Left,i_cell.Width,i_cell.ZOrder+1); 
                link.Width      = i_cell.Width;
                link.Height     = i_cell.Height;
                link.Action     = i_Link.Action;
                link.Process    = i_Link.ProcessName;
                link.SenderID   = i_Link.SenderId;
                Recordsets.RecordsetText.FOPS_AddRow(link);
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// A row of a simple table.
    /// </summary>
    public class FOPS_SimpleRow{
        /// <summary>
        /// The constructor doesn't require anything.
        /// </summary>
        public FOPS_SimpleRow(){;}

        /// <summary>
        /// A private variable, the list of SimpleCells in the row.
        /// </summary>
        private List<FOPS_SimpleCell> m_Cells = new List<FOPS_SimpleCell>();

        /// <summary>
        /// Read-only property to access the cells.
        /// </summary>
        public List<FOPS_SimpleCell> Cells{
            get{return m_Cells;}
        }

        /// <summary>
        /// Performs all cells of the row and gives each of them the height of the highest one.
        /// </summary>
        /// <param name="i_Top">The position of the line (from top).</param>
        /// <param name="i_DUContext">The DU context.</param>
        /// <returns>The new top (adapted to max height).</returns>
        public int Perform(int i_Top,FOPS_DU i_DUContext){
            // Cells are laid out first and measured. Only then are they all stretched to the
            // tallest, so that the row has even borders.
            int MaxHeight=0; //The height of the rows is driven by the highest column.
            List<ROW_Text> LIST = new List<ROW_Text>();
            foreach(FOPS_SimpleCell cell in m_Cells){
                ROW_Text R = cell.Perform(i_Top,i_DUContext);
                if(R.Height>MaxHeight) MaxHeight = R.Height;
                LIST.Add(R);
            }
            foreach(ROW_Text R in LIST){
                R.Height       = MaxHeight;
            }
            // The next row starts 2 units above this row's bottom, so that horizontal borders
            // overlap.
            return i_Top+MaxHeight-2; //2 pixels overlap between cells.
        }
    }

    /// <summary>
    /// A Simple Cell is a cell in a simple table.
    /// </summary>
    public class FOPS_SimpleCell {

        /// <summary>
        /// Read-only property to check if initialization was complete.
        /// </summary>
        public bool isValid {
            get{return m_Text!=null||m_Node!=null;}
        }
        public int Left{
            get{return m_Left;}
        }
        public int Width{
            get{return m_Width;}
        }
        public int Top{
            get{return m_Top;}
        }
        public int Bottom{
            get{return m_Top+m_Height;}
        }
        public int Height{
            get{return m_Height;}
        }
        public int ZOrder{
            get{return m_Zorder;}
        }

        //The constructor only performs light checks (not type-conform, but one of Text or Node must be available).
        //It won't be performed here as it requires knowing the Top position of the cell, which will be provided by the FOPS_SimpleRow.Perform method.
        public FOPS_SimpleCell(FOPS_StyleEnum i_Style,object i_Content,int i_Left,int i_Width){
            if(i_Content is string) {
                m_Text = i_Content.ToString();
                // An empty string is replaced by a single space, so the cell still creates a text
                // row with a measurable height.
                if(m_Text == "") m_Text=" ";
            } 
            else if(i_Content is XmlNode) m_Node = (XmlNode)i_Content; 
            m_Style     = i_Style;
            m_Left      = i_Left;
            m_Width     = i_Width;
        }

        /// <summary>
        /// Performs the element.
        /// </summary>
        /// <param name="i_Top">Position of the cell (from top).</param>
        /// <param name="i_DUContext">The DU context.</param>
        /// <returns>The ROW_Text created.</returns>
        public ROW_Text Perform(int i_Top,FOPS_DU i_DUContext){
            m_Top = i_Top;
            ROW_Text run_row = null;
            if(m_Text!=null) {
                // The text is placed 5 units below the cell top, and 10 units are added to its
                // height as padding above and below.
                run_row   = Recordsets.RecordsetText.FOPS_AddRow(m_Style,m_Text,i_Top+5,m_Left,m_Width,0);
                run_row.Height = run_row.Height+10;
                run_row.Width  = m_Width;
                m_Zorder = run_row.ZOrder;
                m_Height = run_row.Height;
                return run_row;
            }
            // An XmlNode cell with no DU context, or content that was neither a string nor an
            // XmlNode, renders as a blank cell.
            if(i_DUContext==null||m_Node==null) {
                run_row    = Recordsets.RecordsetText.FOPS_AddRow(m_Style," ",i_Top,m_Left,m_Width,-1);
                m_Zorder = run_row.ZOrder;
                m_Height = run_row.Height;
                return run_row;
            }
            // Nested content is laid out inside a 5-unit inset. The cell's height is then taken
            // from the returned bottom plus 5.
            int BOTTOM = FOPS_ELEMENT.GetElementFromNode(m_Node,i_DUContext).Perform(i_Top+5,m_Left+5,m_Width-10);
            run_row           = Recordsets.RecordsetText.FOPS_AddRow(m_Style," ",i_Top+5,m_Left,m_Width,-1);
            run_row.Height = BOTTOM+5-i_Top;
            run_row.Width  = m_Width;
            m_Zorder = run_row.ZOrder;
            m_Height = run_row.Height;
            return run_row;
        }

        #region private
        private int            m_Left,m_Width,m_Top,m_Height,m_Zorder;
        private FOPS_StyleEnum m_Style;
        private string         m_Text;
        private XmlNode        m_Node;
        #endregion
    }

    /// <summary>
    /// A class to hold spanspec elements.
    /// </summary>
    public class FOPS_CALS_SpanSpec {
        public string  Name   = "";    
        public int     StartIndex = -1;    
        public int     EndIndex = -1;    
        public int     SpanLength;    
        public int     Width;
        public string  Align  = "";    
        public string  ColSep = "";
        public string  RowSep = "";

        public bool isValid{
            // A span is valid only if it is named and ends at a column after its start. A span
            // over a single column, or a reversed span, is invalid.
            get{return ((Name != "")&&(StartIndex>=0)&&(EndIndex>StartIndex));}
        }

        /// <summary>
        /// We initialize the SpanSpec with a node (of which we know it's "spanspec" type), and a list of colspecs (only for the length of the span).
        /// </summary>
        /// <param name="i_Node">The Spanspec element.</param>
        /// <param name="i_ColSpecs">The list of colspecs.</param>
        public FOPS_CALS_SpanSpec(XmlNode i_Node,List<FOPS_CALS_ColSpec>i_ColSpecs){
            string t_NameStart="";
            string t_NameEnd  ="";
            // The span is resolved inside the attribute loop, so it is found as soon as both
            // namest and nameend have been read, in any attribute order.
            foreach(XmlAttribute t_X in i_Node.Attributes) {
                switch(t_X.Name) {
                case "spanname":Name = t_X.Value; break;
                case "namest"  :t_NameStart = t_X.Value; break;
                case "nameend" :t_NameEnd   = t_X.Value; break;
                case "align"   :Align  = t_X.Value;break;
                case "rowsep"  :RowSep = t_X.Value;break;
                case "colsep"  :ColSep = t_X.Value;break;
                }
                if((t_NameStart!="")&&(t_NameEnd!="")) {
                    foreach(FOPS_CALS_ColSpec COL in i_ColSpecs) {
                        // StartIndex and Width come from the namest column. Each later column adds
                        // its width, up to and including the nameend column, and the loop stops on
                        // the column after that one.
                        if(StartIndex<0) { if(COL.ColName==t_NameStart) {StartIndex = COL.Index;Width = COL.ColWidth;}} else {
                        if(EndIndex  >=0){break;} else
                        if(COL.ColName==t_NameEnd) {EndIndex = COL.Index;} Width +=COL.ColWidth;
                        }
                    }
                }
                if(isValid){
                    // SpanLength counts the columns after the first. For example, columns 1 to 3
                    // give a SpanLength of 2.
                    SpanLength = EndIndex - StartIndex;
                }
            }
        }
    }

    /// <summary>
    /// CALS_ENTRY extends ROW_Text: the content of a cell is of the form ROW_TEXT. Actually, any cell may span more than one line if a long text was provided.
    /// </summary>
    public class FOPS_CALS_Entry:ROW_Text {

        public XmlNode ContentNode ;
        public bool FmdRevMark,isActive,isProcessed;
        public string FmdRevMarkID = "";

        private FOPS_StyleEnum m_Style = FOPS_StyleEnum.Cell_Standard;

        /// <summary>
        /// Supports the style of the ROW_Text (reusable by other FOPS_ELEMENTs).
        /// </summary>
        public FOPS_CALS_Entry(FOPS_StyleEnum i_Style)
            :base(i_Style,25){
            m_Style         = i_Style;
            ColSpanRange    = 0;
            RowSpanRange    = 0;
        }

        /// <summary>
        /// isHeaderCell indicates whether the cell is a header (thead) cell.
        /// </summary>
        public bool isHeaderCell{
            get{return (m_Style==FOPS_StyleEnum.Cell_Header);}
        }

        /// <summary>
        /// Performs the content of the cell and computes its height from the rows added to the recordset.
        /// </summary>
        public void Perform(int i_Top,FOPS_DU i_DUContext) {
            if(!isActive) return ;

            //Create a node to accept the content.
            if(ContentNode==null) {XmlDocument D = new XmlDocument();D.LoadXml("<entry/>");ContentNode = D.SelectSingleNode("//entry");}

            //Prepare the size of the cell.
            int ROW_I         = Recordsets.RecordsetText.Rows.Count;
            Top               = i_Top;
            int CurTop        = Top;
            // A 5-unit inset on each side. Content in a 200-wide cell is laid out in 190 units,
            // starting 5 units in from Left.
            int CellLeft      = Left+5;
            int CellWidth     = Width-10;

            //Recurse the childnodes, keep track of the numbers of rows that are added to the recordset in the horizontal range of the cell.
            foreach(XmlNode N in ContentNode.ChildNodes) {
                CurTop = FOPS_ELEMENT.GetElementFromNode(N,i_DUContext).Perform(CurTop,CellLeft,CellWidth);
            }
            // Height of the content in layout units, measured from the cell top to the bottom
            // returned by the last child element.
            int RowsHeight    = CurTop-i_Top;
            int ROW_F         = Recordsets.RecordsetText.Rows.Count;
            // The number of rows that the child elements appended to the shared text recordset.
            // Every row from ROW_I onward belongs to this cell.
            int ROWS          = ROW_F-ROW_I;
            if(ROWS<0) ROWS   = 0;
            // No rows added: the cell shows one blank caption. One row: that row's caption is
            // moved into the cell itself. Several rows: they stay as they are and are drawn above
            // the cell.
            switch(ROWS) {
            case 0:
                Caption       = " ";
                System.Drawing.Size R = TextSplitter.Split(Caption,FontStyle.ToString(),Fontname,FontSize,Width,MRO_CONTEXT.DU_Print);
                if(RowsHeight<R.Height) Height  = R.Height+10; else Height  = RowsHeight+10;
                break;
            case 1:
                Caption     = Recordsets.RecordsetText.Rows[ROW_F-1].Caption;
                if(RowsHeight<Recordsets.RecordsetText.LastRow.Height) {
                    Height  = Recordsets.RecordsetText.LastRow.Height+10;
                }                
                else Height  = RowsHeight+10;
                // That row is removed because the cell now carries its caption. Otherwise the text
                // would be drawn twice.
                Recordsets.RecordsetText.Rows.RemoveAt(ROW_F-1); //Free one row, since the data we were loading is in the Caption of the cell.
                break;
            default:
                int MaxHeight = 0;
                for(int I=ROW_I;I<ROW_F;I++) {
                    // The added rows are lifted one z-level above the cell and given no
                    // background, so the cell's background does not cover them.
                    Recordsets.RecordsetText.Rows[I].ZOrder                = this.ZOrder+1;
                    Recordsets.RecordsetText.Rows[I].BackgroundType        = 0;
                    Recordsets.RecordsetText.Rows[I].Top                   = Recordsets.RecordsetText.Rows[I].Top+5;
                    if(MaxHeight<Recordsets.RecordsetText.Rows[I].Bottom) MaxHeight = Recordsets.RecordsetText.Rows[I].Bottom;
                }
                Caption = " ";
                // The cell reaches the lowest bottom among its rows plus a 10-unit margin. For
                // example, Top 100 and a lowest bottom of 180 give a Height of 90.
                Height  = MaxHeight-Top+10;
                break;
            }
            if(FmdRevMark){
                FOPS_MROREVMARK m = new FOPS_MROREVMARK(FmdRevMarkID);
                m.Perform(this);
            }
            // The entry is appended after its content rows, so it sits at a higher index than they
            // do in the recordset.
            Recordsets.RecordsetText.Rows.Add(this);
        }
    }

    /// <summary>
    /// A class to hold footnotes.
    /// </summary>
    public class FOPS_CALS_FootNotesManager{
        /// <summary>
        /// Static state is shared by all tables. Reset must be called between documents, or the
        /// numbering carries on from before.
        /// </summary>
        private static Dictionary<string,string> m_References = new Dictionary<string, string>();
        public static void Reset(){m_References.Clear();}
        public static void AddReference(string i_Reference) {
            // A reference that is used again keeps the number it got on first use.
            if(m_References.ContainsKey(i_Reference)) {return;}
            // Numbers are given in order of first use: the first new reference becomes "(1)", the
            // second "(2)".
            string n = "("+(m_References.Count+1).ToString()+")";
            m_References.Add(i_Reference,n);
        }
        public static string GetBullet(string i_Reference) {
            // An unknown reference returns an empty string, so no footnote mark is shown.
            if(!m_References.ContainsKey(i_Reference)) {return "";}
            return m_References[i_Reference];
        }
    }
}
