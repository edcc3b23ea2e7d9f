using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using TALLEDOR.WRTL;
using Mono.Data.Sqlite;

namespace MRO.CORE
{
    /// <summary>
    /// Opens S1000D data modules from the publication's CIR database and keeps the
    /// engineering-order tables (EO-CONF, PCT) of the module shown.
    /// </summary>
    public class S1000D_DmManager
    {
        public static string EO_CurrentDisplayedApplic = "";
        public static Dictionary<string, S1000D_EO_CONF> EO_ConfTable = new Dictionary<string, S1000D_EO_CONF>();
        public static Dictionary<string, S1000D_EO_CONF> EO_ConfTableForEffectSection = new Dictionary<string, S1000D_EO_CONF>();
        public static Dictionary<string, S1000D_EO_PCT_Product> EO_PCT = new Dictionary<string, S1000D_EO_PCT_Product>();

        /// <summary>
        /// Folder of the illustration files (ICN) of the current publication: ICN under its
        /// repository folder.
        /// </summary>
        public static string RootPath
        {
            get
            {
                if (MRO_CONTEXT.CurrentPublication == null) { return ""; }
                return Path.Combine(MRO_CONTEXT.CurrentPublication.PublicationRepositoryRoot, "ICN");
            }
        }

        /// <summary>
        /// Loads the module of this repository and id, makes it the current one and displays it.
        /// </summary>
        public static DisplayTypesEnum DisplayDM_FromRepIdAndID(int i_RepId, string i_DmId)
        {
            S1000D_DM l_DM = new S1000D_DM();
            if (!l_DM.Load(i_RepId, i_DmId))
            {
                Recordsets.RecordSetError.ShowError(GeneralErrorEnum.UnknownReference, "", "");
                return DisplayTypesEnum.CURRENT;
            }
            InitEOTables(l_DM);
            MRO_CONTEXT.CurrentDataModule = l_DM;
            return l_DM.Display();
        }

        /// <summary>
        /// Shows the CIR description of an item (ACCESSES, PARTS, ZONES, FIN ...) found with
        /// CIR_ITEM_CONTENT_BY_REF, as a module of its own; UD when found, else the error.
        /// </summary>
        public static DisplayTypesEnum DisplayDM_CIR(string i_CirType, string i_Reference, string i_SearchValue)
        {
            MRO_DB_REQUEST l_Request = MRO_CONTEXT.DB_Requests["CIR_ITEM_CONTENT_BY_REF"];
            l_Request.ResetCriteria();
            l_Request.Criteria1 = i_Reference;
            l_Request.Criteria3 = i_CirType;
            string l_Content = "";
            SqliteDataReader l_Reader = l_Request.GetReader(MRO_CONTEXT.CurrentPublication.S1000D_CIR.DBConnection);
            while (l_Reader.Read())
            {
                l_Content += S1000D_DM.ContentText(l_Reader["CONTENT"]);
            }
            l_Reader.Close();
            if (l_Content == "")
            {
                Recordsets.RecordSetError.ShowError(GeneralErrorEnum.UnknownReference, "", "");
                return DisplayTypesEnum.CURRENT;
            }

            S1000D_DM l_DM = new S1000D_DM();
            l_DM.LoadXml("<dmodule><content><commonRepository><repository>" + l_Content + "</repository></commonRepository></content></dmodule>");
            l_DM.FormattedReference = i_Reference;
            MRO_CONTEXT.CurrentDataModule = l_DM;
            Recordsets.RecordsetLoads.ResetPosition(TextPadIndexEnum.TextLoad);
            return l_DM.Display();
        }

        /// <summary>
        /// Shows the identification and status of the current module.
        /// </summary>
        public static DisplayTypesEnum DisplayDM_Satus()
        {
            if (!CheckDM_StatusEnabled())
            {
                return DisplayTypesEnum.NO_CHANGE;
            }
            S1000D_DM l_DM = MRO_CONTEXT.CurrentDataModule;
            Recordsets.RecordsetText.Clean();
            new S1000D_DmStatus(l_DM.XmlSource.SelectSingleNode("//identAndStatusSection"), l_DM, l_DM.Applicability).Perform(l_DM.WorkingArea.Top, l_DM.WorkingArea.Left, l_DM.WorkingArea.Width);
            Recordsets.RecordsetText.XMLWrite();
            return DisplayTypesEnum.S1000D_DM_STATUS;
        }

        public static bool CheckDM_StatusEnabled()
        {
            return (MRO_CONTEXT.CurrentDataModule != null) && (MRO_CONTEXT.CurrentDataModule.XmlSource != null)
                && (MRO_CONTEXT.CurrentDataModule.XmlSource.SelectSingleNode("//identAndStatusSection") != null);
        }

        /// <summary>
        /// An EO configuration applies unless it is known and not applicable; an empty id always
        /// applies.
        /// </summary>
        public static bool isConfApplicableOnCurrentContext(string i_ApplicRefId, S1000D_DM i_DMContext = null)
        {
            if ((i_ApplicRefId == null) || (i_ApplicRefId.Trim() == "")) { return true; }
            if (!EO_ConfTable.ContainsKey(i_ApplicRefId.Trim())) { return true; }
            return EO_ConfTable[i_ApplicRefId.Trim()].Applicability.IsApplicableOnCurrentContext;
        }

        /// <summary>
        /// Writes the applicability text of an EO configuration unless it is the one shown last,
        /// and returns the new top.
        /// </summary>
        public static int EO_DisplayApplic(string i_ApplicRefId, int i_Top, int i_Left, int i_Width, bool i_SpaceAfter = true)
        {
            if ((i_ApplicRefId == null) || !EO_ConfTable.ContainsKey(i_ApplicRefId.Trim())) { return i_Top; }
            string l_Text = EO_ConfTable[i_ApplicRefId.Trim()].Applicability.ApplicText;
            if ((l_Text == "") || (l_Text == EO_CurrentDisplayedApplic)) { return i_Top; }

            i_Top = Recordsets.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Applic, l_Text, i_Top, i_Left, i_Width).Bottom;
            EO_CurrentDisplayedApplic = l_Text;
            if (i_SpaceAfter) { i_Top += S1000D_StylesManager.SpaceAfter; }
            return i_Top;
        }

        /// <summary>
        /// Fills the EO tables from an engineering-order module: its configurations and its
        /// products by MSN.
        /// </summary>
        private static void InitEOTables(S1000D_DM i_DM)
        {
            EO_ConfTable.Clear();
            EO_ConfTableForEffectSection.Clear();
            EO_PCT.Clear();
            EO_CurrentDisplayedApplic = "";
            if (i_DM.XmlSource.SelectSingleNode("//content/eo") == null) { return; }

            foreach (XmlNode l_Node in i_DM.XmlSource.SelectNodes("//referencedApplicGroup/applic[@id]"))
            {
                S1000D_EO_CONF l_Conf = new S1000D_EO_CONF(l_Node);
                if (l_Conf.isValid && !EO_ConfTable.ContainsKey(l_Conf.Id))
                {
                    EO_ConfTable.Add(l_Conf.Id, l_Conf);
                    EO_ConfTableForEffectSection.Add(l_Conf.Id, l_Conf);
                }
            }
            foreach (XmlNode l_Node in i_DM.XmlSource.SelectNodes("//product"))
            {
                S1000D_EO_PCT_Product l_Product = new S1000D_EO_PCT_Product(l_Node);
                if (l_Product.isValid && !EO_PCT.ContainsKey(l_Product.Msn))
                {
                    EO_PCT.Add(l_Product.Msn, l_Product);
                }
            }
        }
    }
}
