/*
 * Defines data holders for effectivity ranges and referenced items and loads them from SQLite
 * through named requests taken from MRO_CONTEXT.DB_Requests. REFITEM rows are read by key, ATA
 * key, IPC group and item, key list or parent. Each row's EFFRG column goes into its EFFECTIVITY.
 * For the three single-item lookups, SB and COC secondary effectivities are loaded once the main
 * reader is closed. EFFECTIVITY turns space-separated range strings into display text, and into a
 * hyphen-free virtual range that the tree query passes to MRO_CONTEXT.isCurrentEffectivityInRange.
 * AMTOSSFormat builds a readable key from AMTOSS_* columns, and GROBJECT reads a function mapping
 * from XML attributes.
 */
using System.Collections.Generic;
using System;

using TALLEDOR.WRTL;
using Mono.Data.Sqlite;

using System.Xml;
using MRO.CORE.ATA_V6;

namespace MRO.CORE
{
    /// <summary>
    /// SECONDARY_EFFECTIVITY
    /// </summary>
    public class SECONDARY_EFFECTIVITY
    {
        public string REV = "";
        public string NBR = "";
        public string COND = "";
        public string COORD = "";
        /// <summary>
        /// EFFRG holds space-separated tokens. A token no longer than the effectivity length is one
        /// number. A longer token is a low and a high value run together, which Description splits
        /// after that length.
        /// </summary>
        public string EFFRG = "";

        #region StaticMembers
        /// <summary>
        /// GetDescription
        /// </summary>
        /// <param name="i_EffLen">Effectivity Alpha length (alias for 4 or 5, depending on number of digits in effectivity)</param>
        /// <returns>Description (Effectivity ranges or Msn Number)</returns>
        public string Description(string i_EffLen)
        {
            // Int32.Parse throws FormatException for a non-numeric length, and a length of zero or
            // less makes new string('0', effLength - 1) throw. For a length of 3 the full range
            // string is "001-999"; for 4 it is "0001-9999".
            int effLength = Int32.Parse(i_EffLen);
            string all = new string('0', effLength - 1) + "1-" + new string('9', effLength);
            string ranges_string = "";

            if (EFFRG.Trim() == "")
                ranges_string = all;

            else
            {
                // Split(' ') keeps empty tokens, so two spaces in a row add a bare ", " entry. A
                // token longer than effLength is cut after effLength characters: with length 3,
                // "001005" becomes "001-005", while "042" is kept whole.
                foreach (string rg_or_msn in EFFRG.Trim().Split(' '))
                {
                    if (rg_or_msn.Length > effLength)       // CEC or Range
                        ranges_string += rg_or_msn.Substring(0, effLength) + "-" + rg_or_msn.Substring(effLength) + ", ";
                    else
                        ranges_string += rg_or_msn + ", ";  // MsnNumber
                }
                // Trim removes the space left by the last ", " before TrimEnd(',') drops the
                // comma; in the other order the comma would stay. "001005 042" with length 3 ends
                // as "001-005, 042".
                ranges_string = ranges_string.Trim();
                ranges_string = ranges_string.TrimEnd(',');
            }

            string desc = " for A/C ";

            // An empty EFFRG, or one that formats to exactly the full range such as "001999" with
            // length 3, reads as " for A/C ALL". The leading space lets the caller append this
            // text straight after a number.
            if (ranges_string == all)
                desc += "ALL";
            else
                desc += ranges_string;

            return desc;
        }
        /// <summary>
        /// GetSecondaryEffectivities
        /// </summary>
        /// <param name="i_Key">Key</param>
        /// <returns>List of Secondary Effectivities</returns>
        public static List<SECONDARY_EFFECTIVITY> GetSBEffectivities(string i_Key)
        {
            // The request comes from the shared MRO_CONTEXT.DB_Requests dictionary, so the same
            // object serves every call; its criteria are reset before Criteria1 is set to the key.
            // A missing dictionary entry makes the indexer throw KeyNotFoundException.
            MRO_DB_REQUEST request = MRO_CONTEXT.DB_Requests["SB_EFFECTIVITIES_BY_KEY"];
            request.ResetCriteria();
            request.Criteria1 = i_Key;

            SqliteDataReader reader = request.GetReader(null);
            List<SECONDARY_EFFECTIVITY> effectivitiesList = new List<SECONDARY_EFFECTIVITY>();

            // Builds one SECONDARY_EFFECTIVITY per row, in reader order, with the SB-prefixed
            // columns mapped to COND, NBR and REV. A query with no rows returns an empty list, not
            // null.
            while (reader.Read())
            {
                SECONDARY_EFFECTIVITY effectivity = new SECONDARY_EFFECTIVITY();

                effectivity.COORD = reader["COORD"].ToString();
                effectivity.COND = reader["SBCOND"].ToString();
                effectivity.NBR = reader["SBNBR"].ToString();
                effectivity.REV = reader["SBREV"].ToString();
                effectivity.EFFRG = reader["EFFRG"].ToString();

                effectivitiesList.Add(effectivity);
            }
            reader.Close();

            return effectivitiesList;
        }
        /// <summary>
        /// GetSecondaryEffectivities
        /// </summary>
        /// <param name="i_Key">Key</param>
        /// <returns>List of Secondary Effectivities</returns>
        public static List<SECONDARY_EFFECTIVITY> GetCOCEffectivities(string i_Key)
        {
            // Same steps as GetSBEffectivities, but through the COC request and with COCCOND,
            // COCNBR and COCREV mapped to COND, NBR and REV.
            MRO_DB_REQUEST request = MRO_CONTEXT.DB_Requests["COC_EFFECTIVITIES_BY_KEY"];
            request.ResetCriteria();
            request.Criteria1 = i_Key;
            
            SqliteDataReader reader = request.GetReader(null);
            List<SECONDARY_EFFECTIVITY> effectivitiesList = new List<SECONDARY_EFFECTIVITY>();

            while (reader.Read())
            {
                SECONDARY_EFFECTIVITY effectivity = new SECONDARY_EFFECTIVITY();

                effectivity.COORD = reader["COORD"].ToString();
                effectivity.COND = reader["COCCOND"].ToString();
                effectivity.NBR = reader["COCNBR"].ToString();
                effectivity.REV = reader["COCREV"].ToString();
                effectivity.EFFRG = reader["EFFRG"].ToString();

                effectivitiesList.Add(effectivity);
            }
            reader.Close();

            return effectivitiesList;
        }
        #endregion
    }

