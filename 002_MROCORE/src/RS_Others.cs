/*
 * Holds one ROW_Other per OTHER entry of the current source and writes them out under the name
 * "OTHERS_RESULTS". Init empties the list, picks the source by publication category, fills the
 * list and writes the XML. The copy constructor builds a new ROW_Other from each row of another
 * instance and writes only when asked to.
 */
using System.Collections.Generic;
using System.Linq;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    public class RS_Others : TalledorRecordset
    {
        /// <summary>
        /// Row order is the order in which Init or the copy constructor added the rows, and
        /// XMLWrite numbers rows by that order.
        /// </summary>
        private List<ROW_Other> m_Rows = new List<ROW_Other>();
        public List<ROW_Other> Rows => m_Rows;

        public override string Name => "OTHERS_RESULTS";

        public RS_Others()
        {

        }

        /// <summary>
        /// Rows are rebuilt through the ROW_Other copy constructor, so this list is separate from
        /// the source's list.
        /// </summary>
        public RS_Others(RS_Others i_Source, bool i_WriteXml)
        {
            foreach (ROW_Other l_OtherRow in i_Source.Rows)
            {
                m_Rows.Add(new ROW_Other(l_OtherRow));
            }

            if (i_WriteXml == true)
            {
                XMLWrite();
            }
        }

        public override void Clean()
        {
            m_Rows.Clear();
        }

        /// <summary>
        /// Clean runs first, so repeated Init calls replace the rows instead of adding to them.
        /// </summary>
        public override void Init()
        {
            Clean();

            DataBaseCategories category = MRO_CONTEXT.CurrentPublication.Category;
            switch (category)
            {
                case DataBaseCategories.ATA_V6:
                    {
                        // ATA_V6 reads the current manual, which must be set or the loop throws.
                        foreach (OTHER l_Other in MRO_CONTEXT.CurrentManual.Others.Values)
                        {
                            m_Rows.Add(new ROW_Other(l_Other));
                        }
                    }
                    break;
                case DataBaseCategories.S1000D:
                    {
                        // For S1000D only the first manual of the publication is used; First
                        // throws InvalidOperationException when MANUALS is empty.
                        MRO_MANUAL l_Manual = MRO_CONTEXT.CurrentPublication.MANUALS.Values.First();
                        foreach (OTHER l_Other in l_Manual.Others.Values)
                        {
                            m_Rows.Add(new ROW_Other(l_Other));
                        }
                    }
                    break;
                default:
                    {
                        // NONE and every other category read the current document's Others.
                        foreach (OTHER l_Other in MRO_CONTEXT.CurrentDocument.Others.Values)
                        {
                            m_Rows.Add(new ROW_Other(l_Other));
                        }
                    }
                    break;
            }

            XMLWrite();
        }

        public override void XMLWrite()
        {
            BeginWrite();

            for (int index = 0; index < m_Rows.Count; index++)
            {
                // Each row's id is its list position as text: "0", "1", "2" and so on.
                m_Rows[index].XMLWrite(p_RSWriter, index.ToString());
            }

            EndWrite();
        }
    }
}
