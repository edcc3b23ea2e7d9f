/*
 * Replaces a footnote reference with the footnote's bullet text. When the bullet is non-empty and
 * the data module has an anchor for the id, it records an internal link and shows the link's
 * caption.
 */
using System;
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_FootNoteRef : S1000D_TEXT_ELEMENT
    {
        public S1000D_FootNoteRef(XmlNode i_Node, S1000D_DM i_DMContext)
        {
            if (i_Node == null) return;

            if (i_Node.Attributes["internalRefId"] != null)
            {
                string lFootNoteId = i_Node.Attributes["internalRefId"].Value;
                p_Text = CALS_FootNotesManager.GetBullet(lFootNoteId);

                if ((p_Text != "") && (i_DMContext.AnchorTable.ContainsKey(lFootNoteId)))
                {
                    // The link's number is the table count before adding, which is its index once
                    // added.
                    S1000D_LINK lLink = new S1000D_LINK(i_DMContext.LinkTable.Count, p_Text, S1000D_LinkTypes.IntRef, lFootNoteId);
                    i_DMContext.LinkTable.Add(lLink);
                    p_Text = lLink.Caption;
                }
            }
        }
    }
}