    /// <summary>
    /// EFFECTIVITY
    /// </summary>
    public class EFFECTIVITY
    {
        /// <summary>
        /// Set only by the ALL property in this file. VirtualRange uses it to fill an empty EFFRG
        /// with the full range, and isAll returns true whenever it is set.
        /// </summary>
        public bool isEffectAll = false;

        /// <summary>
        /// Each get builds a new instance, so changes a caller makes to the returned object,
        /// including the fill-in done by VirtualRange, never reach later reads of ALL. ACN is " - "
        /// and CEC and MSNBR are empty.
        /// </summary>
        public static EFFECTIVITY ALL
        {
            get
            {
                return (new EFFECTIVITY("", "", " - ") { isEffectAll = true });
            }
        }
        /// <summary>
        /// Also a new instance on each get, with empty CEC and MSNBR and ACN "None". REG and FSN
        /// test only CEC and MSNBR, so NONE shows "ALL" and "FSN ALL" there, exactly like ALL.
        /// </summary>
        public static EFFECTIVITY NONE
        {
            get
            {
                return new EFFECTIVITY("", "", "None");
            }
        }

        public string MSNBR = "";
        public string CEC = "";
        public string ACN = "";
        public string ESNBR = "";
        public string CUS = "";
        public string MODTYPE = "";
        public string LINENBR = "";
        public string ECT = "";
        public string VENBR = "";
        public string BENBR = "";
        public string OPERATOR = "";
        public string WVNBR = "";
        /// <summary>
        /// Same token form as SECONDARY_EFFECTIVITY.EFFRG. The XmlNode constructor does not read
        /// it. It is set by REFITEM from the EFFRG column, by the single-string constructor, and by
        /// VirtualRange.
        /// </summary>
        public string EFFRG = "";
        /// <summary>
        /// Both lists start empty and are replaced wholesale by REFITEM.PopulateSecondaryEffect;
        /// HasSecondaryEffect, Description and VirtualRange read them.
        /// </summary>
        public List<SECONDARY_EFFECTIVITY> SBEffectivitiesList = new List<SECONDARY_EFFECTIVITY>();
        public List<SECONDARY_EFFECTIVITY> COCEffectivitiesList = new List<SECONDARY_EFFECTIVITY>();

        public EFFECTIVITY()
        {
        }
        /// <summary>
        /// Copies twelve attributes from the node through ATA_ELEMENT.GetAttributeValue; EFFRG and
        /// the two secondary lists keep their defaults.
        /// </summary>
        public EFFECTIVITY(XmlNode i_Node)
        {
            MSNBR = ATA_ELEMENT.GetAttributeValue(i_Node, "msnbr");
            CEC = ATA_ELEMENT.GetAttributeValue(i_Node, "cec");
            ACN = ATA_ELEMENT.GetAttributeValue(i_Node, "acn");
            ESNBR = ATA_ELEMENT.GetAttributeValue(i_Node, "esnbr");
            CUS = ATA_ELEMENT.GetAttributeValue(i_Node, "cus");
            MODTYPE = ATA_ELEMENT.GetAttributeValue(i_Node, "modtype");
            LINENBR = ATA_ELEMENT.GetAttributeValue(i_Node, "linenbr");
            ECT = ATA_ELEMENT.GetAttributeValue(i_Node, "ect");
            VENBR = ATA_ELEMENT.GetAttributeValue(i_Node, "venbr");
            BENBR = ATA_ELEMENT.GetAttributeValue(i_Node, "benbr");
            OPERATOR = ATA_ELEMENT.GetAttributeValue(i_Node, "operator");
            WVNBR = ATA_ELEMENT.GetAttributeValue(i_Node, "wvnbr");
        }
        public EFFECTIVITY(string i_MSNBR, string i_CEC, string i_ACN)
        {
            MSNBR = i_MSNBR;
            CEC = i_CEC;
            ACN = i_ACN;
        }

        #region PublicProperties

        public string REG
        {
            get
            {
                if (CEC == "" && MSNBR == "")  // to display ALL instead of a zero-filled acn
                    return "ALL";

                // ACN is trimmed only on output; the stored field keeps its padding.
                return ACN.Trim();
            }
        }


