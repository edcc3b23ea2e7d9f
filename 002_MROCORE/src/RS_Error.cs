using System.Collections.Generic;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    /// <summary>
    /// Recordset "TEXT_ERROR" of the error pop-up: the message of the last error or alert, shown
    /// until it is hidden. Messages come from the localised resources, keyed by the error name.
    /// </summary>
    public class RS_Error : TalledorRecordset
    {
        #region Fields ***
        public GeneralErrorEnum ErrorCode = GeneralErrorEnum.NoError;
        public bool Visible = false;
        public string Title = "";
        public string Message = "";
        public string InternalMessage = "";
        public List<string> LinksList = new List<string>();
        #endregion

        #region Properties ***
        public override string Name => "TEXT_ERROR";
        #endregion

        #region Constructors ***
        public RS_Error()
        {
            Init();
        }
        #endregion

        #region Methods ***
        public override void Clean()
        {
            ErrorCode = GeneralErrorEnum.NoError;
            Visible = false;
            Title = "";
            Message = "";
            InternalMessage = "";
            LinksList.Clear();
        }

        public override void Init()
        {
            Clean();
            XMLWrite();
        }

        /// <summary>
        /// Shows the error: its localised text when there is one, else its name, with the
        /// details given.
        /// </summary>
        public void ShowError(GeneralErrorEnum i_Error, string i_Details = "", string i_InternalDetails = "")
        {
            Clean();
            ErrorCode = i_Error;
            Visible = true;
            string l_Text = RessourcesManager.RM.GetString(i_Error.ToString());
            Message = (l_Text ?? i_Error.ToString()) + (i_Details != "" ? "\n" + i_Details : "");
            InternalMessage = i_InternalDetails;
            XMLWrite();
        }

        public void ShowMessage(string i_Title, string i_Message)
        {
            Clean();
            Visible = true;
            Title = i_Title;
            Message = i_Message;
            XMLWrite();
        }

        /// <summary>
        /// Shows an alert with the captions of the links the user can follow.
        /// </summary>
        public void ShowTrAlert(string i_Title, List<string> i_Links)
        {
            Clean();
            Visible = true;
            Title = i_Title;
            LinksList.AddRange(i_Links);
            Message = string.Join("\n", i_Links);
            XMLWrite();
        }

        public void HideError()
        {
            Clean();
            XMLWrite();
        }

        public override void XMLWrite()
        {
            BeginWrite();
            // The pop-up's box, shadow and OK button.
            p_RSWriter.WriteStartElement("row");
            p_RSWriter.WriteAttributeString("id", "box");
            p_RSWriter.WriteAttributeString("visible", Visible ? "1" : "0");
            p_RSWriter.WriteEndElement();
            // The message, or, for an alert, its title and first three subjects in its place.
            p_RSWriter.WriteStartElement("row");
            p_RSWriter.WriteAttributeString("id", "error");
            p_RSWriter.WriteAttributeString("visible", Visible && LinksList.Count == 0 ? "1" : "0");
            p_RSWriter.WriteAttributeString("code", ((int)ErrorCode).ToString());
            p_RSWriter.WriteAttributeString("msg", Message);
            p_RSWriter.WriteAttributeString("msg_internal", InternalMessage);
            p_RSWriter.WriteEndElement();
            p_RSWriter.WriteStartElement("row");
            p_RSWriter.WriteAttributeString("id", "TrPopup");
            p_RSWriter.WriteAttributeString("visible", Visible && LinksList.Count > 0 ? "1" : "0");
            p_RSWriter.WriteAttributeString("TrWarningTitle", Title);
            for (int i = 0; i < 3; i++)
                p_RSWriter.WriteAttributeString("TrSubject_" + (i + 1), i < LinksList.Count ? LinksList[i] : "");
            p_RSWriter.WriteEndElement();
            EndWrite();
        }
        #endregion
    }
}
