/*
 * Builds a touch-screen panel of settings for PDF generation and adds it to a Template. The panel
 * is a list of labels, rectangles and one picture. Create makes a fresh template, fills it and
 * saves it. AddToService does the layout by walking a running y coordinate down the panel, while
 * AddButton and AddFrame append the layered objects for each button or frame and return its
 * rectangle, whose edges place the next item. The US and B paper rows appear only when their flags
 * are set. Every object is tied to one recordset, and all z values come from static fields that
 * SetZOrderBase must set before any object is built, so every call shares that state.
 */
using System.Collections.Generic;
using System.IO;

namespace ServiceBoot
{
    /// <summary>
    /// All members are static; the class keeps no per-instance state, only the z-order fields that
    /// every call shares.
    /// </summary>
    public class ServicePdfGenSettings
    {

        //
        // constants
        //
        private const int BORDER_THICKNESS = 2;
        /// <summary>
        /// These factors scale a base font size and are truncated to int. The main title multiplies
        /// the label's own default font size, while frame titles and button captions multiply
        /// LabelHeight; with LabelHeight 16 that gives 24 and 20.
        /// </summary>
        private const double MAIN_TITLE_FONT_FACTOR = 2.0;
        private const double FRAME_TITLE_FONT_FACTOR = 1.5;
        private const double TEXT_BUTTON_FONT_FACTOR = 1.25;

        // creates a new pdf generation setting service and saves it
        public static void Create( DeviceDesigner i_Designer , bool i_EnablePaperUS , bool i_EnablePaperB )
        {
            // create template
            Template l_Service = new Template();
            // The page number and the z base 90 passed below are fixed. 90 is the highest base
            // SetZOrderBase accepts, so this panel uses z values 90 through 99. Saving happens
            // only after AddToService has added every object.
            l_Service.PageNbr = 20;

            // add to template
            AddToService( i_Designer , l_Service , 90 , i_EnablePaperUS , i_EnablePaperB );

            // save
            l_Service.Save( ServicesBuilder.OutPutFolder );
        }

