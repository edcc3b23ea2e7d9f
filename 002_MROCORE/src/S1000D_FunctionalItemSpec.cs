using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// a functional Item spec (the functional Items)
    /// </summary>
    public class S1000D_FunctionalItemSpec : S1000D_ELEMENT
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="i_Node">the XML node that represents the element</param>
        /// <param name="i_DMContext">the data module context for attributes and external reference</param>
        /// <param name="i_ParentApplicability">the parent applicability</param>
        public S1000D_FunctionalItemSpec(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {

        }

        /// <summary>
        /// Perform the discretionary affairs of this element (build itself in the "window")
        /// </summary>
        /// <param name="i_Top">the top coordinate in pixels</param>
        /// <param name="i_Left">the left coordinate in pixels</param>
        /// <param name="i_Width">the width in pixels</param>
        /// <returns>the top coordinate in pixels, indicating the bottom of this element</returns>
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // this does the init stuff - if the element is not valid return the same top, an exit
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            // Each functionalItem found anywhere below this node is laid out in document order,
            // including nested ones.
            foreach (XmlNode l_Node in p_SourceNode.SelectNodes("descendant::functionalItem"))
            {
                S1000D_FunctionalItem l_Element = new S1000D_FunctionalItem(l_Node, p_DMContext, p_Applicability,this);
                // Each item starts where the previous one ended, so p_Top carries the running
                // bottom edge and the items stack vertically.
                p_Top = l_Element.Perform(p_Top, i_Left, i_Width);
            }

            // This is the bottom of the last item, or the top set by InitDisplay when no
            // functionalItem exists.
            return p_Top;
        }
    }
}
