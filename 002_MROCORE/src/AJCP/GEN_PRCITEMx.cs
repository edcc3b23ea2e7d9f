using System.Xml;

namespace MRO.CORE.AJCP
{
    /// <summary>
    /// GEN_PRCITEMx déf. les cellules "procedure" avec 2ème colonne (description)
    /// </summary>
    public class GEN_PRCITEMx : AJCP_ELEMENT
    {
        // Niveau de l'item, défini par son nom
        protected int p_ItemLevel;

        // No bullets
        bool p_Fixed;


        public int ItemLevel { get { return p_ItemLevel; } }

        public GEN_PRCITEMx(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
            // Same guard as the list: an invalid base node skips level parsing.
            if (!p_isValid) return;
            // extrait du nom du noeud le niveau d'item
            if (!int.TryParse(i_Node.Name.Replace("PRCITEM", ""), out p_ItemLevel))
            {
                // The level comes from the name after "PRCITEM", e.g. PRCITEM2 gives 2; a
                // non-numeric remainder invalidates the element.
                p_isValid = false;
                return;
            }
        }
        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            p_Top += StylesManager.SpaceBefore;

            PRCITEM title = null;
            if (p_SourceNode.SelectSingleNode("PRCITEM") != null)
            {
                title = new PRCITEM(p_SourceNode.SelectSingleNode("PRCITEM"), this);
                // When the previous sibling is a same-level item with identical first-child
                // text but a different effect, the bullet is fixed so the variant does not advance
                // numbering.
                if (p_SourceNode.PreviousSibling != null)
                {
                    XmlNode prevNode = p_SourceNode.PreviousSibling.Name == $"PRCITEM{p_ItemLevel}" ? p_SourceNode.PreviousSibling : null;
                    PRCITEM prevTitle = null;
                    if (prevNode != null)
                    {
                        // The previous title takes its effect from its own item, not from this one.
                        prevTitle = new PRCITEM(prevNode.SelectSingleNode("PRCITEM"), new GEN_PRCITEMx(prevNode, ParentElement));
                        if (prevTitle.GetInnerTextFirstChild() == title.GetInnerTextFirstChild() && prevTitle.ElementEffect != title.ElementEffect)
                        {
                            p_Fixed = true;
                        }
                    }
                }
            }
            // Bullet cell sits at the current left; content is then shifted right and narrowed by
            // the bullet width.
            ROW_Text row = AddRow(StyleEnum.Default, new AJCP_Bullet(p_ItemLevel, p_Fixed).Bullet, p_Top, p_Left, AJCP_Bullet.BULLET_WIDTH);
            p_Left += AJCP_Bullet.BULLET_WIDTH;
            p_Width -= AJCP_Bullet.BULLET_WIDTH;

            if (title != null)
            {
                p_Top = title.Perform(p_Top, p_Left, p_Width);
            }

            // Ajout des PRCLISTx et GRAPHICS
            foreach (XmlNode node in p_SourceNode.ChildNodes)
            {
                if (node.Name.StartsWith("PRCLIST"))
                {
                    GEN_PRCLISTx list = new GEN_PRCLISTx(node, this);
                    p_Top = list.Perform(p_Top, p_Left, p_Width);
                }
                else if (node.Name == "GRAPHIC")
                {
                    GRAPHIC list = new GRAPHIC(node, this);
                    p_Top = list.Perform(p_Top, p_Left, p_Width);
                }
            }

            // With no child nodes, only the bullet row was laid out, so the top moves to its
            // bottom.
            if (p_SourceNode.ChildNodes.Count == 0 && row != null)
            {
                p_Top = row.Bottom;
            }
            // Spacing after the item is added to the returned top, not to p_Top.
            return p_Top + StylesManager.SpaceAfter;
        }

        public override int PDFPerform(int i_Top, int i_Left, int i_Width)
        {
            if (!PDFInitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            return base.PDFPerform(i_Top, i_Left, i_Width);
        }
    }
}
