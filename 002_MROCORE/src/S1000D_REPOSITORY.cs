/*
 * Extends a manual with S1000D specifics: Index mirrors the inherited ID, and the catalog and CIR
 * come from the owning database. Setting RawName normalises the manual name and derives a short
 * name from a fixed table or from word initials. InitMsnList adds to the base list of applicable
 * MSNs those read from the current publication's CIR database.
 */
using System;
using System.Linq;
using Mono.Data.Sqlite;

namespace MRO.CORE
{
    public class S1000D_REPOSITORY : MRO_MANUAL
    {
        /// <summary>
        /// An alias for ID, so reading or writing either one changes the same value.
        /// </summary>
        public int Index { get { return this.ID; } set { this.ID = value; } }

        private int m_EffLen = 4;
        public int EffLen
        {
            get { return m_EffLen; }
        }

        /// <summary>
        /// Write-only. It trims the input, turns underscores into spaces and uppercases the result
        /// before matching. For example, wiring_diagram becomes WIRING DIAGRAM and gets AWD.
        /// </summary>
        public string RawName
        {
            set
            {
                this.Name = value.Trim().Replace("_", " ").Trim().ToUpperInvariant();

                switch (this.Name)
                {
                    case "AIRCRAFT STRUCTURAL REPAIR":
                        this.ShortName = "ASR (OLD)"; break;
                    case "ELECTRICAL STANDARD PRACTICES":
                        this.ShortName = "ESP"; break;
                    case "FAULT ISOLATION":
                        this.ShortName = "AFI"; break;
                    case "GENERAL INFORMATION":
                        this.ShortName = "INTRO"; break;
                    case "MAINTENANCE IPD":
                        this.ShortName = "M-IPD"; break;
                    case "NON DESTRUCTIVE TEST":
                        this.ShortName = "NDT"; break;
                    case "SCHEMATIC DIAGRAM":
                        this.ShortName = "ASD"; break;
                    case "STRUCTURAL REPAIR IPD":
                        this.ShortName = "SR-IPD"; break;
                    case "SYSTEM DESCRITION":
                        this.ShortName = "SD"; break;
                    case "WIRING DIAGRAM":
                        this.ShortName = "AWD"; break;
                    default:
                        // Unlisted names get a short name from their word initials, so ENGINE SHOP
                        // MANUAL gives ESM. A single word, such as CATALOG, is kept whole.
                        var split = this.Name.Split(' ');

                        if (split.Length == 1)
                        {
                            this.ShortName = this.Name;
                        }
                        else
                        {
                            this.ShortName = "";
                            // Splitting on single spaces yields empty entries where spaces repeat.
                            // Those entries are skipped, so they add no initial.
                            foreach (var word in split) { if (word.Trim() != "") { this.ShortName += word.Trim().ToUpperInvariant().Substring(0, 1); } }
                        }
                        break;
                }
            }
        }
        public string InfoCodeList = "";
        public string ShortName = "";

        private S1000D_REPOSITORY m_AssociatedCatalog;
        public S1000D_REPOSITORY AssociatedCatalog { get { return m_AssociatedCatalog; } }

        private S1000D_REPOSITORY m_AssociatedCIR;
        public S1000D_REPOSITORY AssociatedCIR { get { return m_AssociatedCIR; } }

        public S1000D_REPOSITORY(DATABASE i_OwnerDatabase) : base(i_OwnerDatabase)
        {
            // With no owner database the catalog and CIR associations remain null.
            if (i_OwnerDatabase == null) { return; }

            m_AssociatedCatalog = i_OwnerDatabase.S1000D_Catalog;
            m_AssociatedCIR = i_OwnerDatabase.S1000D_CIR;
        }

        /// <summary>
        /// The base list is filled first and then extended. The query runs against the current
        /// publication's CIR connection, not this repository's own. MSN values that do not parse as
        /// integers are skipped, and values already in the list are not added again.
        /// </summary>
        public override void InitMsnList()
        {
            base.InitMsnList();

            MRO_DB_REQUEST l_SqlRequest = MRO_CONTEXT.S1000D_DB_Requests["S1000D_MFM_ACC"];
            l_SqlRequest.ResetCriteria();

            SqliteDataReader l_SqlReader = l_SqlRequest.GetReader(MRO_CONTEXT.CurrentPublication.S1000D_CIR.DBConnection);

            while (l_SqlReader.Read())
            {
                int l_Value = 0;

                if (int.TryParse(l_SqlReader["MSN"].ToString(), out l_Value))
                {
                    if (!this.p_ApplicableMsnList.Contains(l_Value)) { this.p_ApplicableMsnList.Add(l_Value); }
                }
            }

            l_SqlReader.Close();
        }
    }
}
