/*
 * Builds one selectable effectivity row: five equal columns of second-level text on one line, a
 * separator below, a background behind and a transparent action button on top. Each column starts
 * at the Right of the previous one, so they must be created in order. The separator's Top sets the
 * height of both the background and the button. The returned height lets a caller place the next
 * row below this one.
 */
namespace ServiceBoot
{
    public class EffectivitySelector
    {    
        /// <summary>
        /// Layers run from i_BaseZOrder - 1 for the background, through i_BaseZOrder for text and
        /// separator, to i_BaseZOrder + 1 for the button.
        /// </summary>
        static public int AddToService(DeviceDesigner i_Designer, Template i_Service, TalledorRecordSet i_Recordset, int i_ObjectID, int i_BaseZOrder, int i_Top)
        {
            // All five columns get the same 15-percent width, so together they span five times it;
            // e.g. 66 each covers 330 pixels from CommonMargin.
            int wFsnIntro = i_Designer.PercentMargedWidthToPixels(15);
			int wMsnIntro = i_Designer.PercentMargedWidthToPixels(15);
			int wRegEffectivity = i_Designer.PercentMargedWidthToPixels(15);
			int wFirstAddInfo = i_Designer.PercentMargedWidthToPixels(15);
			int wSecondAddInfo = i_Designer.PercentMargedWidthToPixels(15);

            int i_LineHeight = i_Designer.UnitToPixels(0.6);

			// The text line starts ElementSpacing below the row top.
			int yLine1 = i_Top + i_Designer.ElementSpacing;
			
			TalledorLabel fsnIntro = i_Designer.GetTitle2(i_Designer.Color_Text1);
            fsnIntro.Zorder = i_BaseZOrder;
            fsnIntro.Left = i_Designer.CommonMargin;
            fsnIntro.Top = yLine1;
            fsnIntro.Width = wFsnIntro;
            fsnIntro.TextAlign = TextAlign.Center;
            fsnIntro.RecordSet = i_Recordset;
            fsnIntro.Id = i_ObjectID.ToString();
            fsnIntro.AddAttribute("Visible", "visible");
            // Every column takes ForeColor from the same effectColor attribute, so all five change
            // color together.
            fsnIntro.AddAttribute("ForeColor", "effectColor");
            fsnIntro.AddAttribute("Caption", "fsn");
            i_Service.AddObject(fsnIntro);
			
			TalledorLabel msnIntro = i_Designer.GetTitle2(i_Designer.Color_Text1);
            msnIntro.Zorder = i_BaseZOrder;
            // Chains the columns: if Right is Left plus Width, margin 10 and width 66 start them
            // at 10, 76, 142, 208 and 274.
            msnIntro.Left = fsnIntro.Right;
            msnIntro.Top = yLine1;
            msnIntro.Width = wMsnIntro;
            msnIntro.TextAlign = TextAlign.Center;
            msnIntro.RecordSet = i_Recordset;
            msnIntro.Id = i_ObjectID.ToString();
            msnIntro.AddAttribute("Visible", "visible");
            msnIntro.AddAttribute("ForeColor", "effectColor");
            msnIntro.AddAttribute("Caption", "msn");
            i_Service.AddObject(msnIntro);
			
			TalledorLabel regEffectivity = i_Designer.GetTitle2(i_Designer.Color_Text1);
            regEffectivity.Zorder = i_BaseZOrder;
            regEffectivity.Left = msnIntro.Right;
            regEffectivity.Top = yLine1;
            regEffectivity.Width = wRegEffectivity;
            regEffectivity.TextAlign = TextAlign.Center;
            regEffectivity.RecordSet = i_Recordset;
            regEffectivity.Id = i_ObjectID.ToString();
            regEffectivity.AddAttribute("Visible", "visible");
            regEffectivity.AddAttribute("ForeColor", "effectColor");
            regEffectivity.AddAttribute("Caption", "reg");
            i_Service.AddObject(regEffectivity);
			
            TalledorLabel firstAddInfo = i_Designer.GetTitle2(i_Designer.Color_Text1);
            firstAddInfo.Zorder = i_BaseZOrder;
            firstAddInfo.Left = regEffectivity.Right;
            firstAddInfo.Top = yLine1;
            firstAddInfo.Width = wFirstAddInfo;
            firstAddInfo.TextAlign = TextAlign.Center;
            firstAddInfo.RecordSet = i_Recordset;
            firstAddInfo.Id = i_ObjectID.ToString();
            firstAddInfo.AddAttribute("Visible", "visible");
            firstAddInfo.AddAttribute("ForeColor", "effectColor");
            firstAddInfo.AddAttribute("Caption", "firstAddInfo");
            i_Service.AddObject(firstAddInfo);
			
            TalledorLabel secondAddInfo = i_Designer.GetTitle2(i_Designer.Color_Text1);
            secondAddInfo.Zorder = i_BaseZOrder;
            secondAddInfo.Left = firstAddInfo.Right;
            secondAddInfo.Top = yLine1;
            secondAddInfo.Width = wSecondAddInfo;
            secondAddInfo.TextAlign = TextAlign.Center;
            secondAddInfo.RecordSet = i_Recordset;
            secondAddInfo.Id = i_ObjectID.ToString();
            secondAddInfo.AddAttribute("Visible", "visible");
            secondAddInfo.AddAttribute("ForeColor", "effectColor");
            secondAddInfo.AddAttribute("Caption", "secondAddInfo");
            i_Service.AddObject(secondAddInfo);

            TalledorLabel separatorLine = new TalledorLabel();
            separatorLine.Zorder = i_BaseZOrder;
            separatorLine.Left = 0;
            // Only fsnIntro's Bottom places the separator, one margin below the text line.
            separatorLine.Top = fsnIntro.Bottom + i_Designer.CommonMargin;
            separatorLine.Width = i_Designer.Width;
            separatorLine.Height = 2;
            separatorLine.BackColor = i_Designer.Color_ShapeBack1; 
            separatorLine.BackGroundType = BackGroundTypeEnum.opaque;
            separatorLine.RecordSet = i_Recordset;
            separatorLine.Id = i_ObjectID.ToString();
            separatorLine.AddAttribute("Visible", "visible");
            i_Service.AddObject(separatorLine);
			
			TalledorLabel backGround = new TalledorLabel();
            // One layer under the text, covering the row down to the separator's top; it starts
            // opaque with a fixed color that the backcolor attribute can replace.
            backGround.Zorder = i_BaseZOrder - 1;
            backGround.Left = 0;
            backGround.Top = i_Top;
            backGround.Width = i_Designer.Width;
            backGround.Height = separatorLine.Top - i_Top;
            backGround.BackColor = "255255255"; 
            backGround.BackGroundType = BackGroundTypeEnum.opaque;
            backGround.RecordSet = i_Recordset;
            backGround.Id = i_ObjectID.ToString();
			backGround.AddAttribute("Visible", "visible");
            backGround.AddAttribute("BackColor", "backcolor");
            i_Service.AddObject(backGround);
			
            // Transparent top layer over the same area as the background; a tap runs
            // EFFECTIVITY_SELECT.
            TalledorLabel button = new TalledorLabel();
            button.Zorder = i_BaseZOrder + 1;
            button.Left = 0;
            button.Top = i_Top;
            button.Width = i_Designer.Width;
            button.Height = separatorLine.Top - i_Top;
            button.BackGroundType = BackGroundTypeEnum.transparent;
            button.ActionType = ActionNameEnum.EXECUTE;
            button.ProcessName = "EFFECTIVITY_SELECT";
            button.RecordSet = i_Recordset;
            button.Id = i_ObjectID.ToString();
            button.AddAttribute("Visible", "visible");
            button.AddAttribute("PageName", "senderid");
            i_Service.AddObject(button);

            // --------- Total height of the effectivity summary ------------ 
            return separatorLine.Bottom - i_Top;
        }
    }
}
