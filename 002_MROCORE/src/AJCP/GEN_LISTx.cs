using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
    /// <summary>
    /// balise LIST pour les éléments de type texte de première colonne
    /// permet de définir un niveau sur l'item
    /// </summary>
    public class GEN_LISTx : AJCP_ELEMENT
    {
        // Niveau de la liste, défini par son nom
        protected int p_ItemLevel;
        /// <summary>
        /// Level parsed from the element name, so LIST1 gives 1; it stays 0 when parsing fails and
        /// the element is then invalid.
        /// </summary>
        public int ItemLevel { get { return p_ItemLevel; } }

        // liste d'éléments contenus dans cet élément
        private List<AJCP_ELEMENT> m_ElementList = new List<AJCP_ELEMENT>();

        public GEN_LISTx(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
            // The base constructor may already have rejected the node; nothing below runs then, so
            // the list stays empty.
            if (!p_isValid) return;

            // extrait du nom du noeud le niveau de liste
            if (!int.TryParse(i_Node.Name.Replace("LIST", ""), out p_ItemLevel))
            {
                // A name whose remainder after removing "LIST" is not an integer, such as "LISTA",
                // cannot give a level and marks the element invalid.
                p_isValid = false;
                return;
            }

            // s'il s'agit d'une LIST1 on s'assure qu'elle n'est pas la descendante d'une autre LIST1, si oui, c'est une erreur
            if (p_ItemLevel == 1 && p_SourceNode.SelectSingleNode("ancestor::LIST1") != null)
            {
                // A LIST1 nested anywhere under another LIST1 is rejected, so level 1 always
                // begins a fresh top-level list.
                p_isValid = false;
                return;
            }

            // Reset listes numérotation
            AJCP_Bullet.ResetNumbersForLevel(p_ItemLevel);

            // Only a level-1 list sets the list context, taken from the parent's element name;
            // deeper levels keep the inherited context.
            if (p_ItemLevel == 1)
            {
                // nouvelle liste
                p_ListContext = i_ParentElement.ElementName;
            }

            // Effect display is turned off when the list has no direct EFFECT child.
            if (p_SourceNode.SelectSingleNode("EFFECT") == null)
            {
                p_DisplayEffectEnabled = false;
            }

            // crée un element pour chacun des noeuds fils pour le niveau de la liste, en les ajoutant à la liste
            foreach (XmlNode xNode in p_SourceNode.SelectNodes($"L{p_ItemLevel}ITEM"))
            {
                // Only children named for this same level are taken, e.g. L2ITEM under LIST2;
                // items of other levels are ignored.
                GEN_LxITEM element = new GEN_LxITEM(xNode, this);
                if (element.IsApplicable())
                {
                    // Bullets are created in document order after the numbering reset, so each
                    // applicable item takes the next number of this level; non-applicable items
                    // consume no number.
                    element.Bullet = new AJCP_Bullet(p_ItemLevel);
                    m_ElementList.Add(element);
                    // Only level-1 items whose key is already in the reference catalog get their
                    // text rewritten; other keys are never added here.
                    if (p_ItemLevel == 1 && MRO_CONTEXT.APJC_RefIntTargetCatalog.ContainsKey(element.Key))
                    {
                        // Under an INSTSECT grandparent the section bullet is prefixed to the item
                        // number in the reference text.
                        if ((i_ParentElement.ParentElement != null) && (i_ParentElement.ParentElement.ElementName == "INSTSECT"))
                        {
                            MRO_CONTEXT.APJC_RefIntTargetCatalog[element.Key] = "( Ref. " + ((INSTSECT)(i_ParentElement.ParentElement)).SectBullet + element.Bullet.CompleteNumber + " )";
                        }
                        else
                        {
                            MRO_CONTEXT.APJC_RefIntTargetCatalog[element.Key] = "( Ref. " + element.Bullet.CompleteNumber + " )";
                        }
                    }
                }

            }
            // ajoute le titre s'il y en a un
            XmlNode TitleNode = p_SourceNode.SelectSingleNode("TITLE");
            if (TitleNode != null)
            {
                // The title is inserted at index 0 after the items are built, so it is laid out
                // first without taking a bullet number.
                m_ElementList.Insert(0, new TITLE(TitleNode, this));
            }
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // When display init fails the element takes no height and the caller's top is returned
            // unchanged.
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            foreach (AJCP_ELEMENT elem in m_ElementList)
            {
                // Each child starts where the previous one ended, stacking the children
                // vertically.
                p_Top = elem.Perform(p_Top, p_Left, p_Width);
            }
            string attribValue = GetAttributeValue("CHG");
            if (attribValue == "N" || attribValue == "R")
            {
                // The revision mark covers the full height laid out, from the original top to the
                // final top, for changed codes N and R.
                AddRevMark(i_Top, p_Top - i_Top);
            }
            return p_Top;
        }
    }
}