        public string FSN
        {
            get
            {
                if (CEC == "" && MSNBR == "")                                  // to display ALL instead of a zero-filled cec
                    return "FSN ALL";

                // The choice follows the shared MRO_CONTEXT.CurrentEffectivityType, so the same
                // object reads differently once that setting changes. Any value other than
                // "MSNBR", an empty one included, gives the FSN form.
                if ("MSNBR" == MRO_CONTEXT.CurrentEffectivityType)
                    return "MSN " + MSNBR.Trim();

                return "FSN " + CEC.Trim();
            }
        }

        public string Value
        {
            get
            {
                string r = "";
                // Unlike FSN, an empty CurrentEffectivityType yields an empty result here rather
                // than the CEC.
                switch (MRO_CONTEXT.CurrentEffectivityType)
                {
                    case "MSNBR": { r = MSNBR.Trim(); break; }
                    case "": { break; }
                    default: { r = CEC.Trim(); break; }
                }
                // The round trip through int.Parse drops leading zeros, so "0042" returns "42". A
                // value that is not a whole number within Int32 range throws.
                if (r != "")
                    return int.Parse(r).ToString();

                return r;
            }
        }

        /// <summary>
        /// PUBLIC PROPERTY: HasSecondaryEffect
        /// 
        /// => Determine if effectivity has COC or SB
        /// </summary>
        public bool HasSecondaryEffect
        { get { return (SBEffectivitiesList.Count > 0 || COCEffectivitiesList.Count > 0); } }

        /// <summary>
        /// WhenApplicableTxt_V3
        /// 
        /// </summary>
        /// <param name="i_EffLen">Effectivity Alpha length (alias for 4 or 5, depending on number of digits in effectivity)</param>
        /// <returns>Description (Effectivity ranges or Msn Number)</returns>
        public string Description(string i_EffLen)
        {
            // Formats EFFRG into ranges_string by the same steps as
            // SECONDARY_EFFECTIVITY.Description; only the prefix and the appended secondary
            // entries differ.
            int effLength = Int32.Parse(i_EffLen);
            string all = new string('0', effLength - 1) + "1-" + new string('9', effLength);
            string ranges_string = "";

            if (EFFRG.Trim() == "")
                ranges_string = all;

            else
            {
                foreach (string rg_or_msn in EFFRG.Trim().Split(' '))
                {
                    if (rg_or_msn.Length > effLength)       // CEC or Range Low or Range High
                        ranges_string += rg_or_msn.Substring(0, effLength) + "-" + rg_or_msn.Substring(effLength) + ", ";
                    else
                        ranges_string += rg_or_msn + ", ";  // MsnNumber
                }
                ranges_string = ranges_string.Trim();
                ranges_string = ranges_string.TrimEnd(',');
            }

            string desc = "** ON A/C ";
            if (ranges_string == all)
                desc += "ALL";
            else
                desc += ranges_string;

            // Every SB entry is appended before every COC entry. Each is " - " + COND + " SB " +
            // NBR + its own " for A/C ..." text, then COORD in parentheses when it is not empty.
            // With COND "A", NBR "12", an empty EFFRG, an empty COORD and length 3, this adds " -
            // A SB 12 for A/C ALL".
            foreach (SECONDARY_EFFECTIVITY eff in SBEffectivitiesList)
            {
                desc += " - " + eff.COND + " SB " + eff.NBR + eff.Description(i_EffLen) + (eff.COORD == "" ? "" : "(" + eff.COORD + ")");
            }

            foreach (SECONDARY_EFFECTIVITY eff in COCEffectivitiesList)
            {
                desc += " - " + eff.COND + " COC " + eff.NBR + eff.Description(i_EffLen) + (eff.COORD == "" ? "" : "(" + eff.COORD + ")");
            }

            // The text is cut to its first 3000 characters, even mid-word or mid-range, so a long
            // run of secondary entries can end partway.
            if (desc.Length > 3000)
                desc = desc.Substring(0, 3000);

            return desc;
        }

        /// <summary>
        /// Virtual Range
        /// 
        /// => as we do not need to flag section header depending on COC/SB
        /// => we will create a virtual range and thus we can use all the logic
        /// => behind MRO_CONTEXT.isCurrentEffectivityInRange
        /// </summary>
        public string VirtualRange()
        {
            // This writes the full range into EFFRG itself, so later Description, FormattedRange
            // and RawRange calls see it too. The length comes from
            // MRO_CONTEXT.CurrentDocument.EffLen and must parse as an integer of at least one.
            if (EFFRG == "" && isEffectAll)      // An empty EFFRG with 'EFFECTALL' setting is set to ALL from Document.EffLen
            {
                int effLen = Int32.Parse(MRO_CONTEXT.CurrentDocument.EffLen);
                EFFRG = new string('0', effLen - 1) + "1-" + new string('9', effLen);
            }
            

            // Hyphens are removed everywhere in the string, so "001-005 010-020" becomes "001005
            // 010020". The two literals are the full ranges for lengths 3 and 4 with the hyphen
            // gone. For those, or when there are no SB or COC entries, the main range is returned
            // alone.
            string vRange = EFFRG.Replace("-", "").Trim();
            if (vRange == "001999" || vRange == "00019999" || !HasSecondaryEffect)
                return vRange;

            // Otherwise each SB range and then each COC range is added, hyphen-free, after a
            // space: main "001-005" with one SB range "010-020" gives "001005 010020". An empty
            // secondary EFFRG adds just a space, and the final Trim removes only trailing ones.
            foreach (SECONDARY_EFFECTIVITY eff in SBEffectivitiesList)
            {
                vRange += " " + eff.EFFRG.Replace("-", "").Trim();
            }

            foreach (SECONDARY_EFFECTIVITY eff in COCEffectivitiesList)
            {
                vRange += " " + eff.EFFRG.Replace("-", "").Trim();
            }
            return vRange.Trim();
        }

