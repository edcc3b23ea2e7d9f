/*
 * Holds one row per publication in MRO_CONTEXT, plus an optional trailing document-portal row, and
 * writes each row through the recordset writer. Init builds and sorts the list and then sets
 * isReady. SelectedBase marks one row with a border and rewrites.
 */
using System;
using System.Collections.Generic;
using TALLEDOR.WRTL;
using System.IO;

namespace MRO.CORE 
{
    public class RS_DatabasesParams : TalledorRecordset
    {
        public override string Name
        {
            get
            {
                return "DATA_BASES_PARAMS";
            }
        }
        List<ROW_DataBasesParam> m_Rows = new List<ROW_DataBasesParam>();
        public List<ROW_DataBasesParam> Rows
        {
            get { return m_Rows; }
        }
        bool m_isReady = false;
        public bool isReady
        {
            get { return m_isReady; }
        }

        public RS_DatabasesParams()
        {
            Clean();
        }

        /// <summary>
        /// Copies each row into a new instance. isReady is not copied and stays false.
        /// </summary>
        public RS_DatabasesParams(RS_DatabasesParams i_Source, bool i_WriteXml)
        {
            foreach (ROW_DataBasesParam row in i_Source.Rows)
            {
                this.m_Rows.Add(new ROW_DataBasesParam(row));
            }
            if (i_WriteXml)
            {
                XMLWrite();
            }
        }

        public override void Clean()
        {
            m_Rows.Clear();
            XMLWrite();
		}

		public override void Init()
		{
			m_Rows.Clear();
            foreach (int id in MRO_CONTEXT.Publications.Keys)
            {
                m_Rows.Add(new ROW_DataBasesParam(m_Rows.Count, MRO_CONTEXT.Publications[id]));
            }
            m_Rows.Sort(new ROW_PublicationComparer());
            // This row is appended after sorting, so it always comes last. It is added only when
            // the device is not locked and the portal root is a non-empty existing directory with
            // at least one file at any depth.
            if ((Recordsets.RecordSetError.ErrorCode != GeneralErrorEnum.DeviceLocked) &&
                (MRO_CONTEXT.DocPortalRoot != "") &&
                Directory.Exists(MRO_CONTEXT.DocPortalRoot) &&
                (Directory.GetFiles(MRO_CONTEXT.DocPortalRoot, "*.*", SearchOption.AllDirectories).Length > 0))
            {
                m_Rows.Add(new ROW_DataBasesParam(m_Rows.Count, null));
            }

            XMLWrite();
            m_isReady = true;
		}

		public void SelectedBase(int i_index)
		{
			// An index past the end leaves every border unchanged. A negative index matches no
			// row, so every row is set to the unselected border. In both cases the master page
			// effect is still enabled and the list is rewritten.
			if (i_index < m_Rows.Count)
            {
                for (int i = 0; i < m_Rows.Count; i++)
                {
                    if (i_index == i)
                    {
                        m_Rows[i_index].BorderVisible = true;
                        m_Rows[i_index].BorderColor = "192100000";
                    }
                    else
                    {
                        m_Rows[i].BorderVisible = false;
                        m_Rows[i].BorderColor = "045045045";
                    }
                }
			}
			
			Recordsets.RecordsetMasterPage.EffectEnabled = true;
			XMLWrite();
		}

		public override void XMLWrite()
		{
			base.BeginWrite();

            foreach (ROW_DataBasesParam row in m_Rows)
            {
                row.XMLWrite(p_RSWriter);
            }

			base.EndWrite();
		}


    }
}
