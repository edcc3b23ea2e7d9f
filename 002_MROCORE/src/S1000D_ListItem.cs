/*
 * Draws one list item: a bullet, numbered by level when requested and plain otherwise, followed by
 * its para and note children indented past the bullet. Other kinds of child are ignored. It
 * returns the top below the last child drawn.
 */
using System;
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_ListItem : S1000D_ELEMENT
    {
        private Boolean m_WithNumber = false;
        private Boolean m_IsSequential = false;
        public S1000D_ListItem(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability, int i_Level, Boolean i_WithNumber, Boolean i_isSequential=false)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
            p_Level = i_Level;
            m_WithNumber = i_WithNumber;
            m_IsSequential = i_isSequential;
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }
            int lBulletLeft = p_Left;
            if (m_WithNumber)
            {
                // Write returns the width the bullet occupies, and the content is shifted right by
                // that amount.
                p_Left += new S1000D_Bullet(p_Level, m_IsSequential).Write(p_Top, p_Left);
            }
            else
            {
                p_Left += new S1000D_Bullet(0,false).Write(p_Top, p_Left);
            }
            // The width is reduced by the same shift. With left 20 and a 15-wide bullet, content
            // starts at 35 and the width shrinks by 15.
            p_Width -= p_Left - lBulletLeft;

            foreach (XmlNode lNodeChild in p_SourceNode.ChildNodes)
            {
                switch (lNodeChild.Name)
                {
                    case "para":
                        // Paragraphs inside the item are one level deeper than the item itself.
                        p_Top = new S1000D_Para(lNodeChild, p_DMContext, p_Applicability, p_Level + 1, S1000D_StyleEnum.Default).Perform(p_Top, p_Left, p_Width);
                        break;
                    case "note":
                        p_Top = new S1000D_Note(lNodeChild, p_DMContext, p_Applicability).Perform(p_Top, p_Left, p_Width);
                        break;
                    default:
                        break;
                }
            }
            return p_Top;
        }
    }
}
