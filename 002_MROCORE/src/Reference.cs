/*
 * Holds one link target read from an XML node, and gives each instance a sequence number from a
 * shared counter.
 */
using System;
using System.Xml;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    public class Reference
    {
        /// <summary>
        /// Counts the instances created since the last Reset, which is also the number of the
        /// newest one.
        /// </summary>
        private static int m_RefCount = 0;
        private int m_Nbr;

        public static int RefCount
        {
            get
            {
                return Reference.m_RefCount;
            }
        }
        public int Nbr
        {
            get
            {
                return (this.m_Nbr);
            }
        }


        public string Type = "";
        public string Key = "";
        public string ParentKey = "";
        public string RefType = "";
        public string Manual = "";
        /// <summary>
        /// Retourner le nom de l'icone qui contient la classe du lien.
        /// </summary>
        /// <returns>Nom de l'Icone</returns>

        public string IconName()
        {
            return "ref.apc";
        }

        public Reference()
        {
            m_RefCount++;
            // Numbers start at 1 after Reset: the first new Reference gets 1, the next gets 2.
            m_Nbr = m_RefCount;
        }

        public static void Reset()
        {
            m_RefCount = 0;
        }

        public void Load(XmlNode i_Node)
        {
            if (i_Node.Attributes["type"] != null)
            {
                // Type is stored lowercased, so PDF is kept as pdf.
                this.Type = i_Node.Attributes["type"].Value.ToLower();
            }
            // A [cdata] type takes its key from the node's inner text instead of from the key
            // attribute.
            if (Type == "[cdata]")
            {
                this.Key = i_Node.InnerText;
            }
            else
                if (i_Node.Attributes["key"] != null)
            {
                this.Key = i_Node.Attributes["key"].Value;
            }
            if (i_Node.Attributes["parentkey"] != null)
            {
                this.ParentKey = i_Node.Attributes["parentkey"].Value;
            }
            if (i_Node.Attributes["manual"] != null)
            {
                this.Manual = i_Node.Attributes["manual"].Value;
            }
            if (i_Node.Attributes["reftype"] != null)
            {
                this.RefType = i_Node.Attributes["reftype"].Value;
            }
        }
    }
}
