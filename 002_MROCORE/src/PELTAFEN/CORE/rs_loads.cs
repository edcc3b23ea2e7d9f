/*
 * Stores one semicolon-separated string per text pad id and writes each as a row carrying a
 * transition attribute. Clean seeds a fixed set of 17 ids with "0;0;0", and the setters validate
 * new strings and fall back to a reset value when the format does not match. The same slot can
 * hold either a three-part position or a two-part zoom pair, so the getters parse what they find
 * and return defaults. Setters and resets write XML immediately, while GetFromDCF changes memory
 * only.
 */
using System;
using System.Collections.Generic;
using TALLEDOR.WRTL;

using MRO.CORE;
namespace PELTAFEN.CORE
{
    public class RS_Loads : TalledorRecordset
    {
        public override string Name { get { return "LOADS"; } }

        /// <summary>
        /// Keys are text pad ids cast from TextPadIndexEnum; reading an id missing here throws
        /// KeyNotFoundException, whereas the indexer assignments in the setters add it.
        /// </summary>
        private Dictionary<int, string> m_Rows = new Dictionary<int, string>();
        public Dictionary<int, string> Rows { get { return m_Rows; } }

        public RS_Loads() : base()
        {
            Init();
        }

        /// <summary>
        /// Copies every key and value as is; XML is written only when i_WriteXml is true.
        /// </summary>
        public RS_Loads(RS_Loads i_Source, bool i_WriteXml) : base()
        {
            foreach(int r in i_Source.Rows.Keys)
            {
                m_Rows.Add(r, i_Source.Rows[r]);
            }

            if (i_WriteXml)
            {
                XMLWrite();
            }
        }

        public override void Clean()
        {
            m_Rows.Clear();
            m_Rows.Add(1, "0;0;0");
            m_Rows.Add(2, "0;0;0");
            m_Rows.Add(3, "0;0;0");
            m_Rows.Add(5, "0;0;0");
            m_Rows.Add(4, "0;0;0");
            m_Rows.Add(15, "0;0;0");
            m_Rows.Add(6, "0;0;0");
            m_Rows.Add(7, "0;0;0");
            m_Rows.Add(8, "0;0;0");
            m_Rows.Add(9, "0;0;0");
            m_Rows.Add(10, "0;0;0");
            m_Rows.Add(11, "0;0;0");
            m_Rows.Add(12, "0;0;0");
            m_Rows.Add(13, "0;0;0");
            m_Rows.Add(40, "0;0;0");
            m_Rows.Add(41, "0;0;0");
            m_Rows.Add(42, "0;0;0");
            XMLWrite();
        }

        public override void Init()
        {
            Clean();
        }

        /// <summary>
        /// Only ids already present and fields with non-empty values are copied, so unknown ids and
        /// blank fields leave the existing values in place; no XML is written here.
        /// </summary>
        public void GetFromDCF(TalledorDCF i_DCF)
        {
            foreach(string r in i_DCF.FieldsList.Keys)
            {
                if (i_DCF.Fields(r) != "")
                {
                    int l_Id = r.ToInt();
                    if (m_Rows.ContainsKey(l_Id))
                    {
                        m_Rows[l_Id] = i_DCF.Fields(r);
                    }
                }
            }
        }

        public void ResetPosition(TextPadIndexEnum i_TextPad)
        {
            m_Rows[(int)i_TextPad] = "0;0;0";
            XMLWrite();
        }

        public void ResetZoomFactor(TextPadIndexEnum i_TextPad)
        {
            m_Rows[(int)i_TextPad] = "1.0;2.0";
            XMLWrite();
        }

        public string GetPosition(TextPadIndexEnum i_TextPad)
        {
            return m_Rows[(int)i_TextPad];
        }

        /// <summary>
        /// Input needs exactly three parts with integer first and second parts; the third is not
        /// checked, so "10;-5;x" is stored while "10;5" resets the pad to "0;0;0".
        /// </summary>
        public void SetPosition(TextPadIndexEnum i_TextPad, string i_PositionString)
        {
            int l_Temp=0;
            string[] l_Array = i_PositionString.Split(';');
            if (l_Array.Length != 3 || !int.TryParse(l_Array[0], out l_Temp) || !int.TryParse(l_Array[1], out l_Temp))
            {
                ResetPosition(i_TextPad);
                return;
            }
            m_Rows[(int)i_TextPad] = i_PositionString;
            XMLWrite();
        }

        public void SetZoomFactor(TextPadIndexEnum i_TextPad, string i_PositionString)
        {
            float tempZoomMin = 0f;
            float tempZoomMax = 0f;
            string[] l_Array = i_PositionString.Split(';');
            // Input is reset to "1.0;2.0" unless it has two floats and the second is not less
            // than the first.
            if (l_Array.Length != 2 || !float.TryParse(l_Array[0], out tempZoomMin) || !float.TryParse(l_Array[1], out tempZoomMax) || tempZoomMax < tempZoomMin)
            {
                ResetZoomFactor(i_TextPad);
                return;
            }
            m_Rows[(int)i_TextPad] = i_PositionString;
            XMLWrite();
        }

        /// <summary>
        /// Replaces the whole value, so any first or third part, or a zoom pair in that slot, is
        /// lost, e.g. delta 12 gives "0;12;0".
        /// </summary>
        public void SetVerticalPosition(TextPadIndexEnum i_TextPad, int i_Delta)
        {
            m_Rows[(int)i_TextPad] = "0;" + i_Delta.ToString() + ";0";
            XMLWrite();
        }

        /// <summary>
        /// Returns 0 when the stored value is not three parts, as with a zoom pair "1.0;2.0", or
        /// when the middle part is not an integer.
        /// </summary>
        public int GetVerticalPosition(TextPadIndexEnum i_TextPad)
        {
            int l_Temp = 0;
            string[] l_Array = GetPosition(i_TextPad).Split(';');
            if (l_Array.Length != 3 || !int.TryParse(l_Array[1], out l_Temp))
            {
                return (0);
            }
            return l_Temp;
        }

        /// <summary>
        /// Compares with the exact default text, so "0;0;1" or any zoom pair counts as defined.
        /// </summary>
        public bool isVerticalPositionDefined(TextPadIndexEnum i_TextPad)
        {
            return GetPosition(i_TextPad) != "0;0;0";
        }

        public override void XMLWrite()
        {
            base.BeginWrite();
            // The id and index attributes both carry the dictionary key, and transition carries
            // the stored string unchanged.
            foreach (int r in m_Rows.Keys)
            {
                p_RSWriter.WriteStartElement("row");
                p_RSWriter.WriteAttributeString("id", r.ToString());
                p_RSWriter.WriteAttributeString("index", r.ToString());
                p_RSWriter.WriteAttributeString("transition", m_Rows[r]);
                p_RSWriter.WriteEndElement();
            }
            base.EndWrite();
        }

    }
}
