/*
 * Represents a footnote. On construction it binds itself to the data module's anchor entry with
 * the same id. When displayed, it draws its para children one beneath another and prefixes the
 * first with its footnote bullet.
 */
using System;
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_FootNote : S1000D_ELEMENT
    {
        public S1000D_FootNote(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
            
            // Only an anchor entry that already exists is updated; no new entry is created here.
            if (p_Id!="" && p_DMContext.AnchorTable.ContainsKey(p_Id))
            {
                p_DMContext.AnchorTable[p_Id].AnchoredElement = this;
            }

        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
            {
                return i_Top;
            }
            String lAnchor = "";
            if (p_Id != "")
            {
                lAnchor = CALS_FootNotesManager.GetBullet(p_Id); 
            }
            
            Boolean lIsFirst = true;
            foreach (XmlNode parnode in p_SourceNode.SelectNodes("para"))
            {
                S1000D_Para lPara = new S1000D_Para(parnode, p_DMContext, p_Applicability, 1, S1000D_StyleEnum.Default);
                if (lIsFirst)
                {
                    // Only the first paragraph gets the prefix, so a bullet B yields "B: ".
                    // Without an id the prefix is just ": ".
                    lPara.TextBefore = lAnchor + ": ";
                }
                // Each paragraph starts at the top returned by the previous one, which stacks them
                // vertically.
                p_Top = lPara.Perform(p_Top, p_Left, p_Width);
                lIsFirst = false;
            }
            return p_Top;
        }
    }
}