        // add the pdf generation settings frame to the service
        public static void AddToService( DeviceDesigner i_Designer , Template i_Service , int i_BaseZOrder , bool i_EnablePaperUS , bool i_EnablePaperB )
        {


            // create object list
            List<TalledorObject> l_ObjectList = new List<TalledorObject>();
            
            // main sizes
            int l_MainHalfWidth = i_Designer.Width / 2 - ( i_Designer.ElementSpacing * 4 );
            // The panel is half the device width less four element spacings, so a width of 800 and
            // a spacing of 5 give 380.
            int l_MainHalfHeight = i_Designer.Height / 2;

            // layout
            int l_MainStartTop = 0;
            // The panel is inset two element spacings from the left and starts at y 0. Every Top
            // set below is relative to this unshifted origin, because the whole list is shifted
            // later to center it vertically.
            int l_MainLeft = i_Designer.ElementSpacing * 2;

            // margin
            int l_Margin = i_Designer.CommonMargin;

            // buttons sizes
            int l_ButtonHeight = i_Designer.LabelHeight * 4;
            // Four button widths plus three margins fill the panel width. With width 380 and
            // margin 10 this gives (380 - 30) / 4 = 87 after integer division.
            int l_ButtonWidth = ( l_MainHalfWidth - ( l_Margin * 3 ) ) / 4;


            // wide buttons sizes
            int l_WideButtonHeight = i_Designer.LabelHeight * 5;
            // Wide buttons are two thirds of a regular button: 87 * 2 / 3 = 58, multiplying first
            // so the division truncates only once. The gap computed next splits what two buttons
            // leave into three equal parts: (380 - 174) / 3 = 68. A two-button row then reads gap,
            // button, gap, button, gap, which is 378 of 380.
            int l_WideButtonWidth = l_ButtonWidth * 2 / 3 ;

            // spacing between buttons
            int l_HalfButtonWidth = ( l_MainHalfWidth - ( 2 * l_ButtonWidth ) ) / 3;

            // used for holding shape intances
            TalledorRectangle l_Rect = null;


            // set base zorder
            SetZOrderBase( i_BaseZOrder );


            // local vars
            int l_Cur_Y = 0;

            // recordset
            TalledorRecordSet l_MainRecSet = new TalledorRecordSet();
            // One recordset is created and registered with the service before any object is built,
            // and every object below keeps a reference to it.
            l_MainRecSet.Name = "PdfGenSettings";
            l_MainRecSet.Mode = RecordSetModeEnum.none;
            l_MainRecSet.RecordKey = "id";
            i_Service.AddRecordset( l_MainRecSet );




            // l_Cur_Y is the top of the next item. Each step moves it to the previous item's
            // Bottom plus a full or half margin.
            l_Cur_Y = l_Cur_Y + l_Margin;



            // TITLE
            TalledorLabel l_MainTitleLabel = i_Designer.GetLabel( i_Designer.Color_Label );
            // The main title scales the label's default font size rather than LabelHeight. Its
            // height equals the font size, so the next y follows directly from that value.
            l_MainTitleLabel.FontSize = (int)( l_MainTitleLabel.FontSize * MAIN_TITLE_FONT_FACTOR );
            l_MainTitleLabel.Zorder = m_ZOrderText;
            l_MainTitleLabel.Height = l_MainTitleLabel.FontSize;
            l_MainTitleLabel.Top = l_Cur_Y;
            l_MainTitleLabel.Width = l_MainHalfWidth;
            l_MainTitleLabel.Left = l_MainLeft;
            l_MainTitleLabel.TextAlign = TextAlign.Center;
            l_MainTitleLabel.FontStyle = FontStyleEnum.bold;
            l_MainTitleLabel.Caption = "PDF GENERATION SETTINGS";
            l_MainTitleLabel.Visible = VisiblityEnum.visible;
            l_MainTitleLabel.RecordSet = l_MainRecSet;
            // The title, separator, frames, frame titles and background picture all share the id
            // MainPdfSettings. Button parts instead get ids derived from their caption.
            l_MainTitleLabel.Id = "MainPdfSettings";
            l_MainTitleLabel.AddAttribute( "Visible" , "Visible" );
            l_MainTitleLabel.AddAttribute( "ForeColor" , "TextColor" );
            l_ObjectList.Add( l_MainTitleLabel );


            l_Cur_Y = l_MainTitleLabel.Bottom + l_Margin;


            // title separator
            TalledorLabel l_TitleSeparator = i_Designer.GetSeparator( i_Designer.Color_Accent2 , BORDER_THICKNESS , l_MainHalfWidth );
            // The separator spans the full panel width, is BORDER_THICKNESS thick and sits on the
            // separator layer, base + 5, above frame backgrounds and below buttons.
            l_TitleSeparator.Zorder = m_ZOrderSeparator;
            l_TitleSeparator.Top = l_Cur_Y;
            l_TitleSeparator.Left = l_MainLeft;
            l_TitleSeparator.Visible = VisiblityEnum.visible;
            l_TitleSeparator.RecordSet = l_MainRecSet;
            l_TitleSeparator.Id = "MainPdfSettings";
            l_TitleSeparator.AddAttribute( "Visible" , "Visible" );
            l_TitleSeparator.AddAttribute( "BackColor" , "BorderColor" );
            l_ObjectList.Add( l_TitleSeparator );


            // The AUTO button below is centered: its left is the panel left plus (380 - 87) / 2 =
            // 146 in the running example.
            l_Cur_Y = l_TitleSeparator.Bottom + l_Margin;


            // AUTOMATIC FORMAT SELECTION BUTTON
            AddButton( i_Designer , l_ObjectList , l_MainRecSet , l_MainLeft + ( l_MainHalfWidth - l_ButtonWidth ) / 2 , l_Cur_Y , l_ButtonWidth , l_ButtonHeight , i_Designer.Color_Borders , i_Designer.Color_Header , "AUTO" , i_Designer.Color_Label ,
                new TalledorAction( ActionNameEnum.EXECUTE , "FUNCTION" , 2710 ) );


            l_Cur_Y = l_Cur_Y + l_ButtonHeight + l_Margin;


            // paper format frame begins here
            int l_Left_Left = l_MainLeft + l_HalfButtonWidth - l_Margin;
            int l_Left_Top = l_Cur_Y;


            // The literal 2 equals BORDER_THICKNESS and moves the frame title below the top
            // border; it does not follow the constant if the constant changes.
            l_Cur_Y = l_Cur_Y + 2 + l_Margin / 2;


            // PAPER FORMAT SELECTION LABEL
            TalledorLabel l_PaperFormatSelectionLabel = i_Designer.GetLabel( i_Designer.Color_Label );
            l_PaperFormatSelectionLabel.FontSize = (int)( i_Designer.LabelHeight * FRAME_TITLE_FONT_FACTOR );
            l_PaperFormatSelectionLabel.Zorder = m_ZOrderText;
            l_PaperFormatSelectionLabel.Height = l_PaperFormatSelectionLabel.FontSize;
            l_PaperFormatSelectionLabel.Top = l_Cur_Y;
            // Frame titles are as wide as the whole panel, not the frame, and centered. They
            // therefore line up over the frame only as long as the frame stays near the panel's
            // center.
            l_PaperFormatSelectionLabel.Width = l_MainHalfWidth;
            l_PaperFormatSelectionLabel.Left = l_MainLeft;
            l_PaperFormatSelectionLabel.TextAlign = TextAlign.Center;
            l_PaperFormatSelectionLabel.FontStyle = FontStyleEnum.bold;
            l_PaperFormatSelectionLabel.Caption = "PAPER FORMAT SELECTION";
            l_PaperFormatSelectionLabel.Visible = VisiblityEnum.visible;
            l_PaperFormatSelectionLabel.RecordSet = l_MainRecSet;
            l_PaperFormatSelectionLabel.Id = "MainPdfSettings";
            l_PaperFormatSelectionLabel.AddAttribute( "Visible" , "Visible" );
            l_PaperFormatSelectionLabel.AddAttribute( "ForeColor" , "TextColor" );
            l_ObjectList.Add( l_PaperFormatSelectionLabel );


            // Half margins separate items inside a frame, while full margins separate frames and
            // the items outside them.
            l_Cur_Y = l_PaperFormatSelectionLabel.Bottom + l_Margin / 2;


            // A4 FORMAT SELECTION BUTTON
            l_Rect = AddButton( i_Designer , l_ObjectList , l_MainRecSet , l_Left_Left + l_Margin , l_Cur_Y , l_ButtonWidth , l_ButtonHeight , i_Designer.Color_Borders , i_Designer.Color_Header , "A4" , i_Designer.Color_Label ,
                new TalledorAction( ActionNameEnum.EXECUTE , "FUNCTION" , 2720 ) );


            // A3 FORMAT SELECTION BUTTON
            l_Rect = AddButton( i_Designer , l_ObjectList , l_MainRecSet , l_Rect.Right + l_HalfButtonWidth , l_Cur_Y , l_ButtonWidth , l_ButtonHeight , i_Designer.Color_Borders , i_Designer.Color_Header , "A3" , i_Designer.Color_Label ,
                new TalledorAction( ActionNameEnum.EXECUTE , "FUNCTION" , 2730 ) );


            // Each two-button row reuses l_Rect: the second button goes at the first one's Right
            // plus one gap, and the row then advances y to its Bottom plus half a margin.
            l_Cur_Y = l_Rect.Bottom + l_Margin / 2;


            // US Specific
            if ( i_EnablePaperUS )
            {
                // US LETTER FORMAT SELECTION BUTTON
                l_Rect = AddButton( i_Designer , l_ObjectList , l_MainRecSet , l_Left_Left + l_Margin , l_Cur_Y , l_ButtonWidth , l_ButtonHeight , i_Designer.Color_Borders , i_Designer.Color_Header , "Letter" , i_Designer.Color_Label ,
                    new TalledorAction( ActionNameEnum.EXECUTE , "FUNCTION" , 2721 ) );


                // US LEGAL FORMAT SELECTION BUTTON
                l_Rect = AddButton( i_Designer , l_ObjectList , l_MainRecSet , l_Rect.Right + l_HalfButtonWidth , l_Cur_Y , l_ButtonWidth , l_ButtonHeight , i_Designer.Color_Borders , i_Designer.Color_Header , "Legal" , i_Designer.Color_Label ,
                    new TalledorAction( ActionNameEnum.EXECUTE , "FUNCTION" , 2731 ) );


                // y advances only inside the flag's block, so a disabled row leaves no empty band
                // in the frame. With both flags false, the frame encloses the A4/A3 row alone.
                l_Cur_Y = l_Rect.Bottom + l_Margin / 2;
            }


            // B Specific
            if ( i_EnablePaperB )
            {
                // B4 FORMAT SELECTION BUTTON
                l_Rect = AddButton( i_Designer , l_ObjectList , l_MainRecSet , l_Left_Left + l_Margin , l_Cur_Y , l_ButtonWidth , l_ButtonHeight , i_Designer.Color_Borders , i_Designer.Color_Header , "B4" , i_Designer.Color_Label ,
                    new TalledorAction( ActionNameEnum.EXECUTE , "FUNCTION" , 2722 ) );


                // B3 FORMAT SELECTION BUTTON
                l_Rect = AddButton( i_Designer , l_ObjectList , l_MainRecSet , l_Rect.Right + l_HalfButtonWidth , l_Cur_Y , l_ButtonWidth , l_ButtonHeight , i_Designer.Color_Borders , i_Designer.Color_Header , "B3" , i_Designer.Color_Label ,
                    new TalledorAction( ActionNameEnum.EXECUTE , "FUNCTION" , 2732 ) );


                l_Cur_Y = l_Rect.Bottom + l_Margin / 2;
            }


            // add frame around the columns
            l_Rect = AddFrame( i_Designer , l_ObjectList , l_MainRecSet , l_Left_Left , l_Left_Top , l_Rect.Right + l_Margin - l_Left_Left , l_Cur_Y - l_Left_Top ,
                    i_Designer.Color_Accent2 , i_Designer.Color_ActionBar , m_ZOrderFrameBorder );


            // l_Rect now holds the frame from AddFrame. Its width ran from the frame left to one
            // margin past the last button's right edge, e.g. (MainLeft + 310) + 10 - (MainLeft +
            // 58) = 262. Its height ran from the saved top to the current y. Every row shares the
            // same right edge, so whichever row came last gives the same width.
            l_Cur_Y = l_Rect.Bottom + l_Margin;


            // orientation frame begins here
            l_Left_Left = l_MainLeft + l_HalfButtonWidth - l_Margin;
            l_Left_Top = l_Cur_Y;


            l_Cur_Y = l_Cur_Y + 2 + l_Margin / 2;


            // ORIENTATION SELECTION LABEL
            TalledorLabel l_OrientationSelectionLabel = i_Designer.GetLabel( i_Designer.Color_Label );
            l_OrientationSelectionLabel.FontSize = (int)( i_Designer.LabelHeight * FRAME_TITLE_FONT_FACTOR );
            l_OrientationSelectionLabel.Zorder = m_ZOrderText;
            l_OrientationSelectionLabel.Height = l_OrientationSelectionLabel.FontSize;
            l_OrientationSelectionLabel.Top = l_Cur_Y;
            l_OrientationSelectionLabel.Width = l_MainHalfWidth;
            l_OrientationSelectionLabel.Left = l_MainLeft;
            l_OrientationSelectionLabel.TextAlign = TextAlign.Center;
            l_OrientationSelectionLabel.FontStyle = FontStyleEnum.bold;
            l_OrientationSelectionLabel.Caption = "ORIENTATION SELECTION";
            l_OrientationSelectionLabel.Visible = VisiblityEnum.visible;
            l_OrientationSelectionLabel.RecordSet = l_MainRecSet;
            l_OrientationSelectionLabel.Id = "MainPdfSettings";
            l_OrientationSelectionLabel.AddAttribute( "Visible" , "Visible" );
            l_OrientationSelectionLabel.AddAttribute( "ForeColor" , "TextColor" );
            l_ObjectList.Add( l_OrientationSelectionLabel );


            l_Cur_Y = l_OrientationSelectionLabel.Bottom + l_Margin / 2;


            // PORTRAIT SELECTION BUTTON
            l_Rect = AddButton( i_Designer , l_ObjectList , l_MainRecSet , l_Left_Left + l_Margin , l_Cur_Y , l_ButtonWidth , l_ButtonHeight , i_Designer.Color_Borders , i_Designer.Color_Header , "PORTRAIT" , i_Designer.Color_Label ,
                new TalledorAction( ActionNameEnum.EXECUTE , "FUNCTION" , 2750 ) );


            // LANDSCAPE SELECTION BUTTON
            l_Rect = AddButton( i_Designer , l_ObjectList , l_MainRecSet , l_Rect.Right + l_HalfButtonWidth , l_Cur_Y , l_ButtonWidth , l_ButtonHeight , i_Designer.Color_Borders , i_Designer.Color_Header , "LANDSCAPE" , i_Designer.Color_Label ,
                new TalledorAction( ActionNameEnum.EXECUTE , "FUNCTION" , 2751 ) );


            l_Cur_Y = l_Rect.Bottom + l_Margin / 2;


            // add frame around the columns
            l_Rect = AddFrame( i_Designer , l_ObjectList , l_MainRecSet , l_Left_Left , l_Left_Top , l_Rect.Right + l_Margin - l_Left_Left , l_Cur_Y - l_Left_Top ,
                    i_Designer.Color_Accent2 , i_Designer.Color_ActionBar , m_ZOrderFrameBorder );


            // l_Rect is the orientation frame here, so PRINT is right-aligned with that frame's
            // right edge. CANCEL is then placed to PRINT's left, with two margins between them.
            l_Cur_Y = l_Rect.Bottom + l_Margin;
           

            // add PRINT BUTTON
            l_Rect = AddButton( i_Designer , l_ObjectList , l_MainRecSet , l_Rect.Right - l_WideButtonWidth , l_Cur_Y , l_WideButtonWidth , l_WideButtonHeight , i_Designer.Color_Borders , i_Designer.Color_Header , "PRINT" , i_Designer.Color_Label ,
                    new TalledorAction( ActionNameEnum.EXECUTE , "FUNCTION" , 2700 ) );


            // add CANCEL BUTTON
            l_Rect = AddButton( i_Designer , l_ObjectList , l_MainRecSet , l_Rect.Left - ( 2 * l_Margin ) - l_WideButtonWidth , l_Cur_Y , l_WideButtonWidth , l_WideButtonHeight , i_Designer.Color_Borders , i_Designer.Color_Header , "CANCEL" , i_Designer.Color_Label ,
                    new TalledorAction( ActionNameEnum.EXECUTE , "FUNCTION" , 2702 ) );


            // The wide buttons' Bottom plus a margin closes the panel. The main frame below spans
            // from y 0 to here on layers base + 1 and base + 2, so being appended last does not
            // draw it above the inner frames or buttons.
            l_Cur_Y = l_Rect.Bottom + l_Margin;


            // draw the main frame
            l_Rect = AddFrame( i_Designer , l_ObjectList , l_MainRecSet , l_MainLeft , l_MainStartTop , l_MainHalfWidth , l_Cur_Y - l_MainStartTop ,
                    i_Designer.Color_Accent2 , i_Designer.Color_ActionBar , m_ZOrderMainFrameBorder );







            // vertical align all objects in the frame
            foreach ( TalledorObject l_Object in l_ObjectList )
            {
                // Every object listed so far, main frame included, moves down by half the space
                // left around the main frame. For example, device height 600 and frame height 400
                // give +100, and a frame taller than the device gives a negative shift.
                l_Object.Top = l_Object.Top + ( ( i_Designer.Height - l_Rect.Height ) / 2 );

            }



            // background picture for closing the window by a touch from the user
            TalledorPicture l_MainBackPicture = new TalledorPicture();
            // The background picture is added after the shift, so it keeps Top 0 and covers the
            // whole device. It sits on the lowest layer, m_ZOrderBase, beneath the main frame, and
            // carries EXECUTE FUNCTION with sender id 2702, the same action the CANCEL button
            // gets.
            l_MainBackPicture.Top = 0;
            l_MainBackPicture.Left = 0;
            l_MainBackPicture.Width = i_Designer.Width;
            l_MainBackPicture.Height = i_Designer.Height;
            l_MainBackPicture.Zorder = m_ZOrderBase;
            l_MainBackPicture.BackGroundType = BackGroundTypeEnum.transparent;
            l_MainBackPicture.Visible = VisiblityEnum.visible;
            l_MainBackPicture.FilePath = Path.Combine( Ressources.DevicePath , "bgAction.apc" );
            l_MainBackPicture.ActionType = ActionNameEnum.EXECUTE;
            l_MainBackPicture.ProcessName = "FUNCTION";
            l_MainBackPicture.SenderId = 2702;
            l_MainBackPicture.RecordSet = l_MainRecSet;
            l_MainBackPicture.Id = "MainPdfSettings";
            l_MainBackPicture.AddAttribute( "Visible" , "Visible" );

            l_ObjectList.Add( l_MainBackPicture );







            // add objects
            foreach ( TalledorObject l_Object in l_ObjectList )
            {
                // Objects reach the service, in list order, only here, after every position,
                // including the vertical shift, is final.
                i_Service.AddObject( l_Object );
            }


        }


