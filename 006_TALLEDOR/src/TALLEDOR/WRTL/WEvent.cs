/*
 * Holds one event record: a four-part identifier split into system, subsystem, code and subcode,
 * plus mode, source, message, a timestamp and two string lists. It is built empty, from an XML
 * node, or by copying another event and attaching extra information strings. Nothing reassigns the
 * fields after construction, though the two list properties hand out the live lists.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace TALLEDOR.WRTL
{
    public class WEvent
    {
        private string m_Id = "";
        private string m_System = "";
        private string m_SubSystem = "";
        private string m_Code = "";
        private string m_SubCode = "";
        private string m_Mode = "";
        private string m_Source = "";
        private string m_Message = "";
        /// <summary>
        /// Set when the object is created, and the copy constructor does not carry it over, so a
        /// copy gets its own creation time.
        /// </summary>
        private DateTime m_EventDate = DateTime.Now;
        private List<string> m_ComplementaryInfos = new List<string>();
        private List<string> m_ActionsList = new List<string>();

        #region "Properties"
        public string Id { get { return m_Id; } }
        public string System { get { return m_System; } }
        public string SubSystem { get { return m_SubSystem; } }
        public string Code { get { return m_Code; } }
        public string SubCode { get { return m_SubCode; } }
        public string Mode { get { return m_Mode; } }
        public string Source { get { return m_Source; } }
        public string Message { get { return m_Message; } }
        public DateTime EventDate { get { return m_EventDate; } }    
        /// <summary>
        /// Both list properties return the internal lists themselves, so a caller that adds to them
        /// changes this event.
        /// </summary>
        public List<string> ComplementaryInfos { get { return m_ComplementaryInfos; } }
        public List<string> ActionsList { get { return m_ActionsList; } }

        #endregion

        #region "Constructors"
        public WEvent()
        {
        }

        /// <summary>
        /// Copies the scalar fields, and copies the actions one by one into this event's own list.
        /// Complementary infos come only from the params array and are never taken from i_Event.
        /// </summary>
        public WEvent(WEvent i_Event, params string[] i_ComplementaryInfos)
        {
            m_Id = i_Event.Id;
            m_System = i_Event.System;
            m_SubSystem = i_Event.SubSystem;
            m_Code = i_Event.Code;
            m_SubCode = i_Event.SubCode;
            m_Mode = i_Event.Mode;
            m_Source = i_Event.Source;
            m_Message = i_Event.Message;
            foreach (string l_Action in i_Event.ActionsList)
            {
                m_ActionsList.Add(l_Action);
            }
            foreach (string l_ComplementaryInfo in i_ComplementaryInfos)
            {
                m_ComplementaryInfos.Add(l_ComplementaryInfo);
            }
        }

        public WEvent(XmlNode i_Node)
        {
            // Without an ID attribute the event stays empty: every string is "", and Mode is ""
            // rather than "HISTORY".
            if (i_Node.Attributes["ID"] == null)
            {
                return;
            }
            string l_Id = i_Node.Attributes["ID"].Value;
            string[] l_Split = l_Id.Split('-');
            // The ID must split into exactly four parts on '-'. For example, "SYS-NET-12-3" gives
            // System SYS, SubSystem NET, Code 12 and SubCode 3, while "SYS-NET-12" returns early
            // and leaves every field empty.
            if (l_Split.Length != 4)
            {
                return;
            }
            m_Id = l_Id;
            m_System = l_Split[0];
            m_SubSystem = l_Split[1];
            m_Code = l_Split[2];
            m_SubCode = l_Split[3];
            // Default mode when the node carries no MODE attribute.
            m_Mode = "HISTORY";
            if (i_Node.Attributes["MODE"] != null)
            {
                m_Mode = i_Node.Attributes["MODE"].Value;
            }

            XmlNode l_SourceNode = i_Node.SelectSingleNode("SOURCE");
            if (l_SourceNode != null)
            {
                m_Source = l_SourceNode.InnerText;
            }
            XmlNode l_MessageNode = i_Node.SelectSingleNode("MESSAGE");
            if (l_MessageNode != null)
            {
                m_Message = l_MessageNode.InnerText;
            }

            // Each ACTION under ACTIONS adds its inner text in document order. With no ACTIONS
            // element the node list is empty and no actions are added.
            XmlNodeList l_ActionNodeList = i_Node.SelectNodes("ACTIONS/ACTION");
            foreach (XmlNode l_ActionNode in l_ActionNodeList)
            {
                m_ActionsList.Add(l_ActionNode.InnerText);
            }
        }


        #endregion



    }
}
