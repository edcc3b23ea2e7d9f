/*
 * Renders a named set of CMPDATA values as a table in the AJCPPUB layout. The constructor stores
 * the SETNAME text. On screen, Perform prints that text as a row, then packs the CMPDATA values
 * into table rows, five per row for Boeing documents and four otherwise. It returns the top
 * position after the table plus the style's spacing. The PDF path does not build this table and
 * defers to the base element after preparing its area.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.AJCP
{
  public class CMPSET : AJCP_ELEMENT
  {
    #region Init

    public override string ProcessedBy => "";

    public override DevStatusEnum DevStatus => DevStatusEnum.Unknown;

    public override ItemXmlModeEnum DtdXmlMode => ItemXmlModeEnum.Container;

    public override List<string> AncestorLayouts
    {
      get
      {
        List<string> tmp = new List<string>();
        tmp.Add("AJCPPUB");
        return tmp;
      }
    }

    public override List<string> ParentElements
    {
      get
      {
        List<string> tmp = new List<string>();
        tmp.Add("EFFLIST");
        return tmp;
      }
    }

    public override List<string> ChildsLists
    {
      get
      {
        List<string> tmp = new List<string>();
        tmp.Add("SETNAME");
        tmp.Add("CMPDATA");
        return tmp;
      }
    }

    public override List<string> AttributesList
    {
      get
      {
        List<string> tmp = new List<string>();
        tmp.Add("");
        return tmp;
      }
    }

    public CMPSET(XmlNode i_Node, AJCP_ELEMENT i_ParentElement)
      : base(i_Node, i_ParentElement)
    {

      // SETNAME is copied into p_Text only after the validity check passes. Perform skips the
      // title row when this text is empty.
      if (!p_isValid)
        return;

      // Text Link
      p_Text = GetInnerText(p_SourceNode.SelectSingleNode("SETNAME"));
    }
    #endregion Init

    public override int Perform(int i_Top, int i_Left, int i_Width)
    {

      // ---------------------------------------------------------------------
      // Initialisation de la zone graphique
      // ---------------------------------------------------------------------

      if (!InitDisplay(i_Top, i_Left, i_Width))
        return i_Top;

      // ---------------------------------------------------------------------
      // Affichage du texte global
      // ---------------------------------------------------------------------
      if (p_Text != "")
        p_Top = AddRow(StyleEnum.Default, p_Text, p_Top, i_Left, i_Width).Bottom;

      // ---------------------------------------------------------------------
      // Génération des ligne du tableau
      // ---------------------------------------------------------------------
      XmlNodeList l_CmpDatas = p_SourceNode.SelectNodes("CMPDATA");
      // With no CMPDATA children no table is built, and only the title row and the trailing
      // spacing count.
      if (l_CmpDatas.Count > 0)
      {
        // The column spec and cellsPerRow are both chosen from IsBoeing. Changing one without the
        // other would put values and columns out of line.
        SimpleTable tmpTableau;

        // Cells per row
        int cellsPerRow = MRO_CONTEXT.CurrentAJCP_DU.IsBoeing ? 5 : 4;

        // Init Simple Table
        tmpTableau = new SimpleTable(p_Top, i_Left, i_Width,
          MRO_CONTEXT.CurrentAJCP_DU.IsBoeing ? MRO_CONSTANTS.AJCP_EFFLIST_BOEING_COLSPEC :
          MRO_CONSTANTS.AJCP_EFFLIST_AIRBUS_COLSPEC);

        // Rows step through the values in blocks of cellsPerRow. Each row starts with one empty
        // cell, and every value is followed by an empty spacer cell. With four per row and six
        // values, the first row has 1 + 4×2 = 9 cells and the second has 1 + 2×2 = 5, because
        // indexes past the end are skipped.
        for (int i = 0; i < l_CmpDatas.Count; i = i + cellsPerRow)
        {
          List<string> l_ListRow = new List<string>() { "" }; // Space for W alone in a row at the end

          for (int j = 0; j < cellsPerRow; j++)
          {
            if (i + j < l_CmpDatas.Count)
            {
              // Add eventual data
              l_ListRow.Add(new ENGDATA(l_CmpDatas[i + j], this).Text);

              // Add empty space between columns
              l_ListRow.Add("");
            }
          }

          tmpTableau.AddRow(StyleEnum.Default, l_ListRow);
        }

        // Positionnement de la ligne suivante
        p_Top = tmpTableau.Perform(null);
      }
      // SpaceAfter is added even when neither a title nor a table was drawn.
      return p_Top + StylesManager.SpaceAfter;
    }
    public override int PDFPerform(int i_Top, int i_Left, int i_Width)
    {

      // ---------------------------------------------------------------------
      // Initialisation de la zone graphique
      // ---------------------------------------------------------------------
      if (!PDFInitDisplay(i_Top, i_Left, i_Width))
        return i_Top;

      return base.PDFPerform(i_Top, i_Left, i_Width);
    }
  }
}
