using System;
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.ATA_V6
{
    /// <summary>
    /// Represents a list tag at a numbered level (LIST1, LIST2, ...).
    /// </summary>
    public class GEN_LISTx : ATA_ELEMENT
    {
        /// <summary>
        /// Holds both ITEM and STEP children in document order; only these two kinds are kept,
        /// anything else is ignored.
        /// </summary>
        private List<ATA_ELEMENT> m_ElementList = new List<ATA_ELEMENT>();

        protected int p_ItemLevel;
        /// <summary>
        /// Get the list nesting level.
        /// </summary>
        public int ItemLevel
        {
            get { return p_ItemLevel; }
        }

        /// <summary>
        /// Create a new instance of a list element.
        /// </summary>
        /// <param name="i_Node">The xml data node that corresponds to this list.</param>
        /// <param name="i_ParentElement">This list's parent element class instance.</param>
        public GEN_LISTx(XmlNode i_Node, ATA_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
            // The base constructor may already have marked this node invalid; nothing is parsed
            // then.
            if (!p_isValid) return;

            //Get the item level from the element name
            if (!int.TryParse(i_Node.Name.Replace("LIST", ""), out p_ItemLevel))
            {
                // A tag whose suffix is not a number, such as a bare "LIST", leaves the list
                // invalid and empty, so Perform draws nothing.
                p_isValid = false;
                return;
            }

            //If this is the first level of the hierarchy, then the there are some inherited characteristics that need to be applied to lower items
            if (p_ItemLevel == 1)
            {
                // Only the top level copies context from its parent; deeper lists skip this step,
                // so their items depend on it being set at level one.
                p_ListContext = i_ParentElement.ElementName;
                p_NumberingContext = i_ParentElement.NumberingContext;
            }

            //Go through the child nodes and add list items and nested lists.
            foreach (XmlNode subChild in p_SourceNode.ChildNodes)
            {
                // Matching on the suffix lets tags of any level prefix, such as L1ITEM or L2STEP,
                // map to the same item classes.
                if (subChild.Name.EndsWith("ITEM"))
                    m_ElementList.Add(new GEN_LxITEM(subChild, this));
                else if (subChild.Name.EndsWith("STEP"))
                    m_ElementList.Add(new GEN_LxSTEP(subChild, this));
            }

        }

        /// <summary>
        ///This function renders this item and any child items.
        /// </summary>
        /// <param name="i_Top">The vertical page location to start rendering this item.</param>
        /// <param name="i_Left">The horizontal page location to start rendering this item.</param>
        /// <param name="i_Width">The maximum width to render this item.</param>
        /// <returns>Returns the next vertical page location to render content.</returns>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            //Prepare this item for drawing and exit if it cannot be drawn.
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            //Render each item in the list.
            foreach (ATA_ELEMENT item in m_ElementList)
            {
                // Each item starts where the previous one ended, so items stack vertically and the
                // final position is what the caller continues from.
                p_Top = item.Perform(p_Top, p_Left, p_Width);
            }

            return p_Top;
        }
    }
}
