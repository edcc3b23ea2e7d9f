using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
    /// <summary>
    /// balise PRCLISTx pour les éléments de type procédure 2 colonnes,  en 1ère ligne
    /// </summary>
    public class GEN_PRCLISTx : AJCP_ELEMENT
    {
        // Niveau de la liste, défini par son nom
        protected int p_ItemLevel;


        // retourne le niveau de liste
        public int ItemLevel { get { return p_ItemLevel; } }



        // liste d'éléments contenus dans cet élément
        private List<AJCP_ELEMENT> m_ElementList = new List<AJCP_ELEMENT>();

        /// <summary>
        /// Builds a procedure list whose level is read from the name after "PRCLIST".
        /// </summary>
        public GEN_PRCLISTx(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
            : base(i_Node, i_ParentElement)
        {
            if (!p_isValid) return;

            // extrait du nom du noeud le niveau de liste
            if (!int.TryParse(i_Node.Name.Replace("PRCLIST", ""), out p_ItemLevel))
            {
                // A name like PRCLISTX that does not parse to an integer makes the list invalid.
                p_isValid = false;
                return;
            }

            // Reset listes numérotation
            AJCP_Bullet.ResetNumbersForLevel(p_ItemLevel);

            // crée un element pour chacun des noeuds fils pour le niveau de la liste, en les ajoutant à la liste
            foreach (XmlNode xNode in p_SourceNode.ChildNodes)
            {
                // Every child whose name starts with "PRCITEM" is kept, whatever its level suffix;
                // other children such as text are skipped.
                if (xNode.Name.StartsWith("PRCITEM"))
                {
                    GEN_PRCITEMx element = new GEN_PRCITEMx(xNode, this);
                    m_ElementList.Add(element);
                }
            }
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // Items are laid out one after another, each starting at the previous item's returned
            // top.
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            foreach (AJCP_ELEMENT elem in m_ElementList)
            {
                p_Top = elem.Perform(p_Top, p_Left, p_Width);
            }

            return p_Top;
        }

        public override int PDFPerform(int i_Top, int i_Left, int i_Width)
        {
            if (!PDFInitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            return base.PDFPerform(i_Top, i_Left, i_Width);
        }
    }
}
