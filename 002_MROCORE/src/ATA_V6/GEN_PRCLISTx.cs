/*
 * Builds a procedure list from an XML node and draws it. The constructor takes the level from the
 * element name, calls the bullet reset for that level, and keeps only valid PRCITEM children;
 * Perform draws them in order, passing the vertical position along.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.ATA_V6
{
    public class GEN_PRCLISTx : ATA_ELEMENT
    {
        private List<ATA_ELEMENT> m_ElementList = new List<ATA_ELEMENT>();

        protected int p_ItemLevel;
        public int ItemLevel
        {
            get { return p_ItemLevel; }
        }

        public GEN_PRCITEMx LastElement
        {
            get
            {
                // Returns null when empty; the cast holds because only GEN_PRCITEMx items are ever
                // added.
                if (m_ElementList.Count == 0) return null;
                return (GEN_PRCITEMx)m_ElementList[m_ElementList.Count - 1];
            }
        }

        public GEN_PRCLISTx(XmlNode i_Node, ATA_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
        {
            if (!p_isValid) return;

            // For example, "PRCLIST2" gives level 2; a non-numeric suffix marks the list invalid.
            if (!int.TryParse(i_Node.Name.Replace("PRCLIST", ""), out p_ItemLevel))
            {
                p_isValid = false;
                return;
            }

            // Called before the child items below are built.
            ATA_Bullet.ResetNumbersForLevel(p_ItemLevel);

            //Go through the child nodes and add list items and nested lists.
            foreach (XmlNode subChild in p_SourceNode.ChildNodes)
            {

                if (subChild.Name.StartsWith("PRCITEM"))
                {
                    GEN_PRCITEMx newItem = new GEN_PRCITEMx(subChild, this);
                    if (newItem.isValid) m_ElementList.Add(newItem);
                }
            }
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            foreach (ATA_ELEMENT e in m_ElementList)
            {
                // Each item starts where the previous one ended.
                p_Top = e.Perform(p_Top, p_Left, p_Width);
            }

            return p_Top;
        }
    }
}