        // create a frame with border and backcolor
        private static TalledorRectangle AddFrame( DeviceDesigner i_Designer , List<TalledorObject> i_ObjectList , TalledorRecordSet i_Recordset,
                                                int i_Left , int i_Top , int i_Width , int i_Height , 
                                                string i_BorderColor , string i_FillColor , int i_ZOrderBase)
        {
            // return instance
            TalledorRectangle l_Rect = new TalledorRectangle( i_Left , i_Top , i_Width , i_Height );



            // Border
            TalledorLabel l_BorderRect = i_Designer.GetRectangle( l_Rect , i_BorderColor );
            // Draws a frame as two rectangles: the full rectangle in the border color on
            // i_ZOrderBase, then the same rectangle inset by BORDER_THICKNESS in the fill color
            // one layer higher, so the edge stays visible. Callers pass the border layer of a pair
            // that SetZOrderBase numbers consecutively, so the +1 lands on the matching background
            // layer. The outer rectangle is returned for positioning.
            l_BorderRect.Zorder = i_ZOrderBase;
            l_BorderRect.Visible = VisiblityEnum.visible;
            l_BorderRect.RecordSet = i_Recordset;
            l_BorderRect.Id = "MainPdfSettings";
            l_BorderRect.AddAttribute( "Visible" , "Visible" );
            l_BorderRect.AddAttribute( "BackColor" , "BorderColor" );

            i_ObjectList.Add( l_BorderRect );



            // BackGround
            TalledorLabel l_BackGround = i_Designer.GetRectangle( l_Rect.RemoveBorders( BORDER_THICKNESS ) , i_FillColor );
            l_BackGround.Zorder = i_ZOrderBase + 1;
            l_BackGround.Visible = VisiblityEnum.visible;
            l_BackGround.RecordSet = i_Recordset;
            l_BackGround.Id = "MainPdfSettings";
            l_BackGround.AddAttribute( "Visible" , "Visible" );
            l_BackGround.AddAttribute( "BackColor" , "FillColor" );

            i_ObjectList.Add( l_BackGround );



            // return instance
            return l_Rect;
        }


