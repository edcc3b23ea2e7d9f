/*
 * Turns one spare-part entry into a row of a shared table instead of drawing it directly. The
 * caller assigns OutTable before Perform. Perform then reads the part number, description,
 * quantity, remark and GRN number children and appends their text as one row in that order.
 * Because the row only goes into the table, Perform returns the top without adding any height.
 */
using System.Xml;
using System.Collections.Generic;

namespace MRO.CORE.AJCP
{
    public class SPARE : AJCP_ELEMENT
    {
        #region ELEMENT CHARACTERIZATION

        public override string ProcessedBy
        {
            get { return "DD"; }
        }

        public override DevStatusEnum DevStatus
        {
            get { return DevStatusEnum.Done; }
        }
        public override ItemXmlModeEnum DtdXmlMode
        {
            get { return ItemXmlModeEnum.Container; }
        }

        public override List<string> AncestorLayouts
        {
            get
            {
                List<string> strOutList = new List<string>();
                strOutList.Add("AJCPPUB");
                return strOutList;
            }
        }

        public override List<string> ParentElements
        {
            get
            {
                List<string> strOutList = new List<string>();
                strOutList.Add("SPARES");
                return strOutList;
            }
        }
        public override List<string> ChildsLists
        {
            get
            {
                List<string> strOutList = new List<string>();
                strOutList.Add("PARTNO");
                strOutList.Add("PARTDESC");
                strOutList.Add("PARTQTY");
                strOutList.Add("GRNNO");
                strOutList.Add("REMARK");
                return strOutList;
            }
        }

        public override List<string> AttributesList
        {
            get 
            {
                List<string> strOutList = new List<string>();
                strOutList.Add("");
                return strOutList;
            }
        }

        #endregion ELEMENT CHARACTERIZATION

        // CONSTRUCTOR
        public SPARE(XmlNode i_Node, AJCP_ELEMENT i_ParentElement) : base(i_Node, i_ParentElement)
        {
        }

        /// <summary>
        /// Table the part row is appended to. It is set from outside, and while it is null Perform
        /// produces nothing.
        /// </summary>
        public SimpleTable OutTable;

        #region ELEMENT IN PRINTPAGE

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            // Implementation volontaire de SPARE en mode RECORDSET ROW à cause des breaks pages

            if (OutTable == null || !InitDisplay(i_Top, i_Left, i_Width))
            {
                // OutTable is tested before InitDisplay, so with no table the display setup never
                // runs and i_Top is returned.
                return i_Top;
            }

            SimpleTable outTable = this.OutTable;

            StyleEnum styleEnum = StyleEnum.TableDefault;

            // Cell values in column order. REMARK is added before GRNNO, the reverse of the
            // ChildsLists order, so the table's columns must follow this list.
            List<string> Depository = new List<string>();

            Depository.Add(new PARTNO(p_SourceNode.SelectSingleNode("PARTNO"), this).Text);
            Depository.Add(new PARTDESC(p_SourceNode.SelectSingleNode("PARTDESC"), this).Text);
            Depository.Add(new PARTQTY(p_SourceNode.SelectSingleNode("PARTQTY"), this).Text);
            Depository.Add(new REMARK(p_SourceNode.SelectSingleNode("REMARK"), this).Text);
            Depository.Add(new GRNNO(p_SourceNode.SelectSingleNode("GRNNO"), this).Text);

            // Every cell of the row uses the table-default style.
            outTable.AddRow(styleEnum, Depository);

            return p_Top;
        }


        #endregion ELEMENT IN PRINTPAGE        
    }
}
