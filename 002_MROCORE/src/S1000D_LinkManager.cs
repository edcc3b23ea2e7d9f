/*
 * Turns a click on a link of the current module into a display action. OpenLink maps the sender id
 * back to a LinkTable index and stores the link in SELECTED_LINK. It then dispatches on the link
 * type: module references run a database request through OpenRequest, internal references jump to
 * their anchor, and catalog items, FINs and wires go to S1000D_DmManager, S1000D_HOTSPOT and
 * S1000D_SearchManager. An id out of range, an unknown anchor or an unhandled type gives
 * NO_CHANGE.
 */
using System;
using System.Collections.Generic;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    /// <summary>
    /// Follows the links of the current data module: the sender id of a clicked link is its
    /// position in the module's LinkTable plus 1000000.
    /// </summary>
    public class S1000D_LinkManager
    {
        public static S1000D_LINK SELECTED_LINK = null;
        public static S1000D_LINK SELECTED_SEARCH_ITEM = null;

        public static DisplayTypesEnum OpenLink(int i_SenderId, bool i_isReplay)
        {
            S1000D_DM l_DM = MRO_CONTEXT.CurrentDataModule;
            // Example: sender id 1000003 gives index 3. Ids below 1000000, or at or past the
            // table's count, are ignored.
            int l_Index = i_SenderId - 1000000;
            if ((l_DM == null) || (l_Index < 0) || (l_Index >= l_DM.LinkTable.Count))
            {
                return DisplayTypesEnum.NO_CHANGE;
            }
            S1000D_LINK l_Link = l_DM.LinkTable[l_Index];
            // Set before dispatch, so it holds the clicked link even when its target then fails to
            // open.
            SELECTED_LINK = l_Link;

            switch (l_Link.Type)
            {
                case S1000D_LinkTypes.DmRef:
                    MRO_DB_REQUEST l_Request = new MRO_DB_REQUEST(MRO_CONTEXT.DB_Requests["DM_LIST_BY_DYNAMIC_CONDITIONS"]);
                    l_Request.ResetCriteria();
                    // Restricts the module list to the module whose DMC equals the link's
                    // reference.
                    l_Request.CustomCriteria = "A.DMC=@Criteria1";
                    l_Request.Criteria1 = l_Link.Reference;
                    return OpenRequest(l_Request, l_DM);
                case S1000D_LinkTypes.Request:
                    return OpenRequest(l_Link.Request, l_DM);
                case S1000D_LinkTypes.IntRef:
                    if (!l_DM.AnchorTable.ContainsKey(l_Link.Reference)) { return DisplayTypesEnum.NO_CHANGE; }
                    return l_DM.AnchorTable[l_Link.Reference].DisplayTarget();
                case S1000D_LinkTypes.SearchOpenDM:
                    return S1000D_DmManager.DisplayDM_FromRepIdAndID(l_Link.AddIn_RepId, l_Link.Reference);
                case S1000D_LinkTypes.Fin:
                    return S1000D_HOTSPOT.SearchFin(l_Link.Reference);
                case S1000D_LinkTypes.FinMaintenance:
                    return S1000D_SearchManager.FinAccess(l_Link.Reference, 0);
                case S1000D_LinkTypes.Part:
                    // Catalog link types map to the CIR type names that DisplayDM_CIR searches,
                    // with an empty search value.
                    return S1000D_DmManager.DisplayDM_CIR("PARTS", l_Link.Reference, "");
                case S1000D_LinkTypes.AccessPanel:
                    return S1000D_DmManager.DisplayDM_CIR("ACCESSES", l_Link.Reference, "");
                case S1000D_LinkTypes.Zone:
                    return S1000D_DmManager.DisplayDM_CIR("ZONES", l_Link.Reference, "");
                case S1000D_LinkTypes.CircuitBreaker:
                    return S1000D_DmManager.DisplayDM_CIR("CB", l_Link.Reference, "");
                case S1000D_LinkTypes.Enterprise:
                    return S1000D_DmManager.DisplayDM_CIR("ENTERPRISES", l_Link.Reference, "");
                case S1000D_LinkTypes.Wire:
                // All three wire link types run the same search on the reference, with no color.
                case S1000D_LinkTypes.WireMaintenance:
                case S1000D_LinkTypes.WireDiagram:
                    return S1000D_SearchManager.WiresByRefColor(l_Link.Reference, "", true);
                case S1000D_LinkTypes.MultipleLinks:
                    // Several targets: the sub-links are offered in an alert and the current
                    // display stays.
                    Recordsets.RecordSetError.ShowTrAlert("", l_Link.SubLinkList);
                    return DisplayTypesEnum.CURRENT;
                default:
                    return DisplayTypesEnum.NO_CHANGE;
            }
        }

        /// <summary>
        /// Opens the modules of the request in a new current module; the module shown stays
        /// current when nothing is found.
        /// </summary>
        private static DisplayTypesEnum OpenRequest(MRO_DB_REQUEST i_Request, S1000D_DM i_CurrentDM)
        {
            // The module shown is replaced before the request runs and put back when Display
            // returns CURRENT. The caller gets Display's result either way.
            MRO_CONTEXT.CurrentDataModule = new S1000D_DM();
            DisplayTypesEnum l_Result = MRO_CONTEXT.CurrentDataModule.Display(i_Request, MRO_CONTEXT.CurrentPublication.S1000D_CIR.DBConnection, true);
            if (l_Result == DisplayTypesEnum.CURRENT)
            {
                MRO_CONTEXT.CurrentDataModule = i_CurrentDM;
            }
            return l_Result;
        }
    }
}