        // create a button
        private static TalledorRectangle AddButton( DeviceDesigner i_Designer , List<TalledorObject> i_ObjectList , TalledorRecordSet i_Recordset,
                                                int i_Left , int i_Top , int i_Width , int i_Height ,
                                                string i_BorderColor , string i_FillColor , string i_Text , string i_TextColor , TalledorAction i_Action = null)
        {
            // generate button id
            string l_Id = i_Text.Replace( " " , "_" );


            // return instance
            TalledorRectangle l_Rect = new TalledorRectangle( i_Left , i_Top , i_Width , i_Height );



            // Border
            TalledorLabel l_BorderRect = i_Designer.GetRectangle( l_Rect , i_BorderColor );
            // Builds a button from four objects that share one id, the caption with spaces turned
            // into underscores: an outer border, an inset background, a centered caption and a
            // designation rectangle covering the whole button. Only the designation gets the
            // action, and only when one is passed. The outer rectangle is returned so the caller
            // can chain the next item from its Right or Bottom.
            l_BorderRect.Zorder = m_ZOrderButtonBorder;
            l_BorderRect.Visible = VisiblityEnum.visible;
            l_BorderRect.RecordSet = i_Recordset;
            l_BorderRect.Id = l_Id;
            l_BorderRect.AddAttribute( "Visible" , "Visible" );
            l_BorderRect.AddAttribute( "BackColor" , "BorderColor" );

            i_ObjectList.Add( l_BorderRect );



            // BackGround
            TalledorLabel l_BackGround = i_Designer.GetRectangle( l_Rect.RemoveBorders( BORDER_THICKNESS ) , i_FillColor );
            l_BackGround.Zorder = m_ZOrderButtonBackGround;
            l_BackGround.Visible = VisiblityEnum.visible;
            l_BackGround.RecordSet = i_Recordset;
            l_BackGround.Id = l_Id;
            l_BackGround.AddAttribute( "Visible" , "Visible" );
            l_BackGround.AddAttribute( "BackColor" , "FillColor" );

            i_ObjectList.Add( l_BackGround );



            // Text
            TalledorLabel l_Text = i_Designer.GetLabel( i_TextColor );
            // The caption's height equals its font size, LabelHeight * 1.25 truncated, and it is
            // centered vertically with integer division. For example, LabelHeight 16 gives 20, and
            // in a 64-high button the caption sits 22 below the top.
            l_Text.FontSize = (int)( i_Designer.LabelHeight * TEXT_BUTTON_FONT_FACTOR );
            l_Text.Zorder = m_ZOrderText;
            l_Text.Height = l_Text.FontSize;
            l_Text.Top = i_Top + ( ( i_Height - l_Text.Height ) / 2 );
            // Caption width and left come from the inset background, so the text is centered
            // inside the border rather than across it.
            l_Text.Width = l_BackGround.Width;
            l_Text.Left = l_BackGround.Left;
            l_Text.TextAlign = TextAlign.Center;
            l_Text.FontStyle = FontStyleEnum.bold;
            l_Text.Caption = i_Text;
            l_Text.Visible = VisiblityEnum.visible;
            l_Text.RecordSet = i_Recordset;
            l_Text.Id = l_Id;
            l_Text.AddAttribute( "Visible" , "Visible" );
            l_Text.AddAttribute( "ForeColor" , "TextColor" );

            i_ObjectList.Add( l_Text );



            // Designation
            TalledorLabel l_Designation = i_Designer.GetRectangle( l_Rect , "" );
            // The designation uses the top layer, base + 9, above the caption, and spans the full
            // outer rectangle including the border.
            l_Designation.Zorder = m_ZOrderDesignation;
            l_Designation.Visible = VisiblityEnum.visible;
            l_Designation.RecordSet = i_Recordset;
            l_Designation.Id = l_Id;
            l_Designation.AddAttribute( "Visible" , "Visible" );
            l_Designation.AddAttribute( "Action" , "Action" );
            if ( i_Action != null )
            {
                l_Designation.ActionType = i_Action.ActionType;
                l_Designation.ProcessName = i_Action.ProcessName;
                l_Designation.SenderId = i_Action.SenderId;
            }


            i_ObjectList.Add( l_Designation );



            // return instance
            return l_Rect;
        }


