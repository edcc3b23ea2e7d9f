/*
 * Adds a retract icon to the top-right corner of a full-screen service, plus a transparent label
 * over that corner that sends Fullscreen_OFF. The label, not the picture, carries the action, so
 * the clickable area is larger than the icon.
 */
using System.Diagnostics.CodeAnalysis;

namespace ServiceBoot
{
    class Fullscreen
    {

        /// <summary>
        /// Adds a retract button to leave Full screen mode
        /// </summary>
        public static void addBtnretract(DeviceDesigner i_Designer, Template i_Service)
        {
            TalledorPicture oBtnRetractFullscreen = new TalledorPicture();
			oBtnRetractFullscreen.Zorder = 97;
			oBtnRetractFullscreen.Height = i_Designer.UnitToPixels(1.5);
			oBtnRetractFullscreen.Width = oBtnRetractFullscreen.Height;
            // Places the icon CommonMargin in from the right edge and from the top.
            oBtnRetractFullscreen.Left = (i_Designer.Width - i_Designer.CommonMargin) - oBtnRetractFullscreen.Width;
			oBtnRetractFullscreen.Top = i_Designer.CommonMargin;
			oBtnRetractFullscreen.BackGroundType = BackGroundTypeEnum.transparent;
			// The icon is loaded from the designer's OutputPath rather than the device path.
			oBtnRetractFullscreen.FilePath = System.IO.Path.Combine(i_Designer.OutputPath , "Icons_Retract.apc");
			i_Service.AddObject(oBtnRetractFullscreen);
			
			// One z-order above the picture, this label spans from CommonMargin left of the icon
			// to the right edge, and from the top to CommonMargin below the icon.
			TalledorLabel oBtnFullscreenClose = new TalledorLabel();
			oBtnFullscreenClose.Zorder = oBtnRetractFullscreen.Zorder + 1;
			oBtnFullscreenClose.Top = 0;
			oBtnFullscreenClose.Left = oBtnRetractFullscreen.Left - i_Designer.CommonMargin;
			oBtnFullscreenClose.Height = oBtnRetractFullscreen.Bottom + i_Designer.CommonMargin;
			oBtnFullscreenClose.Width = i_Designer.Width - oBtnFullscreenClose.Left;
			oBtnFullscreenClose.BackGroundType = BackGroundTypeEnum.transparent;
			oBtnFullscreenClose.ActionType = ActionNameEnum.EXECUTE ;   
		    oBtnFullscreenClose.ProcessName = "FUNCTION";
            oBtnFullscreenClose.SenderId = (int)SenderIDs.Fullscreen_OFF;
			
			i_Service.AddObject(oBtnFullscreenClose);
        }

    }
}
