using System;
using System.Collections.Generic;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
	/// <summary>
	/// Follows the links of the current DU: the sender id of a clicked link is its position in
	/// the DU's LinkTable plus 1000000.
	/// </summary>
	public class FOPS_LinkManager
	{
		public static FOPS_LINK SELECTED_LINK = null;
		public static FOPS_LINK SELECTED_SEARCH_ITEM = null;

		public static DisplayTypesEnum OpenLink(int i_SenderId, bool i_isReplay)
		{
			SELECTED_LINK = null;
			SELECTED_SEARCH_ITEM = null;
			int l_Index = i_SenderId - 1000000;
			if (MRO_CONTEXT.CurrentDU == null || l_Index < 0 || l_Index >= MRO_CONTEXT.CurrentDU.LinkTable.Count)
			{
				Recordsets.RecordSetError.ShowError(GeneralErrorEnum.UnknownReference, "", "");
				return DisplayTypesEnum.CURRENT;
			}
			FOPS_LINK l_Link = MRO_CONTEXT.CurrentDU.LinkTable[l_Index];
			SELECTED_LINK = l_Link;

			switch (l_Link.Type)
			{
				case FOPS_LinkTypes.DU_BY_InvId:
					// A target in another manual of the publication makes that manual current.
					if (l_Link.TargetProduct != "" && l_Link.TargetProduct != MRO_CONTEXT.CurrentDocument.Type)
					{
						MRO_CONTEXT.CurrentManualIndex = MRO_CONTEXT.CurrentPublication.GetManualIdFromType(l_Link.TargetProduct);
					}
					return FOPS_DUManager.DisplayDU_FromID(l_Link.TargetInvId);

				case FOPS_LinkTypes.DU_BY_Code:
					return FOPS_DUManager.DisplayDU_FromCode(l_Link.TargetCode);

				case FOPS_LinkTypes.Open_Illus:
					MRO_CONTEXT.CurrentDU.SelectIllustration(l_Link.TargetCode);
					BackManager.PushEnabled = false;
					return DisplayTypesEnum.UD;

				case FOPS_LinkTypes.RefInt:
					// The target is placed a quarter of the way down the text area, within the pages of
					// the DU: a scroll of the page shown, which BACK does not keep.
					if (MRO_CONTEXT.CurrentDU.TagetRefIntTable.ContainsKey(l_Link.TargetCode))
					{
						int l_Target = MRO_CONTEXT.CurrentDU.TagetRefIntTable[l_Link.TargetCode];
						int l_PositionOffset = MRO_CONTEXT.TextAloneArea.Top + MRO_CONTEXT.TextAloneArea.Height / 4;
						if (l_Target > l_PositionOffset)
						{
							l_PositionOffset = l_Target - l_PositionOffset;
						}
						Recordsets.RecordsetLoads.SetVerticalPosition(TextPadIndexEnum.TextLoad, l_PositionOffset);
						Recordsets.GotoTextPage(GotoModeEnum.SAME);
						Recordsets.UpdateTextPages();
					}
					BackManager.PushEnabled = false;
					return DisplayTypesEnum.UD;

				case FOPS_LinkTypes.Liminaryref:
					switch (l_Link.TargetOther)
					{
						case "LEDU": return FOPS_DUManager.Display_LEDU();
						case "LETR": return FOPS_DUManager.Display_LETR();
						case "LOM": return FOPS_DUManager.Display_LOM();
						case "AAT": return FOPS_DUManager.Display_AAT();
					}
					return DisplayTypesEnum.NO_CHANGE;

				case FOPS_LinkTypes.Launcher:
					if (l_Link.TargetCode == "PDF")
					{
						Recordsets.RecordsetPdfViewer.PdfFileName = l_Link.TargetOther;
						Recordsets.RecordsetPdfViewer.XMLWrite();
						BackManager.PushEnabled = false;
						return DisplayTypesEnum.PDF;
					}
					Recordsets.RecordSetError.ShowMessage("WARNING", l_Link.TargetOther);
					return DisplayTypesEnum.NO_CHANGE;

				case FOPS_LinkTypes.InterPub:
					// The task opens in the first manual that fits the aircraft.
					MRO_MANUAL l_Manual = l_Link.TargetManualList[0];
					MRO_CONTEXT.CurrentPubicationID = l_Manual.OwnerDatabase.ID;
					MRO_CONTEXT.CurrentManualIndex = l_Manual.ID;
					return ATA_V6.DuManager.DisplayDU_FromManualAndKey(l_Manual.Type, l_Link.TargetInvId, "");

				case FOPS_LinkTypes.InterpubManualNotFound:
					Recordsets.RecordSetError.ShowMessage("WARNING", l_Link.TargetProduct + " : manual not found");
					return DisplayTypesEnum.NO_CHANGE;

				case FOPS_LinkTypes.InterpubManualNotApplicable:
					Recordsets.RecordSetError.ShowMessage("WARNING", l_Link.TargetProduct + " : manual not applicable");
					return DisplayTypesEnum.NO_CHANGE;
			}
			return DisplayTypesEnum.NO_CHANGE;
		}
	}
}
