/*
 * Represents an action whose Name is resolved against the execution mode that TalledorContext
 * reads from Talledor.cfg.
 */
using System;

namespace TALLEDOR.WRTL
{
    public class TalledorAction
    {
        private String m_Name = "EXEC";
        public String Name
        {
            get
            {
                // Reading Name may load Talledor.cfg. With the default EXEC, OnLineSend gives SEND
                // and every other mode gives SCRIPT; a stored SEND also reads as SCRIPT in
                // OffLineScript.
                string retvalue = m_Name;

                if (retvalue == "EXEC")
                {
                    if (TalledorContext.ExecutionMode == ExecutionModes.OnLineSend)
                        retvalue = "SEND";
                    else
                        retvalue = "SCRIPT";
                }
                else if (TalledorContext.ExecutionMode == ExecutionModes.OffLineScript && retvalue == "SEND")
                {
                    retvalue = "SCRIPT";
                }

                return retvalue;
            }

            set
            {
                // Trimmed and uppercased, so " send " is stored as SEND.
                m_Name = value.Trim().ToUpperInvariant();
            }
        }

        public String Process = "PROCESS";
        public String SenderId = "0";
    }
}
