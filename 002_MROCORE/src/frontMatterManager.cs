/*
 * Shows a placeholder page for a front-matter item with no content: it resets the current data
 * unit, lays out the item name and NOT AVAILABLE as centered text rows, writes the text recordset
 * and returns the UD display type.
 */
using System;
using static MRO.CORE.Recordsets;

namespace MRO.CORE
{
    public class FrontMatterManager
    {
        /// <summary>
        /// Requires MRO_CONTEXT.CurrentPublication to be set, since its Category is read first;
        /// S1000D publications get an empty S1000D_DM, others a new ATA_DU built from the item.
        /// </summary>
        public static DisplayTypesEnum DisplayEmptyItem(OTHER i_FMItem)
        {
            if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.S1000D)
                MRO_CONTEXT.CurrentDataModule = new S1000D_DM();
            else
            {    
                MRO_CONTEXT.CurrentATA_DU = new ATA_V6.ATA_DU(i_FMItem);
                
                // Pour virer les liaisons et les modifications
                MRO_CONTEXT.Working_ATA_DU.LinkTable.Clear();
                MRO_CONTEXT.Working_ATA_DU.TagetRefIntTable.Clear();
                MRO_CONTEXT.Working_ATA_DU.RevMarkedElementList.Clear();
                MRO_CONTEXT.Working_ATA_DU.CocMarkedElementList.Clear();
            }    

            int topMargin = MRO_CONTEXT.TextAloneArea.Top;
            // Text is inset 20 on each side, hence left + 20 and width - 40.
            int leftMargin = MRO_CONTEXT.TextAloneArea.Left + 20;
            int textWidth = MRO_CONTEXT.TextAloneArea.Width - 40;
            Int32 zOrderText = MRO_CONTEXT.TextAloneArea.Zorder;

            RecordsetText.Clean();

            RecordsetLoads.ResetPosition(TextPadIndexEnum.TextLoad);
            
            int topPositionPicture = topMargin + ATA_V6.StylesManager.SpaceBefore;

            // Each row starts at the previous row's Bottom plus twice SpaceAfter, stacking the
            // four rows downward.
            topPositionPicture = RecordsetText.ATA_AddRow(ATA_V6.StyleEnum.Default, "\\n", topPositionPicture, leftMargin, textWidth, 0).Bottom + ATA_V6.StylesManager.SpaceAfter * 2;
            topPositionPicture = RecordsetText.ATA_AddRow(ATA_V6.StyleEnum.Bold_Underlined_Centered,  i_FMItem.Name, topPositionPicture, leftMargin, textWidth, 0).Bottom + ATA_V6.StylesManager.SpaceAfter * 2;
            topPositionPicture = RecordsetText.ATA_AddRow(ATA_V6.StyleEnum.Bold_Centered, "NOT AVAILABLE", topPositionPicture, leftMargin, textWidth, 0).Bottom + ATA_V6.StylesManager.SpaceAfter * 2;
            topPositionPicture = RecordsetText.ATA_AddRow(ATA_V6.StyleEnum.Default, "\\n", topPositionPicture, leftMargin, textWidth, 0).Bottom + ATA_V6.StylesManager.SpaceAfter * 2;

                
            RecordsetText.XMLWrite();
            
            return DisplayTypesEnum.UD;
        }
    }
}
