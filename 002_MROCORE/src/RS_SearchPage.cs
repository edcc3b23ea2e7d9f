/*
 * Builds the state of a four-field search form and writes it as a single row under SEARCH_PAGE.
 * That state is tab colours, field visibility, captions, help texts, entered values and an action
 * id. Assigning Mode drives everything: the setter clears values and help texts, fills in the
 * layout for that mode from the current publication in MRO_CONTEXT, and writes the XML at once.
 * Values that callers set afterwards reach the output only on the next XMLWrite. The copy
 * constructor rebuilds the layout from the source's mode and the current context, then copies back
 * only the four values.
 */
using System;
using System.Text;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
  /// <summary>
  /// Search Page Recordset Class
  /// </summary>
  public class RS_SearchPage : TalledorRecordset
  {
    /// <summary>
    /// Written as SearchActionId. It stays 0 until Mode is first assigned; after that each case
    /// sets its own number, and the default case reuses 26005 like FULL_TEXT_CROSS_SEARCH.
    /// </summary>
    private int m_SearchActionId;

    override public string Name
    {
      get
      {
        return "SEARCH_PAGE";
      }
    }

    /// <summary>
    /// The two colour codes handed out to BackColor_1..4. Search modes mark at most one slot with
    /// COLOR_SELECTED, while front-matter modes leave all four on COLOR_STD. Being public fields, a
    /// change here affects only later Mode assignments.
    /// </summary>
    public string COLOR_STD = "018047089";
    public string COLOR_SELECTED = "046125225";

    /// <summary>
    /// Empty until Mode is first assigned, so a page written before that carries empty
    /// ModeBackcolor attributes.
    /// </summary>
    public string BackColor_1 = "";
    public string BackColor_2 = "";
    public string BackColor_3 = "";
    public string BackColor_4 = "";

    /// <summary>
    /// Visibility is the string "1" or "0" and is written unchanged. All four start at "1", so
    /// every field shows until a mode hides some.
    /// </summary>
    public string FieldVisibility_1 = "1";
    public string FieldVisibility_2 = "1";
    public string FieldVisibility_3 = "1";
    public string FieldVisibility_4 = "1";
    /// <summary>
    /// Captions start empty and are filled only by the Mode setter, from resource keys or fixed
    /// text.
    /// </summary>
    public string FieldCaption_1 = "";
    public string FieldCaption_2 = "";
    public string FieldCaption_3 = "";
    public string FieldCaption_4 = "";
    /// <summary>
    /// Hold what was entered in each field. Only the Mode setter empties them; Clean leaves them
    /// alone.
    /// </summary>
    public string FieldValue_1 = "";
    public string FieldValue_2 = "";
    public string FieldValue_3 = "";
    public string FieldValue_4 = "";
    /// <summary>
    /// Cleared at the start of every Mode assignment, so a mode that sets no help text for a field
    /// writes an empty one.
    /// </summary>
    public string FieldHelp_1 = "";
    public string FieldHelp_2 = "";
    public string FieldHelp_3 = "";
    public string FieldHelp_4 = "";

    /// <summary>
    /// FOPS_SEARCH and every FRONT_MATTER_* mode set this to "1" with a title, and the other named
    /// modes set "0". The default case sets neither, so both keep their earlier values.
    /// </summary>
    public string FrontMatterSearchTabVisibility = "0";
    public string FrontMatterSearchTabTitle = "";

    // mode (TS_SEARCH ; EIN_CROSS_SEARCH ; ...)
    private string m_Mode = "";

    /// <summary>
    /// Leaves every field at its initializer and writes nothing. The first XML comes from the first
    /// Mode assignment or from an explicit Init or XMLWrite.
    /// </summary>
    public RS_SearchPage()
    {
      RedirectOutputTo(Name);
    }

    public RS_SearchPage(RS_SearchPage i_Source, bool i_WriteXml)
    {
      // Runs before the Mode assignment, because that assignment already calls XMLWrite.
      RedirectOutputTo(Name);
      // Mode has to come before the values, because its setter empties FieldValue_1..4 and writes
      // XML even when i_WriteXml is false. Colours, captions and help texts are rebuilt from the
      // current MRO_CONTEXT publication, not taken from i_Source. Example: a source in
      // PART_CROSS_SEARCH with FieldValue_1 "ABC" first gets written with an empty value, then
      // "ABC" is copied back.
      Mode = i_Source.Mode;
      
      FieldValue_1 = i_Source.FieldValue_1;
      FieldValue_2 = i_Source.FieldValue_2;
      FieldValue_3 = i_Source.FieldValue_3;
      FieldValue_4 = i_Source.FieldValue_4;

      // This second write is the only one that carries the copied values; without it, the last
      // output is the one the setter made with empty values.
      if (i_WriteXml)
      {
        XMLWrite();
      }
    }

    public string Mode
    {
      get 
      {
        return m_Mode;
      }

      // Every assignment, even of the same mode string, reapplies the layout, clears the entered
      // values and writes XML.
      set 
      {
        // set mode
        m_Mode = value;

        // reset field values
        FieldValue_1 = "";
        FieldValue_2 = "";
        FieldValue_3 = "";
        FieldValue_4 = "";

        // reset help texts
        FieldHelp_1 = "";
        FieldHelp_2 = "";
        FieldHelp_3 = "";
        FieldHelp_4 = "";

        // customize search page data
        switch (m_Mode)
        {
          #region TS_SEARCH
          // Only values and help texts are reset above. Visibility, captions, colours and the
          // front-matter title survive from the previous mode unless a case sets them, which is
          // why each case assigns them again.
          case "TS_SEARCH":
          {
            // Selected slot by mode: TS_SEARCH uses slot 1; FULL_TEXT_CROSS_SEARCH,
            // TEXT_CROSS_SEARCH and the default case use slot 2; PART_CROSS_SEARCH uses slot 3;
            // EIN_CROSS_SEARCH uses slot 4.
            BackColor_1 = COLOR_SELECTED;
            BackColor_2 = COLOR_STD;
            BackColor_3 = COLOR_STD;
            BackColor_4 = COLOR_STD;

            // front matter tab
            FrontMatterSearchTabVisibility = "0";

            // The isAirbus check comes first, so the ATA_V6 branch below applies only when that
            // flag is false. Both of the first two branches show three fields and hide field 4.
            if (MRO_CONTEXT.CurrentPublication.isAirbus)
            {
              FieldVisibility_1 = "1";
              // For S1000D publications or program DD, field 1 is captioned from the FaultCode
              // key, otherwise from AtaRef; its help text is the same either way.
              if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.S1000D ||
                  MRO_CONTEXT.CurrentPublication.Program == ProgramEnum.DD)
              {
                FieldCaption_1 = RessourcesManager.RM.GetString("FaultCode");
              }
              else
              {
                FieldCaption_1 = RessourcesManager.RM.GetString("AtaRef");
              }
              FieldHelp_1 = "Enter text string without dash (\"-\"), wildcard (\"*\") is implicit. Wildcard (\"*\") can also be used to replace any character in the text string";
              FieldVisibility_2 = "1";
              FieldCaption_2 = RessourcesManager.RM.GetString("Message");
              FieldHelp_2 = "Enter exact text string or words separated by logical operator (AND / OR). Wildcard (\"*\") can be used to replace any character at the end of the words";
              FieldVisibility_3 = "1";
              FieldCaption_3 = RessourcesManager.RM.GetString("Source");
              FieldHelp_3 = "Enter text string. Wildcard (\"*\") can be used to replace any character in the text string";
              FieldVisibility_4 = "0";
              FieldCaption_4 = "";
            }
            else if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.ATA_V6)
            {
              FieldVisibility_1 = "1";
              FieldCaption_1 = "Fault Code";
              FieldHelp_1 = "Enter Fault Code with or without spaces, wildcard (\"*\") is implicit at the end";
              FieldVisibility_2 = "1";
              FieldCaption_2 = "Maintenance Message Code";
              FieldHelp_2 = "Enter Message Code with or without dash, wildcard (\"*\") is implicit at the end";
              FieldVisibility_3 = "1";
              FieldCaption_3 = "EICAS / Cabin Observer Message";
              FieldHelp_3 = "Enter exact text string or words separated by logical operator (AND / OR). Wildcard (\"*\") can be used to replace any character at the end of the words";
              FieldVisibility_4 = "0";
              FieldCaption_4 = "";
            }
            else
            {
              // All four fields are shown, but no help text is set, so all four stay empty from
              // the reset above.
              FieldVisibility_1 = "1";
              FieldCaption_1 = RessourcesManager.RM.GetString("FaultCode");
              FieldVisibility_2 = "1";
              FieldCaption_2 = RessourcesManager.RM.GetString("Category");
              FieldVisibility_3 = "1";
              FieldCaption_3 = RessourcesManager.RM.GetString("Source");
              FieldVisibility_4 = "1";
              FieldCaption_4 = RessourcesManager.RM.GetString("Message");
            }
            // Action id for this mode, written into the row by XMLWrite.
            m_SearchActionId = 26003;
            break;
          }
          #endregion
          #region EIN_CROSS_SEARCH
          case "EIN_CROSS_SEARCH":
          {
            BackColor_1 = COLOR_STD;
            BackColor_2 = COLOR_STD;
            BackColor_3 = COLOR_STD;
            BackColor_4 = COLOR_SELECTED;

            // front matter tab
            FrontMatterSearchTabVisibility = "0";

            // Only field 1 is shown. The isBoeing check changes only its caption; the help text is
            // identical in both branches.
            if (MRO_CONTEXT.CurrentPublication.isBoeing)
            {
              FieldVisibility_1 = "1";
              FieldCaption_1 = "Equipment Number";
              FieldHelp_1 = "Enter exact text string  - Wildcard (\"*\") allowed at the end of the text string";
            }
            else
            {
              FieldVisibility_1 = "1";
              FieldCaption_1 = RessourcesManager.RM.GetString("FIN");
              FieldHelp_1 = "Enter exact text string  - Wildcard (\"*\") allowed at the end of the text string";
            }
            
            // Fields 2 to 4 are hidden and their captions and help cleared, so nothing remains
            // from the previous mode.
            FieldVisibility_2 = "0";
            FieldCaption_2 = "";
            FieldHelp_2 = "";

            FieldVisibility_3 = "0";
            FieldCaption_3 = "";
            FieldHelp_3 = "";

            FieldVisibility_4 = "0";
            FieldCaption_4 = "";
            FieldHelp_4 = "";

            m_SearchActionId = 26001;
            break;
          }
          #endregion
          #region PART_CROSS_SEARCH
          case "PART_CROSS_SEARCH":
          {
            BackColor_1 = COLOR_STD;
            BackColor_2 = COLOR_STD;
            BackColor_3 = COLOR_SELECTED;
            BackColor_4 = COLOR_STD;

            // front matter tab
            FrontMatterSearchTabVisibility = "0";

            // Field 1 (part number) is always shown. Field 2 is hidden for S1000D publications and
            // otherwise shown as AdditionalWord.
            FieldVisibility_1 = "1";
            if(MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.S1000D)
            {
              FieldVisibility_2 = "0";
            }
            else
            {
              FieldVisibility_2 = "1";
            }
            FieldVisibility_3 = "0";
            FieldVisibility_4 = "0";
            FieldCaption_1 = RessourcesManager.RM.GetString("PartNumber");
            FieldHelp_1 = "Enter exact text string, wildcard (\"*\") can be used to replace any character at beginning or at the end of the text string";
              // In the S1000D branch FieldHelp_2 is not assigned; it stays empty from the reset at
              // the top of the setter.
              if(MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.S1000D)
              {
                FieldCaption_2 = "";
              }
              else
              {
                FieldCaption_2 = RessourcesManager.RM.GetString("AdditionalWord");
                FieldHelp_2 = "Enter word or text string, wildcard (\"*\") is implicit at beginning or at the end of the text string";
              }
            FieldCaption_3 = "";
            FieldHelp_3 = "";
            FieldCaption_4 = "";
            FieldHelp_4 = "";

            m_SearchActionId = 26002;
            break;
          }
          #endregion
          #region FULL_TEXT_CROSS_SEARCH
          case "FULL_TEXT_CROSS_SEARCH":
          {
            BackColor_1 = COLOR_STD;
            BackColor_2 = COLOR_SELECTED;
            BackColor_3 = COLOR_STD;
            BackColor_4 = COLOR_STD;

            // front matter tab
            FrontMatterSearchTabVisibility = "0";

            // Same S1000D rule as PART_CROSS_SEARCH: field 2 is hidden with no caption there, and
            // is otherwise the AtaRef field with its own help text.
            FieldVisibility_1 = "1";
            FieldVisibility_1 = "1";
            if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.S1000D)
            {
              FieldVisibility_2 = "0";
            }
            else
            {
              FieldVisibility_2 = "1";
            }
            FieldVisibility_3 = "0";
            FieldVisibility_4 = "0";
            FieldCaption_1 = RessourcesManager.RM.GetString("KeyWord");
            FieldHelp_1 = "Enter exact text string or words separated by logical operator (AND / OR). Wildcard (\"*\") can be used to replace any character at the end of the words";
              if(MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.S1000D)
              {
                FieldCaption_2 = "";
              }
              else
              {
                FieldCaption_2 = RessourcesManager.RM.GetString("AtaRef");
                FieldHelp_2 = "Enter text string  with dash (\"-\"), wildcard (\"*\") is implicit";
              }
            FieldCaption_3 = "";
            FieldHelp_3 = "";
            FieldCaption_4 = "";
            FieldHelp_4 = "";

            m_SearchActionId = 26005;
            break;
          }
          #endregion
          #region TEXT_CROSS_SEARCH
          case "TEXT_CROSS_SEARCH":
          {
            BackColor_1 = COLOR_STD;
            BackColor_2 = COLOR_SELECTED;
            BackColor_3 = COLOR_STD;
            BackColor_4 = COLOR_STD;

            // front matter tab
            FrontMatterSearchTabVisibility = "0";

            // Only field 1 is visible. The captions and help set for fields 2 and 3 are still
            // written to the XML, but with visibility "0".
            FieldVisibility_1 = "1";
            FieldVisibility_2 = "0";
            FieldVisibility_3 = "0";
            FieldVisibility_4 = "0";
            FieldCaption_1 = RessourcesManager.RM.GetString("KeyWord");
            FieldHelp_1 = "Enter exact text string or words separated by logical operator (AND / OR). Wildcard (\"*\") can be used to replace any character at the end of the words";
            FieldCaption_2 = "Functional Code";
            FieldHelp_2 = "Enter text string  with dash (\"-\"), wildcard (\"*\") is implicit";
            FieldCaption_3 = "Code";
            FieldHelp_3 = "";
            FieldCaption_4 = "";
            FieldHelp_4 = "";

            m_SearchActionId = 26004;
            break;
          }
          #endregion
          #region FOPS_SEARCH
          // No slot is selected, but the front-matter tab is shown and titled.
          case "FOPS_SEARCH":
          {
            BackColor_1 = COLOR_STD;
            BackColor_2 = COLOR_STD;
            BackColor_3 = COLOR_STD;
            BackColor_4 = COLOR_STD;

            // front matter tab
            FrontMatterSearchTabVisibility = "1";
            // Reads the current document's name from MRO_CONTEXT at assignment time; changing
            // documents later does not update it without a new Mode assignment.
            FrontMatterSearchTabTitle = MRO_CONTEXT.CurrentDocument.Name;
            FieldVisibility_1 = "1";
            FieldCaption_1 = RessourcesManager.RM.GetString("KeyWord");
            FieldHelp_1 = "Enter exact text string or words separated by logical operator (AND / OR). Wildcard (\"*\") can be used to replace any character at the end of the words";
            FieldVisibility_2 = "0";
            FieldCaption_2 = "";
            FieldHelp_2 = "";
            FieldVisibility_3 = "0";
            FieldCaption_3 = "";
            FieldHelp_3 = "";
            FieldVisibility_4 = "0";
            FieldCaption_4 = "";
            FieldHelp_4 = "";

            m_SearchActionId = 26100;
            break;
          }
          #endregion
          #region FRONT_MATTER_ZONING
          // Each FRONT_MATTER_* case follows one pattern: no slot selected, tab shown with a
          // title, then fields for that list. Their action ids run from 26500 to 26508.
          case "FRONT_MATTER_ZONING":
          {
            BackColor_1 = COLOR_STD;
            BackColor_2 = COLOR_STD;
            BackColor_3 = COLOR_STD;
            BackColor_4 = COLOR_STD;

            // front matter tab
            FrontMatterSearchTabVisibility = "1";
            FrontMatterSearchTabTitle = RessourcesManager.RM.GetString("ZoneList");
            FieldVisibility_1 = "1";
            FieldVisibility_2 = "0";
            FieldVisibility_3 = "0";
            FieldVisibility_4 = "0";
            FieldCaption_1 = RessourcesManager.RM.GetString("ZoneNumber");
            FieldHelp_1 = "Enter exact text string, wildcard (\"*\") not supported";
            FieldCaption_2 = "";
            FieldHelp_2 = "";
            FieldCaption_3 = "";
            FieldHelp_3 = "";
            FieldCaption_4 = "";
            FieldHelp_4 = "";

            m_SearchActionId = 26500;
            break;
          }
          #endregion
          #region FRONT_MATTER_VENDLIST
          case "FRONT_MATTER_VENDLIST":
          {
            BackColor_1 = COLOR_STD;
            BackColor_2 = COLOR_STD;
            BackColor_3 = COLOR_STD;
            BackColor_4 = COLOR_STD;

            // front matter tab
            FrontMatterSearchTabVisibility = "1";
            FrontMatterSearchTabTitle = RessourcesManager.RM.GetString("VendorList");
            FieldVisibility_1 = "1";
            FieldVisibility_2 = "1";
            FieldVisibility_3 = "1";
            FieldVisibility_4 = "0";
            FieldCaption_1 = RessourcesManager.RM.GetString("Code");
            FieldHelp_1 = "Enter text string, wildcard (\"*\") is implicit at the end of the text string. Wildcard can be used anywhere in the text string";
            FieldCaption_2 = RessourcesManager.RM.GetString("Name");
            FieldHelp_2 = "Enter word or text string, wildcard (\"*\") is implicit at the end of the word or the text string.";
            FieldCaption_3 = RessourcesManager.RM.GetString("Address");
            FieldHelp_3 = "Enter word or text string, wildcard (\"*\") is implicit at the end of the word or the text string.";
            FieldCaption_4 = "";
            FieldHelp_4 = "";

            m_SearchActionId = 26501;
            break;
          }
          #endregion
          #region FRONT_MATTER_EQIPLIST
          case "FRONT_MATTER_EQIPLIST":
          {
            BackColor_1 = COLOR_STD;
            BackColor_2 = COLOR_STD;
            BackColor_3 = COLOR_STD;
            BackColor_4 = COLOR_STD;

            // front matter tab
            FrontMatterSearchTabVisibility = "1";
            FrontMatterSearchTabTitle = RessourcesManager.RM.GetString("equipList");
            // Field 1 help is set before the isAirbus checks and applies to both branches.
            FieldHelp_1 = "Enter text string, wildcard (\"*\") is implicit at the end of the text string. Wildcard can be used anywhere in the text string";
            FieldVisibility_1 = "1";
            FieldCaption_1 = RessourcesManager.RM.GetString("EquipementNumber");
            // isAirbus decides two things: whether field 2 is shown as LocationZone, and which
            // caption field 3 gets. Field 3 is shown either way.
            if (MRO_CONTEXT.CurrentPublication.isAirbus)
            {
              FieldVisibility_2 = "1";
              FieldCaption_2 = RessourcesManager.RM.GetString("LocationZone");
              FieldHelp_2 = "Enter text string, wildcard (\"*\") is implicit at the end of the text string.";
            }
            else
            {
              FieldVisibility_2 = "0";
              FieldCaption_2 = "";
              FieldHelp_2 = "";
            }
            FieldVisibility_3 = "1";
            if(MRO_CONTEXT.CurrentPublication.isAirbus)
            {
              FieldCaption_3 = RessourcesManager.RM.GetString("PartNumberDescription");
            }
            else
            {
              FieldCaption_3 = "FUNCTIONAL DESCRIPTION";
            }
            FieldHelp_3 = "Enter word or text string, wildcard (\"*\") is implicit at the end of the word or the text string.";
            FieldVisibility_4 = "0";
            FieldCaption_4 = "";
            FieldHelp_4 = "";

            m_SearchActionId = 26503;
            break;
          }
          #endregion
          #region FRONT_MATTER_EXTWLIST
          case "FRONT_MATTER_EXTWLIST":
          {
            BackColor_1 = COLOR_STD;
            BackColor_2 = COLOR_STD;
            BackColor_3 = COLOR_STD;
            BackColor_4 = COLOR_STD;

            // front matter tab
            FrontMatterSearchTabVisibility = "1";
            FrontMatterSearchTabTitle = RessourcesManager.RM.GetString("EXTWireList");
            FieldVisibility_1 = "1";
            FieldVisibility_2 = "1";
            FieldVisibility_3 = "1";
            FieldVisibility_4 = "0";
            FieldCaption_1 = RessourcesManager.RM.GetString("WireIdent");
            // Field 1 and field 2 help texts both say dashes are ignored; field 3's help text does
            // not.
            FieldHelp_1 = "Enter text string, wildcard (\"*\") is implicit at the end of text string. Wildcard not supported at the begining of the text string. Dash (\"-\") is ignored";
            FieldCaption_2 = RessourcesManager.RM.GetString("Bundle");
            FieldHelp_2 = "Enter text string, wildcard (\"*\") is implicit at the end of text string. Wildcard not supported at the begining of the text string. Dash (\"-\") is ignored";
            FieldCaption_3 = RessourcesManager.RM.GetString("Type");
            FieldHelp_3 = "Enter text string, wildcard (\"*\") is implicit at the end of text string. Wildcard not supported at the begining of the text string.";
            FieldCaption_4 = "";
            FieldHelp_4 = "";

            m_SearchActionId = 26504;
            break;
          }
          #endregion
          #region FRONT_MATTER_MSTFLTAB
          case "FRONT_MATTER_MSTFLTAB":
          {
            BackColor_1 = COLOR_STD;
            BackColor_2 = COLOR_STD;
            BackColor_3 = COLOR_STD;
            BackColor_4 = COLOR_STD;

            // front matter tab
            FrontMatterSearchTabVisibility = "1";
            FrontMatterSearchTabTitle = RessourcesManager.RM.GetString("FaultSymptomList");
            // All four fields are shown with captions only; their help texts remain empty from the
            // reset at the top of the setter.
            FieldVisibility_1 = "1";
            FieldVisibility_2 = "1";
            FieldVisibility_3 = "1";
            FieldVisibility_4 = "1";
            FieldCaption_1 = RessourcesManager.RM.GetString("TOCChapTitle");
            FieldCaption_2 = RessourcesManager.RM.GetString("FaultCode");
            FieldCaption_3 = RessourcesManager.RM.GetString("Category");
            FieldCaption_4 = RessourcesManager.RM.GetString("Source");

            m_SearchActionId = 26505;
            break;
          }
          #endregion
          #region FRONT_MATTER_ACCLST
          case "FRONT_MATTER_ACCLST":
          {
            BackColor_1 = COLOR_STD;
            BackColor_2 = COLOR_STD;
            BackColor_3 = COLOR_STD;
            BackColor_4 = COLOR_STD;

            // front matter tab
            FrontMatterSearchTabVisibility = "1";
            FrontMatterSearchTabTitle = RessourcesManager.RM.GetString("PanelList");
            FieldVisibility_1 = "1";
            FieldVisibility_2 = "0";
            FieldVisibility_3 = "0";
            FieldVisibility_4 = "0";
            FieldCaption_1 = RessourcesManager.RM.GetString("PanelNumber");
            FieldHelp_1 = "Enter text string, wildcard (\"*\") is implicit at the end of the text string. Wildcard not supported at the beginning of the text string";
            FieldCaption_2 = "";
            FieldHelp_2 = "";
            FieldCaption_3 = "";
            FieldHelp_3 = "";
            FieldCaption_4 = "";
            FieldHelp_4 = "";

            m_SearchActionId = 26506;
            break;
          }
          #endregion
          #region FRONT_MATTER_ENSBLIST
          case "FRONT_MATTER_ENSBLIST":
          {
            BackColor_1 = COLOR_STD;
            BackColor_2 = COLOR_STD;
            BackColor_3 = COLOR_STD;
            BackColor_4 = COLOR_STD;

            // front matter tab
            FrontMatterSearchTabVisibility = "1";
            // Only ATA_V6 and S1000D are handled. For any other category, the tab title and the
            // visibility and captions of fields 1 and 2 keep their values from the previous mode,
            // with help texts empty.
            switch(MRO_CONTEXT.CurrentPublication.Category)
            {
              case DataBaseCategories.ATA_V6:
              {
                FrontMatterSearchTabTitle = RessourcesManager.RM.GetString("ServiceBulletin");
                FieldVisibility_1 = "1";
                FieldCaption_1 = RessourcesManager.RM.GetString("SBnumber");
                // isBoeing changes the field 1 help text and hides field 2; otherwise field 2 is
                // the Title field.
                if (MRO_CONTEXT.CurrentPublication.isBoeing)
                {
                  FieldHelp_1 = "Enter word or text string, wildcard (\"*\") is implicit at the begining and at the end of the text string. Wildcard can be used anywhere in the text string";
                }
                else
                {
                  FieldHelp_1 = "Enter text string, wildcard (\"*\") is implicit at the end of the text string. Wildcard can be used anywhere in the text string";
                }
                if (MRO_CONTEXT.CurrentPublication.isBoeing)
                {
                  FieldVisibility_2 = "0";
                  FieldCaption_2 = "";
                  FieldHelp_2 = "";
                }
                else
                {
                  FieldVisibility_2 = "1";
                  FieldCaption_2 = RessourcesManager.RM.GetString("Title");
                  FieldHelp_2 = "Enter word or text string, wildcard (\"*\") is implicit at the begining and at the end of the text string. Wildcard can be used anywhere in the text string";
                }
                break;
              }
              case DataBaseCategories.S1000D:
              {
                // S1000D uses fixed English text for the title, captions and help instead of
                // resource keys.
                FrontMatterSearchTabTitle = "SB/COC/Concession Conditions";
                FieldVisibility_1 = "1";
                FieldCaption_1 = "TYPE";
                FieldHelp_1 = "Enter Condition Type : SB, COC or Concession";
                FieldVisibility_2 = "1";
                FieldCaption_2 = "REFERENCE";
                FieldHelp_2 = "Enter Condition Reference, Wildcard (\"*\") is implicit at the end of the text string. Dash (\"-\") is ignored";
                break;
              }
            }
            FieldVisibility_3 = "0";
            FieldCaption_3 = "";
            FieldHelp_3 = "";
            FieldVisibility_4 = "0";
            FieldCaption_4 = "";
            FieldHelp_4 = "";

            m_SearchActionId = 26507;
            break;
          }
          #endregion
          #region FRONT_MATTER_ENCOCLIST
          case "FRONT_MATTER_ENCOCLIST":
          {
            BackColor_1 = COLOR_STD;
            BackColor_2 = COLOR_STD;
            BackColor_3 = COLOR_STD;
            BackColor_4 = COLOR_STD;

            // front matter tab
            FrontMatterSearchTabVisibility = "1";
            FrontMatterSearchTabTitle = RessourcesManager.RM.GetString("COCList");
            FieldVisibility_1 = "1";
            FieldCaption_1 = RessourcesManager.RM.GetString("COCref");
            FieldHelp_1 = "Enter text string, wildcard (\"*\") is implicit at the end of the text string. Wildcard can be used anywhere in the text string";
            // Field 2 (Title) is hidden for isBoeing publications and shown otherwise.
            if (MRO_CONTEXT.CurrentPublication.isBoeing)
            {
              FieldVisibility_2 = "0";
              FieldCaption_2 = "";
              FieldHelp_2 = "";
            }
            else
            {
              FieldVisibility_2 = "1";
              FieldCaption_2 = RessourcesManager.RM.GetString("Title");
              FieldHelp_2 = "Enter word or text string, wildcard (\"*\") is implicit at the begining and at the end of the text string. Wildcard can be used anywhere in the text string";
            }
            FieldVisibility_3 = "0";
            FieldCaption_3 = "";
            FieldHelp_3 = "";
            FieldVisibility_4 = "0";
            FieldCaption_4 = "";
            FieldHelp_4 = "";

            m_SearchActionId = 26508;
            break;
          }
          #endregion
          // Any mode string not listed above, including an empty one, gets a keyword layout like
          // FULL_TEXT_CROSS_SEARCH. It sets no help texts, and it leaves
          // FrontMatterSearchTabVisibility and FrontMatterSearchTabTitle with their earlier
          // values.
          default:
          {
            BackColor_1 = COLOR_STD;
            BackColor_2 = COLOR_SELECTED;
            BackColor_3 = COLOR_STD;
            BackColor_4 = COLOR_STD;
            FieldVisibility_1 = "1";
            // The same S1000D rule as the cross searches: field 2 is hidden and uncaptioned for
            // S1000D, otherwise it is AtaRef.
            if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.S1000D)
            {
              FieldVisibility_2 = "0";
            }
            else
            {
              FieldVisibility_2 = "1";
            }
            FieldVisibility_3 = "0";
            FieldVisibility_4 = "0";
            FieldCaption_1 = RessourcesManager.RM.GetString("KeyWord");
            if (MRO_CONTEXT.CurrentPublication.Category == DataBaseCategories.S1000D)
            {
              FieldCaption_2 = "";
            }
            else
            {
              FieldCaption_2 = RessourcesManager.RM.GetString("AtaRef");
            }
            FieldCaption_3 = "";
            FieldCaption_4 = "";

            m_SearchActionId = 26005;
            break;
          }
        }

        // write xml
        XMLWrite();
      }
    }

    /// <summary>
    /// Clears nothing, so Init only rewrites the current state; resetting the form takes a Mode
    /// assignment.
    /// </summary>
    public override void Clean()
    {

    }

    public override void Init()
    {
      Clean();
      XMLWrite();
    }

    /// <summary>
    /// Writes one row with id "0" that carries every form attribute, including the four entered
    /// values and the action id.
    /// </summary>
    public override void XMLWrite()
    {
      BeginWrite();
        p_RSWriter.WriteStartElement("row");
          p_RSWriter.WriteAttributeString("id", "0");
          p_RSWriter.WriteAttributeString("ModeBackcolor_1", BackColor_1);
          p_RSWriter.WriteAttributeString("ModeBackcolor_2", BackColor_2);
          p_RSWriter.WriteAttributeString("ModeBackcolor_3", BackColor_3);
          p_RSWriter.WriteAttributeString("ModeBackcolor_4", BackColor_4);
          p_RSWriter.WriteAttributeString("FrontMatterSearchTabVisibility", FrontMatterSearchTabVisibility);
          p_RSWriter.WriteAttributeString("FrontMatterSearchTabTitle", FrontMatterSearchTabTitle);
          p_RSWriter.WriteAttributeString("FieldVisibility_1", FieldVisibility_1);
          p_RSWriter.WriteAttributeString("FieldVisibility_2", FieldVisibility_2);
          p_RSWriter.WriteAttributeString("FieldVisibility_3", FieldVisibility_3);
          p_RSWriter.WriteAttributeString("FieldVisibility_4", FieldVisibility_4);
          p_RSWriter.WriteAttributeString("FieldCaption_1", FieldCaption_1);
          p_RSWriter.WriteAttributeString("FieldCaption_2", FieldCaption_2);
          p_RSWriter.WriteAttributeString("FieldCaption_3", FieldCaption_3);
          p_RSWriter.WriteAttributeString("FieldCaption_4", FieldCaption_4);
          p_RSWriter.WriteAttributeString("FieldValue_1", FieldValue_1);
          p_RSWriter.WriteAttributeString("FieldValue_2", FieldValue_2);
          p_RSWriter.WriteAttributeString("FieldValue_3", FieldValue_3);
          p_RSWriter.WriteAttributeString("FieldValue_4", FieldValue_4);
          p_RSWriter.WriteAttributeString("FieldHelp_1", FieldHelp_1);
          p_RSWriter.WriteAttributeString("FieldHelp_2", FieldHelp_2);
          p_RSWriter.WriteAttributeString("FieldHelp_3", FieldHelp_3);
          p_RSWriter.WriteAttributeString("FieldHelp_4", FieldHelp_4);
          // Written as a decimal string; it is "0" if Mode has never been assigned.
          p_RSWriter.WriteAttributeString("SearchActionId", m_SearchActionId.ToString());
        p_RSWriter.WriteEndElement();

      EndWrite();
    }

  }
}