        // set the base value for all the zchain
        private static void SetZOrderBase( int i_Value )
        {
            // first element background
            m_ZOrderBase = i_Value;
            // Clamping at 90 keeps the top layer, base + 9, at 99 or below. Any lower base is
            // taken as is, so a base of 40 puts the layers at 41 through 49.
            if ( m_ZOrderBase > 90 )
            {
                // maximum limit reached, clamp. This will allow use to compress objects on the same layer but cannot consume more than 10 Z values
                m_ZOrderBase = 90;
            }

            // The layers stack from back to front in this order. AddFrame relies on each border
            // layer being followed directly by its background layer.
            m_ZOrderMainFrameBorder = m_ZOrderBase + 1;
            m_ZOrderMainFrameBackGround = m_ZOrderBase + 2;
            m_ZOrderFrameBorder = m_ZOrderBase + 3;
            m_ZOrderFrameBackGround = m_ZOrderBase + 4;
            m_ZOrderSeparator = m_ZOrderBase + 5;
            m_ZOrderButtonBorder = m_ZOrderBase + 6;
            m_ZOrderButtonBackGround = m_ZOrderBase + 7;
            m_ZOrderText = m_ZOrderBase + 8;
            m_ZOrderDesignation = m_ZOrderBase + 9;

        }



        // we can increment the base to jump to a more important layer, orders are accumulated.
        private static int m_ZOrderBase = 90;
        /// <summary>
        /// SetZOrderBase replaces these initial values, and AddToService calls it before building
        /// anything. Because the fields are static, every caller shares them.
        /// </summary>
        private static int m_ZOrderMainFrameBorder = 90;
        private static int m_ZOrderMainFrameBackGround = 91;
        private static int m_ZOrderFrameBorder = 92;
        private static int m_ZOrderFrameBackGround = 93;
        private static int m_ZOrderSeparator = 94;
        private static int m_ZOrderButtonBorder = 95;
        private static int m_ZOrderButtonBackGround = 96;
        private static int m_ZOrderText = 97;
        private static int m_ZOrderDesignation = 98;
    }
}
