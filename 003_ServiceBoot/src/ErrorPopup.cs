/*
 * Builds a hidden, centred error popup on a service template and binds every element to one record
 * set, so that each element can take its visibility, and most can take their captions, from record
 * fields. One static method creates the record set first and adds it to the service. It then
 * creates the shadow, the background box, a warning icon and two groups of text labels, each
 * positioned relative to the box or to the label above it. Layout values all come from the passed
 * designer.
 */
using System.IO;

namespace ServiceBoot
{
	/// <summary>
	/// provides an error popup service for test screens
	/// </summary>
	public class ErrorPopup
	{
		/// <summary>
		/// adds the onscreen error popup to a service
		/// </summary>
		/// <param name="i_Service">service template to add to</param>
		/// <param name="i_Designer">designer defining the screen layout</param>
		public static void AddToService(Template i_Service, DeviceDesigner i_Designer)
		{
			// popup only visible when there is a relevant record
			TalledorRecordSet t_RecordSet = new TalledorRecordSet();
			t_RecordSet.Name = "TEXT_ERROR";
			t_RecordSet.Mode = RecordSetModeEnum.update;
			// Every popup element below shares this record set, so a single TEXT_ERROR record
			// keyed on "id" is the data behind the whole popup.
			t_RecordSet.RecordKey = "id";
			i_Service.AddRecordset(t_RecordSet);
			// Base layer for the popup: the shadow sits at 96, the box at 97, and the icon and all
			// text at 98, so content draws over the box and the box over the shadow.
			int t_ZOrder = 96;
			// popup background
			TalledorLabel t_Box = new TalledorLabel();
			t_Box.Zorder = t_ZOrder + 1;
			t_Box.Width = i_Designer.Width / 3;
			// Room for four spacings, one Title2 line, two Title1 lines and a double-size icon.
			// With spacing 5, Title2Height 20, Title1Height 30 and IconSize 32, this gives
			// 20+20+60+64 = 164.
			t_Box.Height = 4 * i_Designer.ElementSpacing + i_Designer.Title2Height + i_Designer.Title1Height * 2 + i_Designer.IconSize * 2;
			// Centres the box. On a 900x600 design with that height, the width is 300, the top
			// (600-164)/2 = 218 and the left (900-300)/2 = 300.
			t_Box.Top = (i_Designer.Height - t_Box.Height) / 2;
			t_Box.Left = (i_Designer.Width - t_Box.Width) / 2;
			t_Box.BackColor = "230230230";
			// Starts hidden; the "Visible" attribute links the visibility to the record's
			// "visible" field.
			t_Box.Visible = VisiblityEnum.invisible;
			t_Box.Id = "box";
			t_Box.RecordSet = t_RecordSet;
			t_Box.AddAttribute("Visible", "visible"); 
			i_Service.AddObject(t_Box);
			// popup drop shadow
			TalledorLabel t_Shadow = new TalledorLabel();
			t_Shadow.Zorder = t_ZOrder;
			// The shadow is two spacings larger than the box on every side. With spacing 5 and the
			// box above, it is 320x184 at top 208 and left 290.
			t_Shadow.Width = t_Box.Width + 4 * i_Designer.ElementSpacing;
			t_Shadow.Height = t_Box.Height + 4 * i_Designer.ElementSpacing;
			t_Shadow.Top = t_Box.Top - 2 * i_Designer.ElementSpacing;
			t_Shadow.Left = t_Box.Left - 2 * i_Designer.ElementSpacing;
			t_Shadow.BackColor = "210210210";
			t_Shadow.Visible = VisiblityEnum.invisible;
			t_Shadow.Id = "box";
			t_Shadow.RecordSet = t_RecordSet;
			t_Shadow.AddAttribute("Visible", "visible");
			i_Service.AddObject(t_Shadow);
			// warning icon
			TalledorPicture t_Warning = new TalledorPicture();
			t_Warning.Zorder = t_ZOrder + 2;
			t_Warning.BackGroundType = BackGroundTypeEnum.opaque;
			// Besides being shown, the icon executes the ERROR_MANAGEMENT process with sender id
			// 76000.
			t_Warning.ActionType = ActionNameEnum.EXECUTE;
			t_Warning.ProcessName = "ERROR_MANAGEMENT";
			t_Warning.SenderId = 76000;
			t_Warning.Visible = VisiblityEnum.invisible;
			// The image file is expected in the designer's output folder under the fixed name
			// error.apc.
			t_Warning.FilePath = Path.Combine(i_Designer.OutputPath, "error.apc");
			t_Warning.Height = i_Designer.IconSize * 2;
			t_Warning.Width = t_Warning.Height;
			// The icon is square, twice the icon size, placed one spacing above the box's Bottom
			// edge and centred horizontally in the box.
			t_Warning.Top = t_Box.Bottom - i_Designer.ElementSpacing - t_Warning.Height;
			t_Warning.Left = t_Box.Left + (t_Box.Width - t_Warning.Width) / 2;
			t_Warning.Id = "box";
			t_Warning.RecordSet = t_RecordSet;
			t_Warning.AddAttribute("Visible", "visible");
			i_Service.AddObject(t_Warning);
			// internal error message
			TalledorLabel t_InternalMessage = i_Designer.GetTitle2("000000000");
			t_InternalMessage.Zorder = t_ZOrder + 2;
			t_InternalMessage.Caption = "Error 0x0001";
			t_InternalMessage.Top = t_Box.Top + i_Designer.ElementSpacing;
			t_InternalMessage.Left = t_Box.Left + i_Designer.ElementSpacing;
			t_InternalMessage.Width = t_Box.Width - 2 * i_Designer.ElementSpacing;
			t_InternalMessage.Height = t_InternalMessage.FontSize;
			t_InternalMessage.Visible = VisiblityEnum.invisible;
			t_InternalMessage.Id = "error";
			t_InternalMessage.RecordSet = t_RecordSet;
			t_InternalMessage.AddAttribute("Visible", "visible");
			t_InternalMessage.AddAttribute("Caption", "msg_internal");
			i_Service.AddObject(t_InternalMessage);
			// translated message
			TalledorLabel t_Message = i_Designer.GetTitle1("255000000");
			t_Message.Zorder = t_ZOrder + 2;
			t_Message.Caption = "??";
			// Sits one spacing below the internal message and is two font sizes tall, giving room
			// for two lines of the "msg" field.
			t_Message.Top = t_InternalMessage.Bottom + i_Designer.ElementSpacing;
			t_Message.Left = t_Box.Left + i_Designer.ElementSpacing;
			t_Message.Width = t_InternalMessage.Width;
			t_Message.Height = t_Message.FontSize * 2;
			t_Message.Visible = VisiblityEnum.invisible;
			t_Message.Id = "error";
			t_Message.RecordSet = t_RecordSet;
			t_Message.AddAttribute("Visible", "visible");
			t_Message.AddAttribute("Caption", "msg");
			i_Service.AddObject(t_Message);
			// important message caption
			TalledorLabel t_TranslatedTitle = i_Designer.GetTitle2("255000000");
			t_TranslatedTitle.Zorder = t_ZOrder + 2;
			t_TranslatedTitle.Visible = VisiblityEnum.invisible;
			t_TranslatedTitle.FontStyle = FontStyleEnum.bold;
			// The string holds a backslash followed by "n", not a newline character, because the
			// literal escapes the backslash.
			t_TranslatedTitle.Caption = "Important:\\nTemporary Revision";
			// This second group ("TrPopup") starts at the same top and left as the internal
			// message, so both groups occupy the same area of the box.
			t_TranslatedTitle.Top = t_Box.Top + i_Designer.ElementSpacing;
			t_TranslatedTitle.Left = t_Box.Left + i_Designer.ElementSpacing;
			t_TranslatedTitle.Width = t_Box.Width - 2 * i_Designer.ElementSpacing;
			t_TranslatedTitle.Height = t_TranslatedTitle.FontSize * 2;
			t_TranslatedTitle.Id = "TrPopup";
			t_TranslatedTitle.RecordSet = t_RecordSet;
			t_TranslatedTitle.AddAttribute("Visible", "visible");
			t_TranslatedTitle.AddAttribute("Caption", "TrWarningTitle");
			i_Service.AddObject(t_TranslatedTitle);
			// important message, subject 1
			TalledorLabel t_TranslatedMessage1 = i_Designer.GetTitle2("000000000");
			t_TranslatedMessage1.Zorder = t_ZOrder + 2;
			t_TranslatedMessage1.Visible = VisiblityEnum.invisible;
			t_TranslatedMessage1.FontStyle = FontStyleEnum.bold;
			t_TranslatedMessage1.Caption = "??";
			// Only the first subject line is one spacing below the title. Subjects 2 and 3 start
			// at the Bottom of the line above with no gap.
			t_TranslatedMessage1.Top = t_TranslatedTitle.Bottom + i_Designer.ElementSpacing;
			t_TranslatedMessage1.Left = t_TranslatedTitle.Left;
			t_TranslatedMessage1.Width = t_TranslatedTitle.Width;
			t_TranslatedMessage1.Height = t_TranslatedMessage1.FontSize;
			t_TranslatedMessage1.Id = "TrPopup";
			t_TranslatedMessage1.RecordSet = t_RecordSet;
			t_TranslatedMessage1.AddAttribute("Visible", "visible");
			t_TranslatedMessage1.AddAttribute("Caption", "TrSubject_1");
			i_Service.AddObject(t_TranslatedMessage1);
			// important message, subject 2
			TalledorLabel t_TranslatedMessage2 = i_Designer.GetTitle2("000000000");
			t_TranslatedMessage2.Zorder = t_ZOrder + 2;
			t_TranslatedMessage2.Visible = VisiblityEnum.invisible;
			t_TranslatedMessage2.FontStyle = FontStyleEnum.bold;
			t_TranslatedMessage2.Caption = "??";
			// Subject 2 takes its caption from "TrSubject_2" and keeps the title's left edge and
			// width.
			t_TranslatedMessage2.Top = t_TranslatedMessage1.Bottom;
			t_TranslatedMessage2.Left = t_TranslatedTitle.Left;
			t_TranslatedMessage2.Width = t_TranslatedTitle.Width;
			t_TranslatedMessage2.Height = t_TranslatedMessage2.FontSize;
			t_TranslatedMessage2.Id = "TrPopup";
			t_TranslatedMessage2.RecordSet = t_RecordSet;
			t_TranslatedMessage2.AddAttribute("Visible", "visible");
			t_TranslatedMessage2.AddAttribute("Caption", "TrSubject_2");
			i_Service.AddObject(t_TranslatedMessage2);
			// important message, subject 3
			TalledorLabel t_TranslatedMessage3 = i_Designer.GetTitle2("000000000");
			t_TranslatedMessage3.Zorder = t_ZOrder + 2;
			t_TranslatedMessage3.Visible = VisiblityEnum.invisible;
			t_TranslatedMessage3.FontStyle = FontStyleEnum.bold;
			t_TranslatedMessage3.Caption = "??";
			// Subject 3 is the last label; its caption comes from "TrSubject_3".
			t_TranslatedMessage3.Top = t_TranslatedMessage2.Bottom;
			t_TranslatedMessage3.Left = t_TranslatedTitle.Left;
			t_TranslatedMessage3.Width = t_TranslatedTitle.Width;
			t_TranslatedMessage3.Height = t_TranslatedMessage3.FontSize;
			t_TranslatedMessage3.Id = "TrPopup";
			t_TranslatedMessage3.RecordSet = t_RecordSet;
			t_TranslatedMessage3.AddAttribute("Visible", "visible");
			t_TranslatedMessage3.AddAttribute("Caption", "TrSubject_3");
			i_Service.AddObject(t_TranslatedMessage3);
		}
	}
}