        /// <summary>
        /// Effectivity given by its range alone (EFFRG), as the job-card and manual
        /// descriptions carry it.
        /// </summary>
        public EFFECTIVITY(string i_Range)
        {
            // A null range is stored as an empty string, so the string methods used on EFFRG
            // elsewhere are never called on null.
            EFFRG = i_Range ?? "";
        }

        /// <summary>
        /// Returns EFFRG as stored, with hyphens and spaces, including any fill-in already done by
        /// VirtualRange.
        /// </summary>
        public string RawRange
        {
            get { return EFFRG; }
        }

        /// <summary>
        /// True for the ALL effectivity and for an empty or full-fleet range.
        /// </summary>
        public bool isAll
        {
            get
            {
                string l_Range = EFFRG.Replace("-", "").Trim();
                // Only the full-range literals for lengths 3 and 4 are checked, whatever the
                // document's EffLen; "all" is matched in any letter case.
                return isEffectAll || l_Range == "" || l_Range == "001999" || l_Range == "00019999" || l_Range.ToUpperInvariant() == "ALL";
            }
        }

        /// <summary>
        /// The ranges for reading: "001005 010010" gives "001-005, 010".
        /// </summary>
        public string FormattedRange
        {
            get
            {
                if (isAll)
                    return "ALL";
                List<string> l_Items = new List<string>();
                // RemoveEmptyEntries drops the empty tokens that repeated spaces would produce.
                // Hyphens are stripped before the token is examined, so "001-005" and "001005"
                // read the same.
                foreach (string l_Item in EFFRG.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string l_Token = l_Item.Replace("-", "");
                    int l_Half = l_Token.Length / 2;
                    // A token of even length, four or more characters, is split in half. Different
                    // halves give "low-high", so "001005" becomes "001-005"; equal halves collapse
                    // to one number, so "010010" becomes "010". Odd lengths and two-character
                    // tokens pass through unchanged, so "042" stays "042".
                    if (l_Token.Length % 2 == 0 && l_Half >= 2 && l_Token.Substring(0, l_Half) != l_Token.Substring(l_Half))
                        l_Items.Add(l_Token.Substring(0, l_Half) + "-" + l_Token.Substring(l_Half));
                    else if (l_Token.Length % 2 == 0 && l_Half >= 2)
                        l_Items.Add(l_Token.Substring(0, l_Half));
                    else
                        l_Items.Add(l_Token);
                }
                return string.Join(", ", l_Items);
            }
        }
        #endregion
    }
    /// <summary>
    /// OTHER
    /// </summary>
    public class OTHER
    {
        /// <summary>
        /// Plain field holder with no behaviour of its own. Every field starts as an empty string
        /// except Chg, which starts as "U".
        /// </summary>
        public string Type = "";
        public string Name = "";
        public string Key = "";
        public string Chg = "U";
        public string ShortName = "";
        public string revdate = "";
    }

    /// <summary>
    /// REFITEM
    /// </summary>
    public class REFITEM
    {
        /// <summary>
        /// Each REFITEM gets its own EFFECTIVITY, whose EFFRG the reader constructor fills. Its
        /// secondary lists stay empty until PopulateSecondaryEffect runs.
        /// </summary>
        public EFFECTIVITY EFFECT = new EFFECTIVITY();
        public string KEY = "";
        public string FORMATTEDKEY = "";
        public string ATAKEY = "";
        public string TITLE = "";
        public string TAGNAME = "";
        public string REVDATE = "";
        public string CHG = "";
        public string PARENTKEY = "";
        public string THIRDADDIN = "";
        public string SECONDADDIN = "";
        public string FIRSTADDIN = "";
        public string FORTHADDIN = "";
        public string FIFTHADDIN = "";

        public REFITEM()
        {
        }
        /// <summary>
        /// The reader must be positioned on a row that has every column read here. The TYPE column
        /// becomes TAGNAME. AMTOSS_* columns are read only when FORMATTEDKEY is "AMTOSS". Secondary
        /// effectivities are not loaded.
        /// </summary>
        public REFITEM(SqliteDataReader i_SQLReader)
        {

            KEY = i_SQLReader["KEY"].ToString();
            ATAKEY = i_SQLReader["ATAKEY"].ToString();
            TAGNAME = i_SQLReader["TYPE"].ToString();
            REVDATE = i_SQLReader["REVDATE"].ToString();
            TITLE = i_SQLReader["TITLE"].ToString();
            CHG = i_SQLReader["CHG"].ToString();
            EFFECT.EFFRG = i_SQLReader["EFFRG"].ToString();
            PARENTKEY = i_SQLReader["PARENTKEY"].ToString();
            FORMATTEDKEY = i_SQLReader["FORMATTEDKEY"].ToString();

            // The stored value "AMTOSS" acts as a marker and the key is rebuilt from the AMTOSS_*
            // columns. Five tag names, compared case-insensitively, then get a word prefix, with
            // PGBLK shown as "PAGEBLOCK". Other tag names keep the bare built key.
            if (FORMATTEDKEY == "AMTOSS")
            {
                FORMATTEDKEY = AMTOSSFormat(i_SQLReader);
                switch (TAGNAME.ToUpperInvariant())
                {
                    case "CHAPTER":
                        FORMATTEDKEY = "CHAPTER " + FORMATTEDKEY;
                        break;
                    case "SECTION":
                        FORMATTEDKEY = "SECTION " + FORMATTEDKEY;
                        break;
                    case "SUBJECT":
                        FORMATTEDKEY = "SUBJECT " + FORMATTEDKEY;
                        break;
                    case "UNIT":
                        FORMATTEDKEY = "UNIT " + FORMATTEDKEY;
                        break;
                    case "PGBLK":
                        FORMATTEDKEY = "PAGEBLOCK " + FORMATTEDKEY;
                        break;
                }
            }

            // Falls back to ATAKEY when the column was empty, and also when AMTOSSFormat built
            // nothing, as for an AMTOSS_TYPE it does not handle.
            if (FORMATTEDKEY == "")
                FORMATTEDKEY = ATAKEY;
        }
        /// <summary>
        /// Joins TAGNAME, KEY and FORMATTEDKEY in that order with semicolons, for example
        /// "SECTION;K1;SECTION 21-11".
        /// </summary>
        public string GetDescription()
        {
            return TAGNAME + ";" + KEY + ";" + FORMATTEDKEY;
        }

