/*
 * Lays out a block of procedure content. Its title, inform and action children are drawn one below
 * another in source order, each starting at the bottom of the previous one, with extra spacing
 * above and below the block. The action elements are also kept in a list so that borders can be
 * drawn across all of them once every action has its final position.
 */
using System.Collections.Generic;
using System.Xml;

using PELTAFEN.CORE;
namespace MRO.CORE
{
    public class FOPS_action_block : FOPS_ELEMENT
    {
        public FOPS_action_block(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            // When the base rejects the node, none of the layout settings below are assigned.
            if (!p_isValid)
                return;
            p_ProcessedBy = "CT";
            p_isReady = true;
            p_RefLayout = "TRANSVERSE";
            p_XmlMode = "CONTAINER";
            p_ParentLayouts = new List<string> { "cdlitem", "normalproc", "abnormalproc", "opsproc" };
            p_ParentElements = new List<string> { "procbody", "relevant_sub_proc", "cautionproc" };
            p_ChildsList = new List<string> { "inform", "action", "title" };
        }
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width))
                return i_Top;
            // The spacing is 1.5 × SpaceAfter truncated to int, e.g. a SpaceAfter of 5 gives 7.
            p_Top += (int)(FOPS_StylesManager.SpaceAfter * 1.5);
            List<FOPS_action> FOPS_actions = new List<FOPS_action>();
            foreach (XmlNode It in p_SourceNode.ChildNodes)
            {
                // Child names other than these three are skipped and take no space.
                switch (It.Name)
                {
                    case "title":
                        p_Top = new FOPS_title(It, p_DUContext).Perform(p_Top, p_Left, p_Width);
                        break;
                    case "inform":
                        p_Top = new FOPS_inform(It, p_DUContext).Perform(p_Top, p_Left, p_Width);
                        break;
                    case "action":
                        FOPS_action FOPS_action = new FOPS_action(It, p_DUContext);
                        p_Top = FOPS_action.Perform(p_Top, p_Left, p_Width);
                        FOPS_actions.Add(FOPS_action);
                        break;
                }
            }
            // This runs after the loop because it needs every action already laid out.
            FOPS_action.DrawBorders(FOPS_actions, p_Left, p_Width);
            return p_Top + (int)(FOPS_StylesManager.SpaceAfter * 1.5);
        }
    }
}
