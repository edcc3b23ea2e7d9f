using System;
using System.IO;
using Mono.Data.Sqlite;

namespace MRO.CORE.ATA_V6
{
    /// <summary>
    /// Opens the ATA V6 data units: the reference is read with the INTERNAL_REF requests of the
    /// current manual, its text from the XML file named by its key in the manual's folder.
    /// </summary>
    public static class DuManager
    {
        /// <summary>
        /// Displays the data unit of the current manual with this key as the current data unit.
        /// </summary>
        public static DisplayTypesEnum DisplayDU_FromKey(string i_Key)
        {
            REFITEM l_Item = REFITEM.GetInternalReferenceByKey(i_Key);
            if (l_Item == null || !File.Exists(Path.Combine(MRO_CONTEXT.CurrentDocumentPath, l_Item.KEY + ".xml")))
            {
                Recordsets.RecordSetError.ShowError(GeneralErrorEnum.UnknownReference, "", "");
                return DisplayTypesEnum.CURRENT;
            }
            ATA_DU l_DU = new ATA_DU(l_Item);
            MRO_CONTEXT.CurrentATA_DU = l_DU;
            MRO_CONTEXT.HasHilights = TocManager.HasHighlights(l_Item.KEY);
            // A page redrawn by BACK (a replay) is in the history already.
            if (!BackManager.Replay) MRO_CONTEXT.CurrentPublication.SmartHistory.Add(new MRO_HistoryEntry(MRO_CONTEXT.CurrentManual, l_Item.KEY, l_Item.FORMATTEDKEY, l_Item.TITLE));
            Recordsets.RecordsetTextItem.Key = l_Item.KEY;
            Recordsets.RecordsetTextItem.Reference = l_Item.FORMATTEDKEY;
            Recordsets.RecordsetTextItem.Title = l_Item.TITLE;
            Recordsets.RecordsetTextItem.Visible = true;
            Recordsets.RecordsetTextItem.XMLWrite();
            Recordsets.RecordsetLoads.ResetPosition(TextPadIndexEnum.TextLoad);
            DisplayTypesEnum l_Result = l_DU.Display();
            l_DU.DisplayCurrentIllustration();
            return l_Result;
        }

        /// <summary>
        /// Makes the manual of this type current, then displays its data unit with this key.
        /// </summary>
        public static DisplayTypesEnum DisplayDU_FromManualAndKey(string i_ManualType, string i_Key, string i_Anchor)
        {
            if (i_ManualType != "" && (MRO_CONTEXT.CurrentManual == null || MRO_CONTEXT.CurrentManual.Type != i_ManualType))
            {
                if (!MRO_CONTEXT.CurrentPublication.ContainsManual(i_ManualType))
                {
                    Recordsets.RecordSetError.ShowError(GeneralErrorEnum.UnknownReference, "", "");
                    return DisplayTypesEnum.CURRENT;
                }
                Recordsets.SetDocumentationType(MRO_CONTEXT.CurrentPublication.GetManualIdFromType(i_ManualType));
            }
            return DisplayDU_FromKey(i_Key);
        }

        /// <summary>
        /// Displays the data unit of the zone (ZONING front matter) with this number.
        /// </summary>
        public static DisplayTypesEnum DisplayDU_FromZoningListSearch(string i_Zone)
        {
            MRO_DB_REQUEST l_Request = MRO_CONTEXT.DB_Requests["ATA_V6_DU_BY_LITEKEY_AND_OBJECT_AND_MANUAL"];
            l_Request.ResetCriteria();
            l_Request.Criteria1 = i_Zone;
            l_Request.Criteria2 = "ZONE";
            l_Request.Criteria5 = "AMM";
            string l_Key = "";
            SqliteDataReader l_Reader = l_Request.GetReader(MRO_CONTEXT.CurrentManual.DBConnection);
            if (l_Reader.Read()) l_Key = l_Reader["KEY"].ToString();
            l_Reader.Close();
            if (l_Key == "")
            {
                Recordsets.RecordSetError.ShowError(GeneralErrorEnum.UnknownReference, "", "");
                return DisplayTypesEnum.CURRENT;
            }
            return DisplayDU_FromManualAndKey("AMM", l_Key, "");
        }

        /// <summary>
        /// A link into a manual that no publication of the device holds (or not for this aircraft):
        /// the data unit shows a message naming the manual and the reference.
        /// </summary>
        public static DisplayTypesEnum DisplayDU_InterpublicationNotFound(string i_Manual, string i_Caption, REFEXT.LinkedObjectEnum i_Target)
        {
            ATA_DU l_DU = new ATA_DU();
            l_DU.Key = i_Manual;
            MRO_CONTEXT.CurrentATA_DU = l_DU;
            MRO_CONTEXT.Working_ATA_DU = l_DU;
            Recordsets.RecordsetText.Clean();
            int l_Top = MRO_CONTEXT.TextArea.Top + StylesManager.SpaceBefore;
            string l_Message = (i_Target == REFEXT.LinkedObjectEnum.InterpubManualNotApplicable)
                ? "The " + i_Manual + " is not applicable to the selected aircraft."
                : "The " + i_Manual + " is not available.";
            l_Top = ATA_ELEMENT.AddRow(StyleEnum.Bold_Centered, i_Caption, l_Top, MRO_CONTEXT.TextArea.Left, MRO_CONTEXT.TextArea.Width, 0).Bottom + StylesManager.SpaceAfter;
            ATA_ELEMENT.AddRow(StyleEnum.Warning_Label, l_Message, l_Top, MRO_CONTEXT.TextArea.Left, MRO_CONTEXT.TextArea.Width, 0);
            Recordsets.RecordsetText.XMLWrite();
            return DisplayTypesEnum.ATA_DU;
        }
    }
}