        /// <summary>
        /// PopulateSecondaryEffect
        /// </summary>
        public void PopulateSecondaryEffect()
        {
            // Runs two more queries keyed by KEY and replaces both lists on EFFECT, so a second
            // call reloads them rather than adding to them. The single-item lookups call it after
            // closing their own reader.
            EFFECT.SBEffectivitiesList = SECONDARY_EFFECTIVITY.GetSBEffectivities(KEY);
            EFFECT.COCEffectivitiesList = SECONDARY_EFFECTIVITY.GetCOCEffectivities(KEY);
        }
        #region StaticMembers
        /// <summary>
        /// GetInternalReferenceFromParentKey
        /// </summary>
        /// <param name="i_Type">Type</param>
        /// <param name="i_ParentKey">Parent Key</param>
        /// <returns>Internal Reference List</returns>
        public static List<REFITEM> GetTreeList(string i_Type, string i_ParentKey)
        {
            List<REFITEM> refItemsList = new List<REFITEM>();

            MRO_DB_REQUEST request = MRO_CONTEXT.DB_Requests["INTERNAL_REF_TREE"];
            request.ResetCriteria();
            request.Criteria1 = i_Type;

            // CHAPTER rows are fetched without a parent filter; other types are limited to the
            // given parent. Single quotes are doubled so the key stays one SQL string literal, and
            // a null parent matches an empty PARENTKEY.
            if (i_Type != "CHAPTER")
                request.CustomCriteria = "PARENTKEY='" + (i_ParentKey ?? "").Replace("'", "''") + "'";

            SqliteDataReader sqlReader = request.GetReader(null);
            while (sqlReader.Read())
            {
                REFITEM reference = new REFITEM(sqlReader);
                // Rows are filtered by the current effectivity. Secondary effectivities are not
                // loaded here, so HasSecondaryEffect is false and VirtualRange gives just the
                // hyphen-free EFFRG, such as "001005" for "001-005".
                if (MRO_CONTEXT.isCurrentEffectivityInRange(reference.EFFECT.VirtualRange()))
                    refItemsList.Add(reference);
            }

            sqlReader.Close();
            return refItemsList;
        }

        /// <summary>
        /// GetInternalReferenceByKeysList
        /// </summary>
        /// <param name="i_Keys">Keys list</param>
        /// <returns>Internal Reference List</returns>
        public static Dictionary<string, REFITEM> GetInternalReferenceByKeysList(List<string> i_Keys)
        {
            Dictionary<string, REFITEM> list = new Dictionary<string, REFITEM>();

            string keys = "";

            foreach (string key in i_Keys)
            {
                // Each key is quoted with inner quotes doubled, so ["A", "B'C"] becomes
                // 'A','B''C'. A null key becomes '', and an empty list leaves Criteria1 as an
                // empty string.
                string safeKey = (key ?? "").Replace("'", "''");
                if (keys == "")
                    keys = "'" + safeKey + "'";
                else
                    keys += ",'" + safeKey + "'";
            }

            MRO_DB_REQUEST request = MRO_CONTEXT.DB_Requests["INTERNAL_REF_BY_KEYS_LIST"];
            request.ResetCriteria();
            request.Criteria1 = keys;

            SqliteDataReader sqlReader = request.GetReader(null);
            while (sqlReader.Read())
            {
                REFITEM reference = new REFITEM(sqlReader);
                // Dictionary.Add throws ArgumentException if two rows carry the same KEY. These
                // items are neither filtered by effectivity nor given secondary effectivities.
                list.Add(reference.KEY, reference);
            }
            sqlReader.Close();
            return list;
        }

        /// <summary>
        /// GetInternalReferenceByKey
        /// </summary>
        /// <param name="i_Key">Key</param>
        /// <returns>Internal Reference</returns>
        public static REFITEM GetInternalReferenceByKey(string i_Key)
        {
            REFITEM reference = null;

            // Get the SQL-Request
            MRO_DB_REQUEST request = MRO_CONTEXT.DB_Requests["INTERNAL_REF_BY_KEY"];
            request.ResetCriteria();
            request.Criteria1 = i_Key;
            
            // Execute it
            SqliteDataReader sqlReader = request.GetReader(null);

            // Only the first row is used; further rows are ignored, and a query with no rows gives
            // a null result.
            if (sqlReader.Read())
            {
                reference = new REFITEM(sqlReader);
            }
            sqlReader.Close();

            // Secondary effectivities load only after Close, so their two queries run once this
            // request's reader is already closed.
            if (reference != null)
            {
                reference.PopulateSecondaryEffect();
            }
            return reference;
        }


