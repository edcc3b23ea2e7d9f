/*
 * Holds one clickable hotspot record (id, mode, business description and its formatted form) and
 * turns a click on it into a navigation step. The record is built either from explicit values or
 * from a SQLite reader row. Resolve switches on the mode string. Locator and identifier modes
 * select their paired hotspot in MRO_CONTEXT.CurrentATA_DU, and reference modes hand the
 * description to SearchManager, DuManager or an index query. Sheet references move to a sheet by
 * index. Each branch returns a DisplayTypesEnum, with NO_CHANGE when nothing applies, and Resolve
 * reads MRO_CONTEXT, so the current DU, publication and manual must be set before it is called.
 */
using Mono.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Linq;

namespace MRO.CORE.ATA_V6{
  public class HOTSPOT{
    #region "Members"

    private string m_Id="";
    private string m_Mode="";
    private string m_BizDesc="";
    private string m_BizDescFormatted="";

    #endregion

    #region "Properties"

    /// <summary>
    /// Returns the same value as Id.
    /// </summary>
    public string Key{
      get{
        return m_Id;
      }
    }

    public string Id{
      get{
        return m_Id;
      }
    }

    public string Mode{
      get{
        return m_Mode;
      }
    }

    public string BizDesc{
      get{
        return m_BizDesc;
      }
    }

    public string BizDescFormatted{
      get{
        return m_BizDescFormatted;
      }
    }

    #endregion

    #region "Constructor/Destructors"

    /// <summary>
    /// i_Name is stored as the mode. When no formatted description is passed (empty default), it is
    /// derived by removing every hyphen, so "AB-12-C" becomes "AB12C".
    /// </summary>
    public HOTSPOT(string i_Id, string i_Name, string i_BizDesc, string i_BizDescFormatted=""){
        m_Id=i_Id;
        m_Mode=i_Name;
        m_BizDesc=i_BizDesc;
        if(i_BizDescFormatted==""){
          m_BizDescFormatted=m_BizDesc.Replace("-","");
        }else{
          m_BizDescFormatted=i_BizDescFormatted;
        }
    }

    /// <summary>
    /// Reads the ID, NAME, BIZDESC and BIZDESC_FORMATTED columns of the reader's current row, so
    /// the reader must already be positioned on a row. Unlike the other constructor, an empty
    /// formatted column stays empty instead of being derived.
    /// </summary>
    public HOTSPOT(Mono.Data.Sqlite.SqliteDataReader i_Reader){
      m_Id=i_Reader["ID"].ToString();
      m_Mode=i_Reader["NAME"].ToString();
      m_BizDesc=i_Reader["BIZDESC"].ToString();
      m_BizDescFormatted=i_Reader["BIZDESC_FORMATTED"].ToString();
    }

    #endregion
    #region "Method"

