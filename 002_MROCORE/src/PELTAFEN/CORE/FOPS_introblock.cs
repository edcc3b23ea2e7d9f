/*
 * Lays out a block of introductions joined by an operator word. Every child node is built as a
 * FOPS_intro and drawn below the previous one. A row holding the operator attribute is inserted
 * between consecutive children. The overload that takes a style and an ecam flag stores them so
 * that each child intro receives them.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using MRO.CORE;

namespace PELTAFEN.CORE
{
    public class FOPS_introblock : FOPS_ELEMENT
    {

        bool m_Ecam = false;
        FOPS_Style m_ParentStyle = new FOPS_Style(FOPS_StylesManager.Styles[FOPS_StyleEnum.Default]);

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="i_Node">The node that contains the XML representation of this element</param>
        /// <param name="i_DUContext">Reference to the current FOPS_DU that is being built</param>
        /// 
        public FOPS_introblock(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
            if (!p_isValid) return;
   		    p_ProcessedBy = "CT";
            p_isReady = true;

            //--------------------------------------
            //  Set linking parameters
            //--------------------------------------
            p_RefLayout ="TRANSVERSE";
            p_XmlMode ="CONTAINER";

            this.p_ParentLayouts=new List<string>() 
            { 
			    "abnormalproc",
                "normalproc",   
                "opsproc",   
            };

            this.p_ParentElements=new List<string>() 
            { 
			    "condition",
                "condlimit",   
                "info_cond",   
                "condmemo",   
            };

            this.p_ChildsList =new List<string>() 
            { 
			    "intro",
            };

        }

        //-------------------------------------------------------------
        public int Perform(int i_Top, int i_Left, int i_Width, FOPS_Style i_Style, bool i_ecam)
        {
            m_ParentStyle = i_Style;
            m_Ecam = i_ecam;
            return Perform(i_Top, i_Left, i_Width);
        }

        //-------------------------------------------------------------
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            // A missing operator attribute yields an empty string, which is still written as a row
            // between intros.
            string l_OperatorString = GetAttribute("operator", ""); ;

            int l_Counter = 0;

            foreach (XmlNode l_Node in p_SourceNode.ChildNodes)
            {
                //Include operator between introductions
                if (l_Counter != 0 && l_Counter != p_SourceNode.ChildNodes.Count)
                {
                    // l_Counter is the index of the current child, so inside the loop it never
                    // equals the count, and the operator is written before every child but the
                    // first. Example with three intros and operator OR: intro, OR, intro, OR,
                    // intro.
                    p_Top = Recordsets.RecordsetText.FOPS_AddRow(FOPS_StyleEnum.Default,l_OperatorString,p_Top,p_Left, p_Width).Bottom;
                }

                // Each child node is wrapped as a FOPS_intro whatever its name.
                p_Top = new FOPS_intro(l_Node, p_DUContext).Perform(p_Top, p_Left, p_Width, m_ParentStyle, m_Ecam);
                l_Counter++;
            }

            return p_Top;
        }

    }
}