        public static DisplayTypesEnum GetInternalReferenceListByKey(string i_Key)
        {
            MRO_DB_REQUEST request = MRO_CONTEXT.DB_Requests["INTERNAL_REF_LIST_BY_KEY"];
            request.ResetCriteria();
            request.Criteria1 = i_Key;
            DisplayTypesEnum rv;
            // The result depends on the integer Perform returns. 0 gives UNKNOWN, 1 takes
            // Recordsets.GetReference(1), and any other value, negatives included, gives
            // SEARCH_RESULT.
            switch (request.Perform())
            {
                case 0: { rv = DisplayTypesEnum.UNKNOWN; break; }
                case 1: { rv = Recordsets.GetReference(1); break; }
                default: { rv = DisplayTypesEnum.SEARCH_RESULT; break; }
            }
            return rv;
        }

        /// <summary>
        /// Same first-row lookup as GetInternalReferenceByKey, but matched by ATA key through the
        /// INTERNAL_REF_BY_ATAKEY request. Secondary effectivities are loaded after the reader
        /// closes.
        /// </summary>
        public static REFITEM GetInternalReferenceByAtaKey(string i_AtaKey)
        {
            REFITEM reference = null;

            // Get the SQL-Request
            MRO_DB_REQUEST request = MRO_CONTEXT.DB_Requests["INTERNAL_REF_BY_ATAKEY"];
            request.ResetCriteria();
            request.Criteria1 = i_AtaKey;
            
            // Execute it
            SqliteDataReader sqlReader = request.GetReader(null);

            if (sqlReader.Read())
            {
                reference = new REFITEM(sqlReader);
            }
            sqlReader.Close();

            if (reference != null)
            {
                reference.PopulateSecondaryEffect();
            }
            return reference;
        }

        /// <summary>
        /// Looks an item up by two criteria, the group number in Criteria1 and the item number in
        /// Criteria2. It then follows the first-row and secondary-loading steps of
        /// GetInternalReferenceByKey.
        /// </summary>
        public static REFITEM GetIpcItem(string i_GrNbr, string i_ItemNbr)
        {
            REFITEM reference = null;

            // Get the SQL-Request
            MRO_DB_REQUEST request = MRO_CONTEXT.DB_Requests["INTERNAL_REF_IPC_ITEM"];
            request.ResetCriteria();
            request.Criteria1 = i_GrNbr;
            request.Criteria2 = i_ItemNbr;

            // Execute it
            SqliteDataReader sqlReader = request.GetReader(null);

            if (sqlReader.Read())
            {
                reference = new REFITEM(sqlReader);
            }
            sqlReader.Close();

            if (reference != null)
            {
                reference.PopulateSecondaryEffect();
            }
            return reference;
        }

