/*
 * Cuts a laid-out RS_Text document into printable pages. Rows are copied and sorted, then grouped
 * into free texts and one table per table id, and the combined objects are sorted again. Each
 * object then dispatches itself into the shared page list, given the page areas and a running
 * position that the next object continues from.
 */
using System.Collections.Generic;

using TALLEDOR.WRTL;

namespace MRO.CORE
{
    /// <summary>
    /// Manage the creation of printable pages.
    /// </summary>
    public class PrintablePagesManager
    {
        /// <summary>
        /// hold the name of the active template
        /// </summary>
        public static string ActiveTemplate        = "";


        #region "Public Member"
        #region "split"
        /// <summary>
        /// split a RS_TEXT in printable pages
        /// </summary>
        public static List<PrintablePage> Split(RS_Text i_Document, TalledorArea i_PageArea, string i_InitialTemplate)
        {
            // One area serves as first, pair and impair area alike.
            return Split(i_Document, i_PageArea, i_PageArea, i_PageArea, i_InitialTemplate);
        }


        /// <summary>
        /// split a RS_TEXT in printable pages
        /// </summary>
        public static List<PrintablePage> Split(RS_Text i_Document, TalledorArea i_FirstPageArea, TalledorArea i_OtherPagesArea, string i_InitialTemplate)
        {
            // The first page has its own area; all later pages, pair or impair, share the second
            // one.
            return Split(i_Document, i_FirstPageArea, i_OtherPagesArea, i_OtherPagesArea, i_InitialTemplate);
        }


        /// <summary>
        /// split a RS_TEXT in printable pages
        /// </summary>
        public static List<PrintablePage> Split(RS_Text i_Document, TalledorArea i_FirstPageArea, TalledorArea i_PairPagesArea, TalledorArea i_ImpairPagesArea, string i_InitialTemplate)
        {
            // Static and shared, so a later split overwrites the template set by an earlier one.
            ActiveTemplate                                           = i_InitialTemplate;

            List<ROW_Text>                                           l_Texts         = new List<ROW_Text>();
            List<PrintableObject>                                    l_PrintableObjects;
            Dictionary<string, PrintableTable>                       l_PrintableTables;
            List<PrintablePage>                                      l_Pages;
            int                                                      l_ProcessPosition;

            //prepare
            foreach (ROW_Text l_Row in i_Document.Rows)
            {
                // The list sorted below holds new ROW_Text objects built from each row, so the
                // sort does not reorder i_Document.Rows itself.
                l_Texts.Add(new ROW_Text(l_Row));
            }

            l_Texts.Sort(new RowTextTopAscendantComparer());

            //identify the PritableObjects
            l_PrintableObjects                                       = new List<PrintableObject>();
            l_PrintableTables                                        = new Dictionary<string, PrintableTable>();

            foreach (ROW_Text l_Text in l_Texts)
            {
                // An empty TableId marks free text; any other value groups the row into the table
                // with that id, so rows sharing an id such as "T1" become cells of one
                // PrintableTable.
                if (l_Text.TableId == "")
                {
                    l_PrintableObjects.Add(new PrintableText(l_Text));
                }
                else
                {
                    if (!l_PrintableTables.ContainsKey(l_Text.TableId))
                    {
                        l_PrintableTables.Add(l_Text.TableId, new PrintableTable());
                    }

                    l_PrintableTables[l_Text.TableId].AddCell(l_Text);
                }
            }

            // Dictionary order is not relied on: tables are appended after the texts, and the sort
            // below sets the final order of texts and tables together.
            foreach (PrintableTable l_Table in l_PrintableTables.Values)
            {
                l_PrintableObjects.Add(l_Table);
            }

            l_PrintableObjects.Sort(new PrintableObjectComparer());


            //split Text in pages
            l_Pages                                                  = new List<PrintablePage>();
            // The position starts at zero and is passed by ref, so each Dispatch continues from
            // where the previous object left it; an empty document returns an empty page list.
            l_ProcessPosition                                        = 0;
            foreach (PrintableObject l_PrintableObject in l_PrintableObjects)
            {
                l_PrintableObject.Dispatch(l_Pages, i_FirstPageArea, i_PairPagesArea, i_ImpairPagesArea, ref l_ProcessPosition);
            }


            return l_Pages;
        }
        #endregion
        #endregion

    }
}
