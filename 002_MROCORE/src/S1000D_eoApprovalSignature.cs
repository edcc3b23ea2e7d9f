/*
 * Builds the printed signature block for one approval role. The constructor turns a role code into
 * a heading, finds the `eoApprovalSignatureOrigin` descendant whose text equals that code, and
 * reads the contact name, the date and the signature image reference from that element's parent.
 * `Perform` then writes four stacked rows from those fields: heading, contact, image and date. The
 * image file is looked up in `S1000D_DmManager.RootPath` and recorded in the DM's `ICNList`.
 */
using System.IO;
using System.Xml;
using TALLEDOR.WRTL;
using RECSET = MRO.CORE.Recordsets;

namespace MRO.CORE
{
    public class S1000D_eoApprovalSignature : S1000D_ELEMENT
    {
        string m_Origin = "";
        string m_Contact = "";
        string m_ImgCaption = "";
        string m_Date = "";

        public S1000D_eoApprovalSignature(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability, string i_TargetOrigin)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
            // An unknown code leaves `m_Origin` empty and returns before the `p_isValid` check, so
            // `Perform` later writes nothing.
            switch (i_TargetOrigin)
            {
                case "raiseby":
                    m_Origin = "RAISED BY: ";
                    break;
                case "checkby":
                    m_Origin = "CHECKED BY: ";
                    break;
                case "metsapp":
                    m_Origin = "MANAGEMENT APPROVAL: ";
                    break;
                default:
                    return;
            }
            if (!p_isValid)
                return;

            foreach (XmlNode aNode in i_Node.SelectNodes("descendant::eoApprovalSignatureOrigin"))
            {
                // Only the first matching origin is read, because the loop breaks at its end.
                if (aNode.InnerText != i_TargetOrigin)
                    continue;

                p_SourceNode = aNode.ParentNode;

                XmlNode aWalker = p_SourceNode.SelectSingleNode("contactPerson/lastName");
                if (aWalker != null)
                    m_Contact = aWalker.InnerText;

                aWalker = p_SourceNode.SelectSingleNode("contactPerson/firstName");
                if (aWalker != null)
                {
                    // Missing name parts are skipped with no extra spaces, so a lastName plus a
                    // jobTitle gives "lastName jobTitle".
                    if (m_Contact != "") m_Contact += " ";
                    m_Contact += aWalker.InnerText;
                }

                aWalker = p_SourceNode.SelectSingleNode("contactPerson/jobTitle");
                if (aWalker != null)
                {
                    if (m_Contact != "") m_Contact += " ";
                    m_Contact += aWalker.InnerText;
                }

                aWalker = p_SourceNode.SelectSingleNode("eoApprovalSignatureDate");
                // The date is set only when all three attributes exist, and is written in
                // day-month-year order joined by hyphens.
                if (aWalker != null && aWalker.Attributes["year"] != null && aWalker.Attributes["month"] != null && aWalker.Attributes["day"] != null)
                    m_Date += aWalker.Attributes["day"].Value + "-" + aWalker.Attributes["month"].Value + "-" + aWalker.Attributes["year"].Value;

                aWalker = p_SourceNode.SelectSingleNode("eoApprovalSignatureImage/symbol");
                if (aWalker != null && aWalker.Attributes["infoEntityIdent"] != null)
                {
                    string aIcnRef = aWalker.Attributes["infoEntityIdent"].Value;
                    // The name is compared without its extension, so any file type matches, and
                    // the first match ends the search.
                    string[] aFilesList = Directory.GetFiles(S1000D_DmManager.RootPath);
                    foreach (string aFileName in aFilesList)
                    {
                        if (Path.GetFileNameWithoutExtension(aFileName) == aIcnRef)
                        {
                            S1000D_ICN aICN = new S1000D_ICN();
                            aICN.Reference = aIcnRef;
                            aICN.Type = Path.GetExtension(aFileName).Replace(".", "");
                            aICN.BinaryContent = File.ReadAllBytes(aFileName);
                            // The key is the list's count before adding, e.g. "2" when two entries
                            // already exist.
                            p_DMContext.ICNList.Add(p_DMContext.ICNList.Count.ToString(), aICN);
                            int ImageSize = 120;
                            var Transformedfilename = $"{TalledorServiceBuilder.TransacID}_{aIcnRef}.png";
                            var TransformedfilePath = Path.Combine(TalledorServiceBuilder.WorkingDir, Transformedfilename);
                            // The caption names a 120 by 120 PNG in the working directory,
                            // prefixed with the transaction id and the ICN reference.
                            m_ImgCaption = $"\\i {ImageSize}\\-\\{ImageSize}\\-\\{TransformedfilePath}\\-\\NONE\\-\\ \\-\\ \\-\\\\i";
                            break;
                        }
                    }
                }

                break;
            }
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (m_Origin == "")
                return i_Top;

            // Position fields are set directly instead of through `InitDisplay`, so only the empty
            // heading stops output.
            p_Top = i_Top;
            p_Left = i_Left;
            p_Width = i_Width;
            
            p_Top = RECSET.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Bold, m_Origin, i_Top, p_Left, p_Width).Bottom;
            p_Top = RECSET.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, m_Contact, p_Top, p_Left, p_Width).Bottom;
            ROW_Text aRow = RECSET.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, m_ImgCaption, p_Top, p_Left, p_Width);
            // The row height is forced to 120 to match the image size in the caption.
            aRow.Height = 120;
            p_Top = aRow.Bottom;
            // The date row is written even with no date, showing just "DATE: ".
            p_Top = RECSET.RecordsetText.S1000D_AddRow(S1000D_StyleEnum.Default, "DATE: " + m_Date, p_Top, p_Left, p_Width).Bottom;
                        
            return p_Top;
        }
    }
}
