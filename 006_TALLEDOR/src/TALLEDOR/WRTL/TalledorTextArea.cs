/*
 * Describes a text area by caption, reference point and size, with an attached action that
 * defaults to a new TalledorAction. Left, Top, Width and Height read through to RefPoint and
 * RectSize.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;

namespace TALLEDOR.WRTL
{
    public class TalledorTextArea
    {
        private string m_Caption = "";

        private Point m_RefPoint;
        private Size m_RectSize;

        public String Caption
        {
            get
            {
                return m_Caption;
            }
            set
            {
                m_Caption = value;
            }
        }

        public Point RefPoint
        {
            get
            {
                return m_RefPoint;
            }
            set
            {
                m_RefPoint = value;
            }
        }


        public Size RectSize
        {
            get
            {
                return m_RectSize;
            }
            set
            {
                m_RectSize = value;
            }
        }

        private TalledorAction m_Action = new TalledorAction();
        public TalledorAction Action
        {
            get
            {
                return m_Action;
            }
            set
            {
                m_Action = value;
            }
        }

        /// <summary>
        /// Each newline becomes the two characters backslash and n, because .NET replacement text
        /// treats a backslash literally, and carriage returns are dropped: a CR LF between A and B
        /// gives A, backslash, n, B. The Caption setter skips this conversion, and a null text
        /// throws.
        /// </summary>
        public TalledorTextArea(String text, Point i_Point, Size i_Size)
        {
            // il faut remplacer les caractères spéciaux
            m_Caption = Regex.Replace(Regex.Replace(text, @"\n", @"\n"), @"\r", "");

            m_RefPoint = i_Point;
            m_RectSize = i_Size;
        }

        #region wrapper Point et size
        /// <summary>
        /// Point and Size are structs, so RefPoint and RectSize return copies; to move or resize
        /// the area, assign a whole new value.
        /// </summary>
        public int Left
        {
            get
            {
                return m_RefPoint.X;
            }
        }

        public int Top
        {
            get
            {
                return m_RefPoint.Y;
            }
        }

        public int Width
        {
            get
            {
                return m_RectSize.Width;
            }
        }

        public int Height
        {
            get
            {
                return m_RectSize.Height;
            }
        }
        #endregion

    }
}
