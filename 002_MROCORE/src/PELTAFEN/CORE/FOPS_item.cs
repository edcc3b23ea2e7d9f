/*
 * Draws one list item. A bullet row is written at the item's top. The para, note, limit, equal,
 * numlist, unlist, graphref and table children are then drawn indented by the bullet width, each
 * below the previous one. The constructor looks up a revision change code for the item's fmdRevId
 * attribute in the current document's database. When that code is non-empty, Perform draws a
 * revision mark spanning the item's full height. The overload with a bullet string stores it
 * before delegating.
 */
using System.Collections.Generic;
using System.Xml;
using Mono.Data.Sqlite;

using MRO.CORE;
namespace PELTAFEN.CORE
{
    public class FOPS_item : FOPS_ELEMENT
    {
        private int m_BulletWidth = 0;
        private string m_Bullet = "";
        /// <summary>
        /// Holds the CHG value read in the constructor; an empty string means no revision mark is
        /// drawn.
        /// </summary>
        string l_chg = "";
        int l_Top_revmark = -1;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="i_Node">The node that contains the XML representation of this element</param>
        /// <param name="i_DUContext">Reference to the current FOPS_DU that is being built</param>
        /// 
        public FOPS_item(XmlNode i_Node, FOPS_DU i_DUContext) : base(i_Node, i_DUContext)
        {
   		    p_ProcessedBy = "CT";
            p_isReady = true;
            
            // Set before the validity check, so it applies to invalid nodes as well.
            DisplayMode = FOPS_ElementDisplayModes.PERFORM_ONLY;

            if (!p_isValid) return;

            p_RefLayout ="TRANSVERSE";
            p_XmlMode ="CONTAINER";
            this.p_ParentLayouts=new List<string>() 
            { 
			    "functionrecoveryproc",
                "emergencyproc",   
                "approbation",   
                "description",   
                "normalproc",   
                "cdlitem",   
                "abnormalproc",   
                "performance",   
                "limitation",   
                "summaryitem",   
                "opsproc",   
                "dispatchitem",   
                "malfunctionassessment",   
            };

            this.p_ParentElements=new List<string>() 
            { 
			    "unlist",
                "numlist",   
            };

            this.p_ChildsList =new List<string>() 
            { 
			    "para",
                "unlist",   
                "graphref",   
                "note",   
                "limit",   
                "equal",   
                "table",   
                "numlist",   
            };

            l_chg = "";

            if (i_Node.Attributes["fmdRevId"] != null)
            {
                string l_ID = ((XmlAttribute)i_Node.Attributes["fmdRevId"]).Value;

                MRO_DB_REQUEST ls_rev_bydID = MRO_CONTEXT.DB_Requests["FOPS_REVMARK_BY_ID"];

                ls_rev_bydID.Criteria1 = l_ID;
                SqliteDataReader l_DataReader = ls_rev_bydID.GetReader(MRO_CONTEXT.CurrentDocument.DBConnection);
                // If several rows match, the value from the last row read is kept; with no rows,
                // l_chg stays empty.
                while (l_DataReader.Read())
                {
                    l_chg = l_DataReader["CHG"].ToString();
                }

                l_DataReader.Close();
            }
        }

        public int Perform(int i_top, int i_left, int i_width, string i_bullet, int i_bulletWidth = 0, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            m_Bullet = i_bullet;
            m_BulletWidth = i_bulletWidth;

            return Perform(i_top, i_left, i_width, i_Style);
        }

        //------------------------------------------------------
        // OVERRIDES
        //------------------------------------------------------
        public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) return i_Top;

            int cur_top = p_Top;

            // The bullet row's bottom is ignored, so the item's height comes only from its body
            // children.
            Recordsets.RecordsetText.FOPS_AddRow(i_Style, m_Bullet, p_Top, p_Left, p_Width);

            int l_BodyLeft = p_Left + FOPS_Bullet.BULLET_WIDTH;
            int l_BodyWidth = p_Width - FOPS_Bullet.BULLET_WIDTH;

            //Perform elements
            foreach (XmlNode l_SourceNode in p_SourceNode)
            {
                // Child nodes with any other name are skipped and produce no output.
                switch (l_SourceNode.Name)
                {
                    case "para":
                    case "note":
                    case "limit":
                    case "equal":
                    case "numlist":
                    case "unlist":
                    case "graphref":
                    case "table":
                        FOPS_ELEMENT l_Element = GetElementFromNode(l_SourceNode);
                        // Body children are drawn at the shifted left and reduced width, but
                        // without the style passed to this item.
                        p_Top = l_Element.Perform(p_Top, l_BodyLeft, l_BodyWidth);
                        break;
                }
            }

            if (l_chg != "") {
				// The mark starts 2 units above the item's top and is 2 units shorter than the
				// item. Example: an item from 100 to 160 gives a mark at 98 with height 58.
				Recordsets.RecordsetText.FOPS_AddRevMark(cur_top - 2, p_Top - cur_top - 2, l_chg);
            }
            return p_Top;
        }
  }
}
