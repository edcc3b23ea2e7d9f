/*
 * Draws a link to an airline procedure, either as a symbol child or as a grey button whose target
 * comes from a duref or launcher child, then records in Right where the last drawn row ends
 * horizontally. The caption attribute labels the button, and a launcher supplies its application
 * name when the attribute is missing or empty.
 */
using System.Collections.Generic;
using System.Xml;

using PELTAFEN.CORE;
namespace MRO.CORE
{
    public class FOPS_airlineproc_ref : FOPS_ELEMENT
    {
        /// <summary>
        /// Holds the right edge of the last text row in the recordset after Perform, plus
        /// SpaceAfter; it stays 0 until Perform draws.
        /// </summary>
        public int Right;

        public FOPS_airlineproc_ref(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            p_ProcessedBy = "CT";
            p_isReady = true;
            DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;
            if (!p_isValid)
                return;
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string> { "cdlitem", "dispatchitem" };
            p_ParentElements = new List<string> { "normal_dispcond" };
            p_ChildsList = new List<string> { "symbol", "duref", "launcher" };
            p_Text = "";
        }
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;

            string caption = "";
            FOPS_LINK Link = null;

            p_Top += FOPS_StylesManager.SpaceBefore;

            if (p_SourceNode.Attributes["caption"] != null)
                caption = p_SourceNode.Attributes["caption"].Value;
            XmlNode Node2 = p_SourceNode.SelectSingleNode("duref");
            // A duref wins over a launcher: the launcher is only read when no duref child exists,
            // and Link stays null when neither exists.
            if (Node2 != null)
            {
                FOPS_duref FOPS_duref = new FOPS_duref(Node2, p_DUContext);
                Link = FOPS_duref.Link;
            }
            else
            {
                XmlNode Node3 = p_SourceNode.SelectSingleNode("launcher");
                if (Node3 != null)
                {
                    FOPS_launcher FOPS_launcher = new FOPS_launcher(Node3, p_DUContext);
                    Link = FOPS_launcher.Link;
                    if (caption == "")
                        caption = FOPS_launcher.ExtAppName;
                }
            }
            XmlNode Node1 = p_SourceNode.SelectSingleNode("symbol");
            // A symbol child replaces the button, so the caption and Link gathered above are not
            // drawn in that case.
            if (Node1 != null)
            {
                p_Top = new FOPS_symbol(Node1, p_DUContext).Perform(p_Top, p_Left, p_Width);
            }
            else
            {
                p_Top = FOPS_StylesManager.AddButtonGrey(p_Top, p_Left, p_Width, " " + caption + " ", Link, true);
            }

            Right = Recordsets.RecordsetText.LastRow.Right + FOPS_StylesManager.SpaceAfter;

            return p_Top;
        }
    }
}
