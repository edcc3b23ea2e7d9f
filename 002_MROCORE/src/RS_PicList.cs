/*
 * Collects picture rows in a dictionary keyed by insertion order and writes them to the base
 * recordset writer under the name "Pic_List". Each print_picture overload adds rows from its input
 * and then calls XMLWrite. XMLWrite writes every row and then empties the dictionary. When
 * PictureArray is set, XMLWrite first fills each row's picture from the array entry with the same
 * index.
 */
using System;
using System.Collections.Generic;
using TALLEDOR.WRTL;
using Mono.Data.Sqlite;
using System.IO;

namespace MRO.CORE
{
    public class RS_PicList : TalledorRecordset
    {
        /// <summary>
        /// Keys run 0, 1, 2… because each add uses the current Count as its key, and the dictionary
        /// is always emptied after a write.
        /// </summary>
        private Dictionary<int, ROW_PicList> m_Rows = new Dictionary<int, ROW_PicList>();

        public List<string> MobilePictureList = new List<string>();

        public string[] PictureArray;

        public override string Name
        {
            get { return "Pic_List"; }
        }

        public RS_PicList()
            : base()
        {
            // Output is redirected to the recordset name before the first, empty, write.
            RedirectOutputTo(Name);
            Clean();
            XMLWrite();
        }

        public override void Clean()
        {
            m_Rows.Clear();
        }

        public override void Init()
        {
            Clean();
            XMLWrite();
        }

        public void Update()
        {
            XMLWrite();
        }

        public override void XMLWrite()
        {
            BeginWrite();

            foreach (int i in m_Rows.Keys)
            {
                // Only rows whose key has a matching array entry are filled. For example, with 3
                // rows and 2 paths, row 2 keeps its default picture.
                if (PictureArray != null && i < PictureArray.Length)
                {
                    // Only the file name is kept, so any directory part of the path is dropped.
                    m_Rows[i].Picture = Path.GetFileName(PictureArray[i]);
                    m_Rows[i].Bg_PicList_Visible = true;
                    m_Rows[i].Miniature_Visible = true;
                }
                m_Rows[i].XMLWrite(p_RSWriter, i.ToString());
            }

            EndWrite();

            // Clearing here means the Clean calls after XMLWrite find an empty dictionary.
            m_Rows.Clear();
        }

        public void print_picture(Dictionary<string, string> i_FileList)
        {
            // PictureArray is reset so that paths left over from the mobile overload cannot
            // overwrite these rows' pictures.
            PictureArray = null;

            foreach (KeyValuePair<string, string> elem in i_FileList)
            {
                ROW_PicList newRow = new ROW_PicList();
                newRow.Picture = elem.Key;
                newRow.Bg_PicList_Visible = true;
                newRow.Miniature_Visible = true;
                newRow.Text = elem.Value;
                m_Rows.Add(m_Rows.Count, newRow);
            }
            XMLWrite();
            Clean();
        }

        public void print_picture(string i_FileName, string i_Title)
        {
            Clean();
            PictureArray = null;

            ROW_PicList newRow = new ROW_PicList();
            newRow.Picture = i_FileName;
            newRow.Bg_PicList_Visible = true;
            newRow.Miniature_Visible = true;
            newRow.Text = i_Title;
            m_Rows.Add(m_Rows.Count, newRow);

            XMLWrite();
            Clean();
        }

        public void print_picture(List<ROW_PicList> i_FileList)
        {
            PictureArray = null;
            foreach (ROW_PicList elem in i_FileList)
            {
                ROW_PicList newRow = new ROW_PicList(elem);
                m_Rows.Add(m_Rows.Count, newRow);
            }
            XMLWrite();
            Clean();
        }
        public void print_picture(String i_Picturepath, String i_PictureText, string i_PictureDetail, bool i_RevisionBar = false)
        {
            PictureArray = null;
            ROW_PicList newRow = new ROW_PicList();
            newRow.Picture = i_Picturepath;
            newRow.Bg_PicList_Visible = true;
            newRow.Miniature_Visible = true;
            newRow.Text = i_PictureText;
            newRow.Detail = i_PictureDetail;
            newRow.RevisionBar = i_RevisionBar;
            m_Rows.Add(m_Rows.Count, newRow);

            XMLWrite();
            Clean();
        }

        public void print_picture(int i_TransacID, string i_WorkingDir)
        {
            // One blank row is added per mobile path, and XMLWrite supplies each row's picture by
            // its index.
            PictureArray = MobilePictureList.ToArray();
            for (int k = 0; k < PictureArray.Length; k++)
            {
                m_Rows.Add(m_Rows.Count, new ROW_PicList());
            }
            XMLWrite();
        }

    }
}