    public DisplayTypesEnum Resolve(){
      // An empty id, mode or description makes the hotspot inert.
      if(m_Id=="" || m_Mode=="" || m_BizDesc=="")return DisplayTypesEnum.NO_CHANGE;
      switch(m_Mode){
        case "DETAIL_LOCATOR":
          // Locators and identifiers point at each other. A detail locator selects the
          // DETAIL_IDENTIFIER hotspot with the same description, and the section cases below pair
          // the same way.
          MRO_CONTEXT.CurrentATA_DU.SelectHotSpotByModeAndBizdesc("DETAIL_IDENTIFIER",m_BizDesc);
          return DisplayTypesEnum.NO_CHANGE;
        case "EXTENDED_DETAIL_LOCATOR":
        // Extended forms carry an integer prefix before the first underscore. For "3_A" the prefix
        // 3 parses, so identifier "A" is selected. With no underscore or a non-integer prefix,
        // nothing is selected.
        if(m_BizDesc.Contains("_")){
          int x=m_BizDesc.IndexOf("_");
          int y= -1;
          if(Int32.TryParse(m_BizDesc.Substring(0,x),out y)){
            MRO_CONTEXT.CurrentATA_DU.SelectHotSpotByModeAndBizdesc("DETAIL_IDENTIFIER",m_BizDesc.Substring(x+1));
          }
        }
        return DisplayTypesEnum.NO_CHANGE;
        case "SECTION_LOCATOR":
          MRO_CONTEXT.CurrentATA_DU.SelectHotSpotByModeAndBizdesc("SECTION_IDENTIFIER",m_BizDesc);
          return DisplayTypesEnum.NO_CHANGE;
        case "EXTENDED_SECTION_LOCATOR":
        if(m_BizDesc.Contains("_")){
          int x=m_BizDesc.IndexOf("_");
          int y= -1;
          if(Int32.TryParse(m_BizDesc.Substring(0,x),out y)){
            MRO_CONTEXT.CurrentATA_DU.SelectHotSpotByModeAndBizdesc("SECTION_IDENTIFIER",m_BizDesc.Substring(x+1));
          }
        }
          return DisplayTypesEnum.NO_CHANGE;
        case "SECTION_IDENTIFIER":
          MRO_CONTEXT.CurrentATA_DU.SelectHotSpotByModeAndBizdesc("SECTION_LOCATOR",m_BizDesc);
          return DisplayTypesEnum.NO_CHANGE;
        case "ZONE_REFERENCE": 
          // Leading 'Z' characters are stripped before the zoning-list search, so "Z211" searches
          // "211".
          return MRO.CORE.ATA_V6.DuManager.DisplayDU_FromZoningListSearch(m_BizDesc.TrimStart('Z'));
        case "ACCESS_DOOR_REFERENCE":
        // The panel index is checked first, so PanAccess runs only when a matching AMM panel
        // exists. The pattern is trimmed, loses its trailing '*', has its inner '*' turned into
        // SQL '%' wildcards and gets a '%' appended: " 11*A* " becomes "11%A%".
        MRO_DB_REQUEST request3=MRO_CONTEXT.DB_Requests["ATA_V6_PANEL_INFO"];
        request3.ResetCriteria();
        request3.Criteria1 = m_BizDesc.Trim().TrimEnd('*').Replace("*","%")+"%";
        request3.Criteria5 = "AMM";
          Mono.Data.Sqlite.SqliteDataReader reader3=request3.GetReader(MRO_CONTEXT.CurrentPublication.INDEXES.DBConnection);
          if(reader3.Read()){
            // The reader is closed on both paths before returning.
            reader3.Close();
          return SearchManager.PanAccess(m_BizDesc);  
          }else{
            reader3.Close();
            return DisplayTypesEnum.NO_CHANGE;
          }
        case "ACCESS_PANEL_REFERENCE":
        // DD programs skip the index check and go straight to the panel search. Others use the
        // same AMM lookup as access doors.
        if(MRO_CONTEXT.CurrentPublication.Program==ProgramEnum.DD){
          return SearchManager.PanAccess(m_BizDesc);
        }else{
          MRO_DB_REQUEST request=MRO_CONTEXT.DB_Requests["ATA_V6_PANEL_INFO"];
          request.ResetCriteria();
          request.Criteria1 = m_BizDesc.Trim().TrimEnd('*').Replace("*","%")+"%";
          request.Criteria5 = "AMM";
          Mono.Data.Sqlite.SqliteDataReader reader=request.GetReader(MRO_CONTEXT.CurrentPublication.INDEXES.DBConnection);
          if(reader.Read()){
            reader.Close();
            return SearchManager.PanAccess(m_BizDesc);  
          }else{
            reader.Close();
            return DisplayTypesEnum.NO_CHANGE;
          }
        }
        case "CONNECTOR_HOME":
        case "NAI_FIN_SYMBOL":
        case "NAI_CONNECTOR_REFERENCE":
        case "CONNECTOR_FAMILY_SYMBOL":
        case "FIN_FAMILY_HOME":
        case "ASSEMBLY_FIN_FAMILY_HOME":
        case "ASSEMBLY_FIN_REFERENCE":
        case "ASSEMBLY_FIN_FAMILY_REFERENCE":
        case "FIN_FAMILY_REFERENCE":
        case "NAI_CONNECTOR_SYMBOL":
        case "FIN_REFERENCE":
        case "NAI_FIN_REFERENCE":
        case "ASSEMBLY_FIN_HOME":
        case "FIN_HOME":
        case "NAI_FIN_HOME":
        case "CONNECTOR_REFERENCE":
        case "CONNECTOR_SYMBOL":
        case "FIN_SYMBOL":
          // Fin, connector and assembly modes use the formatted description, which by default is
          // the hyphen-free form.
          return SearchManager.FinAccess(this.m_BizDescFormatted,"");
        case "ITEM_REFERENCE":
        case "ITEMNBR": 
        case "STRUCTURAL_OVERVIEW_ITEM_REFERENCE":
          List<string> itemNbrTypes=new List<string>();
          itemNbrTypes.Add("AIPC");
          itemNbrTypes.Add("EIPC");
          itemNbrTypes.Add("SRM");
          itemNbrTypes.Add("MANSRM");
          itemNbrTypes.Add("CMM");
          // Item hotspots act only in manuals whose Dtd is one of these five.
          if(!  itemNbrTypes.Contains(MRO_CONTEXT.CurrentManual.Dtd) ){
           return DisplayTypesEnum.NO_CHANGE;
          }
          MRO_CONTEXT.ItemsToHighlight=this.m_BizDesc;
          // Two-character item numbers are zero-padded to three, so "12" becomes "012".
          if(MRO_CONTEXT.ItemsToHighlight.Length==2) MRO_CONTEXT.ItemsToHighlight="0"+MRO_CONTEXT.ItemsToHighlight;
          // In SplitOff_Image mode, the last back entry is dropped and the DU returns to Splitted
          // before it is redisplayed. Back pushing is then disabled for the Display call.
          if(MRO_CONTEXT.CurrentATA_DU.SplitMode==SplitModeEnum.SplitOff_Image){
            BackManager.RemoveLastEntry(false);
            MRO_CONTEXT.CurrentATA_DU.SplitMode=SplitModeEnum.Splitted;
          }
          BackManager.PushEnabled=false;
          return MRO_CONTEXT.CurrentATA_DU.Display();
        
        case "NAI_WIRE_SYMBOL":
        case "WIRE_SYMBOL":
          return SearchManager.ExtWRowHotSpotAccess(this.m_BizDesc);
        case "SHORT_PN_REFERENCE":
        case "PN_REFERENCE":
          return SearchManager.PartNumberAccess(this.m_BizDesc,"","");

        case "EXTERNAL_CROSS_REFERENCE":
        case "EXTERNAL_TASK_CROSS_REFERENCE":
          // The description is "<manual>_<reference>". For example, "IPC_29-10" resolves "29-10"
          // in manual type AIPC after the short-code mapping below. Only the first two parts are
          // used, and a description without an underscore does nothing.
          string[] items=m_BizDesc.Split('_');  
          if(items.Length<2)  return DisplayTypesEnum.NO_CHANGE;
          
          string type=items[0];
          if(type=="ASD")type="ASM";
          else if(type=="AWD")type="AWM";
          else if(type=="IPC")type="AIPC";
          else if(type=="CMMM")type="CMM";
          return SearchManager.KeywordsAtaRefAccess("",items[1],type);
        case "CROSS_REFERENCE":
        case "TASK_CROSS_REFERENCE":
          // Internal cross references search within the current manual's type.
          return SearchManager.KeywordsAtaRefAccess("",m_BizDesc,MRO_CONTEXT.CurrentManual.Type);
        case "BEAM_REFERENCE":
        case "DESCSET_CROSS_REFERENCE":
        case "FRAME_REFERENCE":
        case "STRINGER_REFERENCE":
        case "BEARING_RIB_REFERENCE":
        case "SHEET_CROSS_REFERENCE":
        case "FIGURE_CROSS_REFERENCE":
        case "ELEVATOR_RIB_REFERENCE":
        case "RUDDER_RIB_REFERENCE":
        case "RIB_REFERENCE":
        case "STATION_REFERENCE":
        case "REPAIR_MATERIAL_LIST_ITEM_REFERENCE":
        case "TRAILING_EDGE_RIB_REFERENCE":
        case "LEADING_EDGE_RIB_REFERENCE":
          // These references carry a sheet index. A non-integer description does nothing.
          // Otherwise the sheet is selected, the text offset is reset to 0 and UD is returned.
          int index=0;
          if(!Int32.TryParse(m_BizDesc,out index))
            return DisplayTypesEnum.NO_CHANGE;
          MRO_CONTEXT.CurrentATA_DU.SelectSheetByIndex(index);
          MRO_CONTEXT.TextOffset=0;
          return DisplayTypesEnum.UD;
        case "EXTERNAL_DM_CROSS_REFERENCE":
            return DisplayTypesEnum.NO_CHANGE;    
        case "TOOL_REFERENCE":
          // Looks up the TOOL object in the TEM manual by description. If several rows match, the
          // Key from the last row whose Key is not null wins.
          MRO_DB_REQUEST request4=MRO_CONTEXT.DB_Requests["ATA_V6_DU_BY_LITEKEY_AND_OBJECT_AND_MANUAL"];
          request4.ResetCriteria();
          request4.Criteria1=m_BizDesc;
          request4.Criteria2="TOOL";
          request4.Criteria5="TEM";
          
          SqliteDataReader reader4=request4.GetReader(MRO_CONTEXT.CurrentPublication.INDEXES.DBConnection);
          string key="";
          while(reader4.Read()){
            if(reader4["Key"]!=null){
              key=reader4["Key"].ToString();
            }
          }
          reader4.Close();
          // An empty key means no row matched, so nothing is displayed.
          if(key!="") return DuManager.DisplayDU_FromManualAndKey("TEM",key,"");
           else   return DisplayTypesEnum.NO_CHANGE;
        default:
          return DisplayTypesEnum.NO_CHANGE;
      }
    }
    #endregion
  }
}
