/*
 * Models a page header that serializes to one Object element whose text starts with its number and
 * the PAGE marker, followed by the color, tempo, action, sender and process fields. The action
 * fields live in a wrapped TalledorAction, and setting ActionType rewrites UPDATE and EXECUTE
 * according to Ressources.SelectedMode. An optional record set and a name-to-value attribute map
 * add XML attributes to the element, and Template writes this element before a page's objects.
 */
using System;
using System.Collections.Generic;
using MRO.CORE;

namespace ServiceBoot
{
     public class TalledorPage
    {
        private string _id = "";
        private int _numero;
        /// <summary>
        /// Written verbatim after **PAGE* unless another color is set.
        /// </summary>
        private string _backcolor = "255255255";
        private int _tempo; 
        private TalledorAction _action = new TalledorAction();
        private Dictionary<string, string> _attributes = new Dictionary<string, string>();
        private TalledorRecordSet _talledor_record_set;

        public string Id { get { return _id; } set { _id = value; } }
        public int Numero { get { return _numero; } set { _numero = value; } }
        public string Backcolor { get { return _backcolor; } set { _backcolor = value; } }
        public int Tempo { get { return _tempo; } set { _tempo = value; } }
        public string ActionName { get { return _action.ActionName; } }
        public ActionNameEnum ActionType
        {
            get { return _action.ActionType; }
            set { 
                    // UPDATE is stored as is only in OnLineUpdate mode. The offline modes store
                    // SCRIPT and OnLineSend stores SEND, and both of those also set ProcessName to
                    // PROCESS. Any other mode value leaves the previous action type unchanged.
                    if (value == ActionNameEnum.UPDATE)
                    {
                        LaunchModeEnum res = Ressources.SelectedMode; 
                        
                        switch (res)
                        {
                            case LaunchModeEnum.OnLineUpdate:
                                _action.ActionType = value;
                                break;
                            case LaunchModeEnum.OffLineScript:
                            case LaunchModeEnum.OffLineScriptWebService:
                                _action.ActionType = ActionNameEnum.SCRIPT;
                                ProcessName = "PROCESS";
                                break;
                            case LaunchModeEnum.OnLineSend:
                                _action.ActionType = ActionNameEnum.SEND;
                                ProcessName = "PROCESS";
                                break;
                            default:
                                break;
                        }
                    }
                    else if (value == ActionNameEnum.EXECUTE)
                    {
                        // EXECUTE becomes SCRIPT in the offline modes and SEND in both online
                        // modes, and unlike UPDATE it leaves ProcessName untouched.
                        LaunchModeEnum res = Ressources.SelectedMode;
                        switch (res)
                        {
                            case LaunchModeEnum.OffLineScript:
                            case LaunchModeEnum.OffLineScriptWebService:
                                _action.ActionType = ActionNameEnum.SCRIPT;
                                break;
                            case LaunchModeEnum.OnLineSend:
                            case LaunchModeEnum.OnLineUpdate:
                                _action.ActionType = ActionNameEnum.SEND;
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        _action.ActionType = value;
                    }
                
                
                
                }
        }
        public string ProcessName
        {
            get { return _action.ProcessName; }
            set { _action.ProcessName = value; }
        }
        public int SenderId
        {
            get { return _action.SenderId; }
            set { _action.SenderId = value; }
        }
        /// <summary>
        /// This is an exact, case-sensitive key lookup, used to avoid writing PageName twice.
        /// </summary>
        public bool HasAttribute(string att_name)
        {
            return (_attributes.ContainsKey(att_name));
        }

        /// <summary>
        /// Requires RecordSet to be set, since its Mode is read first. Mode 2 keys the element by
        /// Numero as AltObjID, and any other mode keys it by Id as RecordID; every stored attribute
        /// then follows as name="value" with a trailing space. Example: Mode 2, Numero 4 and
        /// PageName=$12 give AltObjID="4" PageName="$12" with a leading space.
        /// </summary>
        public string RecordSetToString()
        {
            if (_talledor_record_set.Mode == 2)
            {
                string res = " AltObjID=\"" + Numero.ToString() + "\"";
                foreach (string att_name in _attributes.Keys)
                {
                    res = res + " " + att_name + "=\"" + _attributes[att_name] + "\" ";
                }
                return res;
            }
            else
            {
                 string res = " RecordID=\"" + Id + "\"";
                 foreach (string att_name in _attributes.Keys)
                {
                    res = res + " " + att_name + "=\"" + _attributes[att_name] + "\" ";
                }
                return res;
            }
            
        }
        /// <summary>
        /// The fields are star-separated after number,0,**PAGE*. For GOTOPAGE the sender id moves
        /// into a PageName="$id" attribute and its own field becomes 0. Example: Numero 3, Tempo 0,
        /// GOTOPAGE, SenderId 5, ActionName A, ProcessName P and no record set give &lt;Object
        /// PageName="$5"&gt;3,0,**PAGE*255255255*0*A*0*P**&lt;/Object&gt;.
        /// </summary>
        public override string ToString()
        {
            if (_talledor_record_set == null)
            {
                return "<Object" +
                            ( ActionType == ActionNameEnum.GOTOPAGE ? " PageName=\"$" + SenderId.ToString() + "\"" : "")+ 
                ">" + _numero.ToString() +
                ",0,**PAGE*" + _backcolor +
                "*" + _tempo.ToString() +
                "*" + ActionName +
                "*" + (ActionType == ActionNameEnum.GOTOPAGE ? "0" : SenderId.ToString()) +
                "*" + ProcessName +
                "**</Object>";
            }
            else
            {
                string res = "";
                // With a record set, the record set's own text and the page attributes lead the
                // element, and PageName is added only when no attribute of that name was stored.
                if (ActionType == ActionNameEnum.GOTOPAGE)
                {
                    res = "<Object " + _talledor_record_set.ToString() + RecordSetToString() + (HasAttribute("PageName") ? "" : " PageName=\"$" + SenderId.ToString() + "\"") + ">" + _numero.ToString() +
                    ",0,**PAGE*" + _backcolor +
                    "*" + _tempo.ToString() +
                    "*" + ActionName +
                    "*" + (ActionType == ActionNameEnum.GOTOPAGE ? "0" : SenderId.ToString()) +
                    "*" + ProcessName +
                    "**</Object>";
                }
                else
                {
                    res = "<Object " + _talledor_record_set.ToString() + RecordSetToString() + ">" + _numero.ToString() +
                    ",0,**PAGE*" + _backcolor +
                    "*" + _tempo.ToString() +
                    "*" + ActionName +
                    "*" + (ActionType == ActionNameEnum.GOTOPAGE ? "0" : SenderId.ToString()) +
                    "*" + ProcessName +
                    "**</Object>";
                }
                return res;
            }
        }
       
        public TalledorRecordSet RecordSet { get { return _talledor_record_set; } set { _talledor_record_set = value; } }

        /// <summary>
        /// Assigning through the indexer replaces an existing value of the same name instead of
        /// adding a duplicate.
        /// </summary>
        public void AddAttribute(string name, string value)
        {
            _attributes[name] = value;
        }
        
    }
}
