/*
 * Keeps a fixed pool of 101 inline-picture rows and serializes them through the recordset writer.
 * Rows are never added or removed after construction. AddPicture shows a picture by filling the
 * next free row and marking it visible, and Clean hides every row and rewinds the free index,
 * which is the only state these two share. The default constructor and Clean end with XMLWrite,
 * while AddPicture changes the row in memory only.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TALLEDOR.WRTL;

using MRO.CORE;
namespace PELTAFEN.CORE
{
    public class RS_InlinePictures : TalledorRecordset
    {
        public override string Name { get { return "INLINE_PICTURES"; } }
        public const int MAX_INLINE_PICTURES = 100;
        private List<ROW_InlinePicture> m_Rows = new List<ROW_InlinePicture>();
        public List<ROW_InlinePicture> Rows { get { return m_Rows; } }
        private int m_FirstFreeRowIndex;
        public int FirstFreeRowIndex { get { return m_FirstFreeRowIndex; } }

        public RS_InlinePictures() : base()
        {
            m_Rows.Clear();
            // The loop runs while Count <= 100, so it creates 101 rows, indices 0 to 100, each
            // built with its own index.
            while (m_Rows.Count <= MAX_INLINE_PICTURES)
            {
                m_Rows.Add(new ROW_InlinePicture(m_Rows.Count));
            }
            XMLWrite();
            m_FirstFreeRowIndex = 0;
        }

        /// <summary>
        /// Copies each source row through the row copy constructor, then the free index; XML is
        /// written only when i_WriteXml is true.
        /// </summary>
        public RS_InlinePictures(RS_InlinePictures i_Source, bool i_WriteXml) : base()
        {
            foreach(ROW_InlinePicture r in i_Source.Rows)
            {
                m_Rows.Add(new ROW_InlinePicture(r));
            }
            m_FirstFreeRowIndex = i_Source.FirstFreeRowIndex;

            if (i_WriteXml)
            {
                XMLWrite();
            }
        }

        /// <summary>
        /// Rows stay in the list; hiding them and setting the index to 0 makes AddPicture start
        /// reusing row 0.
        /// </summary>
        public override void Clean()
        {
            foreach(ROW_InlinePicture r in m_Rows)
            {
                r.Visible = false;
            }
            m_FirstFreeRowIndex = 0;
            XMLWrite();
        }

        public override void Init()
        {
            Clean();
        }

        public override void XMLWrite()
        {
            base.BeginWrite();
            foreach (var r in m_Rows)
            {
                r.XMLWrite(p_RSWriter);
            }
            EndWrite();
        }

        public ROW_InlinePicture AddPicture(int i_Top, int i_Left, int i_Width, int i_Height, string i_FileName, int i_ZorderOffset = 0)
        {
            // The index stops at 99, so once it reaches 99 every later call returns row 99 again
            // and overwrites that picture.
            ROW_InlinePicture r = m_Rows[m_FirstFreeRowIndex];
            if (m_FirstFreeRowIndex < 99)
                m_FirstFreeRowIndex++;

            int l_Width = i_Width;
            int l_Height = i_Height;
            // A zero size is taken from the bitmap: with both zero the bitmap size is used, with
            // one zero the other keeps the bitmap's aspect ratio by integer division, e.g. width
            // 200 on a 400x300 bitmap gives height 200*300/400 = 150.
            if (l_Width == 0 || l_Height == 0)
            {
                TalledorPicture l_Picture = new TalledorPicture();
                l_Picture.FilePath = i_FileName;
                int l_PictureWidth = l_Picture.BitmapWidth.ToInt();
                int l_PictureHeight = l_Picture.BitmapHeight.ToInt();
                if (l_Width == 0 && l_Height == 0)
                {
                    l_Width = l_PictureWidth;
                    l_Height = l_PictureHeight;
                }
                else
                {
                    if (l_Width != 0)
                        l_Height = (l_Width * l_PictureHeight) / l_PictureWidth;
                    else
                        l_Width = (l_Height * l_PictureWidth) / l_PictureHeight;
                }
            }
            
			r.Visible = true;
            r.Top = i_Top;
            r.Left = i_Left;
            r.Width = l_Width;
            r.Height = l_Height;
            // Only the file name is stored; the directory part of i_FileName is dropped.
            r.FileName = Path.GetFileName(i_FileName);
            // The z-order is always 35 plus the caller's offset, e.g. offset 2 gives 37.
            r.Zorder = 35 + i_ZorderOffset;

            return r;
        }

    }
}
