/*
 * Draws one fault-message table for a bitMessageAlts element: a gray header row, then one white
 * row per bitMessage child holding its description and the text of its detected LRU. The fault
 * code is read from the first bitMessage only. It is shown once, in a first-column cell stretched
 * over all data rows.
 */
using System.Xml;

namespace MRO.CORE
{
    public class S1000D_BitMessageAlts : S1000D_ELEMENT
    {
        public S1000D_BitMessageAlts(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability) : base(i_Node, i_DMContext, i_ParentApplicability) { }

        override public int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            XmlNodeList bitNodes = p_SourceNode.SelectNodes("bitMessage");

            if (bitNodes.Count == 0)
                return p_Top;

            string faultCode = ((XmlNode)bitNodes[0].SelectSingleNode("fault").Attributes["faultCode"]).Value;

            S1000D_SimpleTable solidTable = new S1000D_SimpleTable(p_Top, p_Left, p_Width, new System.Collections.Generic.List<double>() { 2.0f, 5.0f, 3.0f });
            solidTable.AddRow(S1000D_StyleEnum.Table_Gray, new System.Collections.Generic.List<string>() { "Fault Code", "Message", "Source" }, false);

            foreach (XmlNode bitNode in bitNodes)
            {
                solidTable.AddRow(S1000D_StyleEnum.Table_White, new System.Collections.Generic.List<string> { "", bitNode.SelectSingleNode("faultDescr/descr").InnerText, new S1000D_Lru(bitNode.SelectSingleNode("detectionInfo/detectedLruItem/lru"), p_DMContext, p_Applicability).Text }, false);
            }

            p_Top = solidTable.Perform();

            // Row 1 is the first data row. With three messages, its stretched cell covers rows 1
            // to 3, and the raised ZOrder draws it over the blank cells beneath.
            solidTable.Rows[1].Cells[0].RowTextCell.Caption = faultCode;
            solidTable.Rows[1].Cells[0].Height = p_Top - solidTable.Rows[1].Cells[0].Top;
            solidTable.Rows[1].Cells[0].ZOrder++;


            return p_Top;
        }
    }
}
