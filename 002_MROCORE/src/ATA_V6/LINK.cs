/*
 * Describes one hyperlink and builds the escaped hypertext string that carries it. Each
 * constructor fixes the link type and a sender id. Document and inter-publication links get
 * 1000000 plus the current link-table count, history rows get 2000000 plus the history index, and
 * attachments use a supplied id. Except for history links, InitLink then wraps the caption with
 * the action, sender id and process name. The action is set from the execution mode: "SEND" under
 * TALLEDOR, otherwise "SCRIPT". ToString renders type, caption, source class, target manual type
 * and target in brackets.
 */
using System;
using System.Linq;


namespace MRO.CORE.ATA_V6{
  #region "Declaration"
    public class LINK{
    #region "Members"
      private LinkTypes m_Type;
      private int m_SenderId;
      private ATA_ELEMENT m_LinkSource;
      private MRO_MANUAL m_TargetManual;
      private string m_ProcessName="PROCESS";
      private string m_Action=TALLEDOR.WRTL.TalledorContext.ExecutionMode==TALLEDOR.WRTL.ExecutionModes.TALLEDOR?"SEND":"SCRIPT";
      private string m_Caption="";
      private string m_Target="";
      private string m_Hypertext="";
      public Anchor m_AnchorTarget;

      #endregion
    #region "Properties"
    public LinkTypes Type{
      get{
        return this.m_Type;
      }
    }
    public string ProcessName{
      get{
        return this.m_ProcessName;
      }
    }
    public string Action{
      get{
        return this.m_Action;
      }
    }
    public int SenderId{
      get{
        return this.m_SenderId;
      }
    }
    public string Caption{
      get{
        return this.m_Caption;
      }
    }
    public string Target{
      get{
        return this.m_Target;
      }
    }
    public string HyperText{
      get{
        return this.m_Hypertext;
      }
    }
    public ATA_ELEMENT LinkSource{
      get{
        return this.m_LinkSource;
      }
    }
    public MRO_MANUAL TargetManual{
      get{
        return this.m_TargetManual;
      }
    }
    public Anchor AnchorTarget{
      get{
        return m_AnchorTarget;
      }
    }
    #endregion
    #region "Constructors/Destructor"
    public LINK(string i_Caption, ATA_ELEMENT i_SourceElement, string i_Target){
      this.m_Type=LinkTypes.DU_LINK; 
      this.m_LinkSource=i_SourceElement;
      // The id depends on the table size at construction; with 4 links already in the table it is
      // 1000004.
      this.m_SenderId=1000000+m_LinkSource.DUContext.LinkTable.Count;
      this.InitLink(i_Caption,i_Target);
    }
    public LINK(string i_Caption, MRO_MANUAL i_Manual, string i_Target){
      this.m_Type=LinkTypes.INTERPUB_LINK;
      this.m_TargetManual=i_Manual;
      this.m_SenderId=1000000+MRO_CONTEXT.CurrentATA_DU.LinkTable.Count;
      this.InitLink(i_Caption,i_Target);
    }
    /// <summary>
    /// History links skip InitLink, so caption, target and hypertext stay empty.
    /// </summary>
    public LINK(MRO_HistoryEntry i_HistoEntry){
      this.m_Type=LinkTypes.ROW_HISTORY_LINK;
      this.m_SenderId=2000000+i_HistoEntry.Index;
    }
    /// <summary>
    /// Attachment links use process "FUNCTION" and a caption of "&lt;AdNbr&gt; - &lt;Subject&gt;"
    /// with no target.
    /// </summary>
    public LINK(Anchor i_Anchor, int i_SenderId){
      this.m_Type=LinkTypes.ATTACHEMENT_LINK;
      this.m_SenderId=i_SenderId;
      this.m_ProcessName="FUNCTION";
      this.InitLink(i_Anchor.AdNbr + " - "+i_Anchor.Subject,"");
    }
    #endregion
    #region "Method"
    public override string ToString(){
      string result="["+this.Type.ToString()+"]["+this.Caption+"]";
      result+="[";
      if(LinkSource!=null) result+=LinkSource.GetType().Name;
      result+="]";
      result+="[";
      if(TargetManual!=null) result+=TargetManual.Type;
      result+="]";
      result=result+ "["+m_Target+"]"+"["+m_Type.ToString()+"]";
      return result;
    }
    #endregion

    #region "Private Methods"
    /// <summary>
    /// Segments are delimited by "\l". A caption without "\l" becomes delimiter, caption, suffix,
    /// delimiter. For "Go" with sender 1000004 under SEND, that gives
    /// "\lGo\-\SEND\-\1000004\-\PROCESS\-\\l".
    /// </summary>
    private void InitLink(string i_Caption, string i_Target){
      m_Caption=i_Caption;
      m_Target=i_Target;
      string delim="\\l";
      string senderSuffix="\\-\\"+m_Action+"\\-\\"+m_SenderId+"\\-\\"+m_ProcessName+"\\-\\";
      if(!m_Caption.Contains("\\l")){
        m_Hypertext= delim + i_Caption + senderSuffix + delim;
      }else{
          m_Hypertext="";
          bool caption=false;
          // Split pieces alternate, starting with the first. Caption pieces get the sender suffix,
          // and the pieces between them are wrapped in delimiters as plain text. An empty caption
          // piece is dropped but still flips the alternation.
          foreach(string s in m_Caption.Split(new string[]{delim},StringSplitOptions.None)){
            if(!caption){
              if(s!="")m_Hypertext+=delim + s + senderSuffix + delim ;
              caption=true;
            }else{
              m_Hypertext+=delim + s+ delim ;
              caption=false;
            }
          }
          m_Hypertext=m_Hypertext.Replace("\\l\\l","\\l \\l"); //coding a space
      }
    }
    #endregion
  }
  #endregion
}