        /// <summary>
        /// Builds a hyphen-joined key from the AMTOSS_* columns, with the layout chosen by an
        /// exact, case-sensitive match on AMTOSS_TYPE. A type not handled below returns an empty
        /// string, which the REFITEM constructor replaces with ATAKEY. Only the columns a case uses
        /// are read.
        /// </summary>
        public static string AMTOSSFormat(SqliteDataReader i_SQLReader)
        {
            string formattedKey = "";
            string type = i_SQLReader["AMTOSS_TYPE"].ToString();


            if (type != null)
            {
                switch (type)
                {
                    case "CHAPTER":
                        formattedKey = i_SQLReader["AMTOSS_CHAPTER"].ToString();
                        break;

                    case "SECTION":
                        formattedKey = i_SQLReader["AMTOSS_CHAPTER"].ToString()
                                     + "-" + i_SQLReader["AMTOSS_SECTION"].ToString();
                        break;

                    case "SUBJECT":
                        formattedKey = i_SQLReader["AMTOSS_CHAPTER"].ToString()
                                     + "-" + i_SQLReader["AMTOSS_SECTION"].ToString()
                                     + "-" + i_SQLReader["AMTOSS_SUBJECT"].ToString();
                        break;

                    // TASK and SUBTASK share one five-part layout. A non-blank CONFLTR adds "-"
                    // and its value. Only then, if WConvert.ToInt gives VARNBR above zero, VARNBR
                    // is appended as written with no separator, so CONFLTR "A" with such a VARNBR
                    // "01" ends the key in "-A01".
                    case "TASK": case "SUBTASK":
                        formattedKey = i_SQLReader["AMTOSS_CHAPTER"].ToString()
                                     + "-" + i_SQLReader["AMTOSS_SECTION"].ToString()
                                     + "-" + i_SQLReader["AMTOSS_SUBJECT"].ToString()
                                     + "-" + i_SQLReader["AMTOSS_FUNC"].ToString()
                                     + "-" + i_SQLReader["AMTOSS_SEQ"].ToString();
                        {
                            string confltr = i_SQLReader["AMTOSS_CONFLTR"].ToString().Trim();
                            if (confltr != "")
                            {
                                formattedKey += "-" + confltr;
                                string varnbr = i_SQLReader["AMTOSS_VARNBR"].ToString().Trim();
                                if (WConvert.ToInt(varnbr) > 0)
                                    formattedKey += varnbr;
                            }
                        }
                        break;

                    case "FIGURE":
                        // An empty UNIT puts SUBJECT in third place; otherwise UNIT takes that
                        // place and SUBJECT is not used.
                        if (i_SQLReader["AMTOSS_UNIT"].ToString() == "")
                            formattedKey = i_SQLReader["AMTOSS_CHAPTER"].ToString()
                                            + "-" + i_SQLReader["AMTOSS_SECTION"].ToString()
                                            + "-" + i_SQLReader["AMTOSS_SUBJECT"].ToString()
                                            + "-" + i_SQLReader["AMTOSS_FIGURE"].ToString();
                        else
                            formattedKey = i_SQLReader["AMTOSS_CHAPTER"].ToString()
                                            + "-" + i_SQLReader["AMTOSS_SECTION"].ToString()
                                            + "-" + i_SQLReader["AMTOSS_UNIT"].ToString()
                                            + "-" + i_SQLReader["AMTOSS_FIGURE"].ToString();
                        break;

                    case "ITEM":
                        // The item number follows " -", with a space before the hyphen, unlike the
                        // other parts.
                        formattedKey = i_SQLReader["AMTOSS_CHAPTER"].ToString()
                                        + "-" + i_SQLReader["AMTOSS_SECTION"].ToString()
                                        + "-" + i_SQLReader["AMTOSS_UNIT"].ToString()
                                        + "-" + i_SQLReader["AMTOSS_FIGURE"].ToString()
                                        + " -" + i_SQLReader["AMTOSS_ITEM"].ToString();
                        break;

                    case "SHEET":
                        formattedKey = i_SQLReader["AMTOSS_CHAPTER"].ToString()
                                        + "-" + i_SQLReader["AMTOSS_SECTION"].ToString()
                                        + "-" + i_SQLReader["AMTOSS_SUBJECT"].ToString();
                        // After chapter-section-subject, the suffix depends on AMTOSS_DOC, trimmed
                        // and upper-cased. ASM adds SCH, P and SHEET parts, and AWM and WDM add P
                        // and SHEET. Any other value adds -FUNC-SEQ, an optional -CONFLTR and " /
                        // SHEET n". Each numbered part appears only when WConvert.ToInt gives it
                        // above zero.
                        switch (i_SQLReader["AMTOSS_DOC"].ToString().Trim().ToUpperInvariant())
                        {
                            case "ASM":
                                {
                                    string schemNbr = i_SQLReader["AMTOSS_SCHEMNBR"].ToString().Trim();
                                    if (WConvert.ToInt(schemNbr) > 0)
                                        formattedKey += " SCH " + schemNbr;
                                    string pageNbr = i_SQLReader["AMTOSS_PAGENBR"].ToString().Trim();
                                    if (WConvert.ToInt(pageNbr) > 0)
                                        formattedKey += " P " + pageNbr;
                                    string sheetNbr = i_SQLReader["AMTOSS_SHEETNBR"].ToString().Trim();
                                    if (WConvert.ToInt(sheetNbr) > 0)
                                        formattedKey += " SHEET " + sheetNbr;
                                    break;
                                }
                            case "AWM":
                            case "WDM":
                                {
                                    string pageNbr = i_SQLReader["AMTOSS_PAGENBR"].ToString().Trim();
                                    if (WConvert.ToInt(pageNbr) > 0)
                                        formattedKey += " P " + pageNbr;
                                    string sheetNbr = i_SQLReader["AMTOSS_SHEETNBR"].ToString().Trim();
                                    if (WConvert.ToInt(sheetNbr) > 0)
                                        formattedKey += " SHEET " + sheetNbr;
                                    break;
                                }
                            default:
                                {
                                    formattedKey += "-" + i_SQLReader["AMTOSS_FUNC"].ToString() + "-" + i_SQLReader["AMTOSS_SEQ"].ToString();
                                    string confltr = i_SQLReader["AMTOSS_CONFLTR"].ToString().Trim();
                                    if (confltr != "")
                                        formattedKey += "-" + confltr;
                                    string sheetNbr = i_SQLReader["AMTOSS_SHEETNBR"].ToString().Trim();
                                    if (WConvert.ToInt(sheetNbr) > 0)
                                        formattedKey += " / SHEET " + sheetNbr;
                                    break;
                                }
                        }
                        break;

                    case "PGBLK":
                        // The page block number is multiplied by 100, then 1 is added and the
                        // result padded to three digits: 2 gives "201", 0 gives "001", and 10
                        // gives "1001", because the pad sets only a minimum width.
                        formattedKey = i_SQLReader["AMTOSS_CHAPTER"].ToString()
                                    + "-" + i_SQLReader["AMTOSS_SECTION"].ToString()
                                    + "-" + i_SQLReader["AMTOSS_SUBJECT"].ToString()
                                    + " PB " + (WConvert.ToInt(i_SQLReader["AMTOSS_PGBLK"].ToString()) * 100 + 1).ToString("000");
                        // CONF and its number are added only when WConvert.ToInt gives CONFNBR
                        // above zero.
                        string confnbr = i_SQLReader["AMTOSS_CONFNBR"].ToString().Trim();
                        if (WConvert.ToInt(confnbr) > 0)
                            formattedKey += " CONF " + confnbr;
                        break;


                    case "GRAPHIC":
                        formattedKey = i_SQLReader["AMTOSS_CHAPTER"].ToString()
                                    + "-" + i_SQLReader["AMTOSS_SECTION"].ToString()
                                    + "-" + i_SQLReader["AMTOSS_SUBJECT"].ToString();
                        // Same document-dependent suffix as SHEET but with no sheet number. ASM
                        // adds SCH and P, AWM and WDM add P, and other values add -FUNC-SEQ and an
                        // optional -CONFLTR.
                        switch (i_SQLReader["AMTOSS_DOC"].ToString().Trim().ToUpperInvariant())
                        {
                            case "ASM":
                                {
                                    string schemNbr = i_SQLReader["AMTOSS_SCHEMNBR"].ToString().Trim();
                                    if (WConvert.ToInt(schemNbr) > 0)
                                        formattedKey += " SCH " + schemNbr;
                                    string pageNbr = i_SQLReader["AMTOSS_PAGENBR"].ToString().Trim();
                                    if (WConvert.ToInt(pageNbr) > 0)
                                        formattedKey += " P " + pageNbr;
                                    break;
                                }
                            case "AWM":
                            case "WDM":
                                {
                                    string pageNbr = i_SQLReader["AMTOSS_PAGENBR"].ToString().Trim();
                                    if (WConvert.ToInt(pageNbr) > 0)
                                        formattedKey += " P " + pageNbr;
                                    break;
                                }
                            default:
                                formattedKey += "-" + i_SQLReader["AMTOSS_FUNC"].ToString() + "-" + i_SQLReader["AMTOSS_SEQ"].ToString();
                                string confltr = i_SQLReader["AMTOSS_CONFLTR"].ToString().Trim();
                                if (confltr != "")
                                    formattedKey += "-" + confltr;
                                break;
                        }
                        break;

                    case "UNIT":
                        // UNIT uses chapter, section and unit; its "UNIT " word prefix is added by
                        // the REFITEM constructor, not here.
                        formattedKey = i_SQLReader["AMTOSS_CHAPTER"].ToString()
                                        + "-" + i_SQLReader["AMTOSS_SECTION"].ToString()
                                        + "-" + i_SQLReader["AMTOSS_UNIT"].ToString();
                        break;

                }
            }
            return formattedKey;
        }
        #endregion
    }

