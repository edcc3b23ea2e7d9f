/*
 * Describes one CALS table column: its name, index, relative width weight, separator values and
 * cell style. A column is built either from a width and an index with a generated name, or from a
 * column-spec XML node. For an XML node, the enclosing TGROUP's ALIGN sets the style first, and
 * then each attribute of the node can override the defaults.
 */
using System;
using System.Xml;

// XML format documentation will be found here:
// http://www.oasis-open.org/specs/tm9901.htm

namespace MRO.CORE.AJCP
{
    public class CALS_ColSpec
    {
        #region Properties

        public int ColLeft = 0;         // In characters
        public int ColWidth = 0;        // In characters
        /// <summary>
        /// Right edge in characters, derived as ColLeft + ColWidth; for example, ColLeft 12 and
        /// ColWidth 8 give 20.
        /// </summary>
        public int ColRight
        {
            get
            {
                return (this.ColLeft + this.ColWidth);
            }
        }

        public int Index = -1;
        public string ColName = "";
        /// <summary>
        /// Relative width taken from COLWIDTH or from the integer width argument; it stays 1.0 when
        /// no usable number is found.
        /// </summary>
        public double Weight = 1.0;
        public string ColSep = "";
        public string RowSep = "";

        public StyleEnum Style = StyleEnum.Cell_Standard;

        #endregion // Properties

        #region Constructor

        public CALS_ColSpec(Int32 i_Width, Int32 i_Index)
        {
            Index = i_Index;
            // The index is zero-padded to three digits, so index 7 gives COL_007.
            ColName = "COL_" + Index.ToString("000");
            Weight = i_Width;
        }

        public CALS_ColSpec(XmlNode i_Node, Int32 i_Index)
        {
            // JUSTIFY is treated as centered, and any other or missing ALIGN value leaves Style at
            // Cell_Standard.
            String tmpAlign = AJCP_ELEMENT.GetAttributeValue(i_Node.SelectSingleNode("ancestor::TGROUP"), "ALIGN").ToUpperInvariant();
            switch (tmpAlign)
            {
                case "JUSTIFY":
                case "CENTER":
                case "CENTERED":
                    this.Style = StyleEnum.Cell_Std_Centered;
                    break;
                case "RIGHT":
                    this.Style = StyleEnum.Cell_Std_Right;
                    break;
            }

            Index = i_Index;
            foreach (XmlAttribute atNode in i_Node.Attributes)
            {
                switch (atNode.Name)
                {
                    case "COLNUM":
                        // COLNUM supplies a name only while none is set; a COLNAME attribute
                        // always replaces the name.
                        if (ColName == "")
                        {
                            ColName = "COLNUM_" + atNode.Value;
                        }
                        break;
                    case "COLNAME":
                        ColName = atNode.Value;
                        break;
                    case "COLWIDTH":
                        // Both dot and comma are first normalised to the configured decimal
                        // separator, so either style in the markup is accepted.
                        String tmp = atNode.Value.Replace(".", MRO_CONSTANTS.DECIMAL_SEPARATOR).Replace(",", MRO_CONSTANTS.DECIMAL_SEPARATOR);
                        // Trailing characters are dropped one at a time until the rest parses, so
                        // a value such as 12mm is retried as 12m and then as 12.
                        while (tmp != "")
                        {
                            if (Double.TryParse(tmp, out Weight)) { break; }
                            if (tmp.Length > 1)
                                tmp = tmp.Substring(0, tmp.Length - 1);
                            else
                            {
                                tmp = "";
                                // A failed TryParse writes 0 into Weight, so this branch restores
                                // 1.0 when no prefix of the value parses.
                                Weight = 1.0;
                            }
                        }
                        break;
                    case "ALIGN":
                        switch (atNode.Value.ToUpperInvariant()) // Column alignment test must always happen following Table & TGroup tests
                        {
                            case "JUSTIFY":
                            case "CENTER":
                            case "CENTERED":
                                this.Style = StyleEnum.Cell_Std_Centered;
                                break;
                            case "RIGHT":
                                this.Style = StyleEnum.Cell_Std_Right;
                                break;
                        }
                        break;
                    case "ROWSEP":
                        RowSep = atNode.Value;
                        break;
                    case "COLSEP":
                        ColSep = atNode.Value;
                        break;
                }

                if (ColName == "")
                {
                    ColName = "COL_" + Index.ToString("000");
                }
            }
        }

        #endregion // Constructor

    }
}