    /// <summary>
    /// Unuses_HISTORY
    /// </summary>
    public class Unuses_HISTORY
    {
        /// <summary>
        /// Field holder with no behaviour. The string fields have no initializer and start as null,
        /// unlike the empty-string defaults of the other holders in this file.
        /// </summary>
        public int SelectedDocumentId = 0;
        public string Key;
        public string Type;
        public bool IsDocument = false;
        public bool IsLongText = false;
        public int PartNum = 0;
        public string CurrentTaskSupportingData;
        public bool HasSeeAmm = false;
        public bool HasSeeIpc = false;
        public bool HasFaultSymptoms = false;
        public bool HasPossibleCauses = false;
        public bool HasTaskSupportingData = false;
        public bool HasHilights = false;
        public string HilightsKey;
    }

    /// <summary>
    /// GROBJECT
    /// </summary>
    public class GROBJECT
    {
        /// <summary>
        /// Set once by the constructor and exposed read-only; these defaults remain whenever the
        /// constructor returns early.
        /// </summary>
        string m_ID = "";
        CmpFunctionsEnum m_Function;
        string m_InternalBizDesc = "";
        string m_ExternalBizDesc = "";
        bool m_isValid = false;

        public GROBJECT(XmlNode i_Node)
        {
            // A missing ID or NAME returns at once with isValid false; the attribute indexer gives
            // null for an absent attribute rather than throwing.
            if (i_Node.Attributes["ID"] == null || i_Node.Attributes["NAME"] == null) return;

            // ID is stored before NAME is checked, so an object with a blank or unknown NAME can
            // still report a non-empty ID while isValid is false.
            m_ID = i_Node.Attributes["ID"].Value.Trim();
            string name = i_Node.Attributes["NAME"].Value.Trim();

            if (m_ID == "" || name == "") return;

            // Matching ignores letter case, and as with any Enum.TryParse a numeric NAME also
            // parses. A NAME that parses to CMP_FUNC_UNKNOWN leaves isValid true but returns
            // before any description is read.
            m_isValid = Enum.TryParse<CmpFunctionsEnum>(name, true, out m_Function);

            if (!m_isValid || m_Function == CmpFunctionsEnum.CMP_FUNC_UNKNOWN) return;

            // BIZDESC, when present, fills both descriptions, and INTBIZ and EXTBIZ are ignored.
            // Otherwise each description comes from its own attribute, and an empty external one
            // takes the internal value, so INTBIZ alone fills both.
            if (i_Node.Attributes["BIZDESC"] != null)
            {
                m_ExternalBizDesc = i_Node.Attributes["BIZDESC"].Value.Trim();
                m_InternalBizDesc = m_ExternalBizDesc;
                return;
            }
            if (i_Node.Attributes["INTBIZ"] != null)
            {
                m_InternalBizDesc = i_Node.Attributes["INTBIZ"].Value.Trim();
            }
            if (i_Node.Attributes["EXTBIZ"] != null)
            {
                m_ExternalBizDesc = i_Node.Attributes["EXTBIZ"].Value.Trim();
            }
            if (m_ExternalBizDesc == "") m_ExternalBizDesc = m_InternalBizDesc;
        }
        public string ID { get { return m_ID; } }
        public CmpFunctionsEnum Function { get { return m_Function; } }
        public string InternalBizDesc { get { return m_InternalBizDesc; } }
        public string ExternalBizDesc { get { return m_ExternalBizDesc; } }
        public bool isValid { get { return m_isValid; } }
    }
}
