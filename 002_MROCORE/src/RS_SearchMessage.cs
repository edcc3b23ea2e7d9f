/*
 * Holds one status line for the search screen (visibility, text and colour code) and writes it as
 * a single row with id "message" under MESSAGE. SetMessage chooses the text from a SearchErrorEnum
 * value, fills in the result counts and rewrites the XML itself. Callers therefore need no
 * separate XMLWrite after it.
 */
using System;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
  /// <summary>
  /// Search Message Recordset Class
  /// </summary>
  public class RS_SearchMessage : TalledorRecordset
  {
    public bool Visible;

    override public string Name
    {
      get
      {
        return "MESSAGE";
      }
    }

    public string Message = "";
    public string Forecolor = "000000000";


    public RS_SearchMessage()
    {
      // Same steps as Init: hidden, empty text, default colour, then one write.
      Clean();
      XMLWrite();
    }

    public RS_SearchMessage(
            RS_SearchMessage i_Source,
            bool i_WriteXml)
    {
      Visible = i_Source.Visible;
      Message = i_Source.Message;
      Forecolor = i_Source.Forecolor;

      if (i_WriteXml)
      {
        XMLWrite();
      }
    }

    public override void Clean()
    {
      Visible = false;
      Message = "";
      Forecolor = "000000000";
    }

    public override void Init()
    {
      Clean();
      XMLWrite();
    }

    public override void XMLWrite()
    {
      BeginWrite();
        p_RSWriter.WriteStartElement("row");

          p_RSWriter.WriteAttributeString("id", "message");
          // A hidden message is written with an empty caption, but Message keeps its text, so
          // setting Visible and writing again shows it.
          if (Visible)
          {
            p_RSWriter.WriteAttributeString("caption", Message);
          }
          else
          {
            p_RSWriter.WriteAttributeString("caption", "");
          }
          p_RSWriter.WriteAttributeString("forecolor", Forecolor);

        p_RSWriter.WriteEndElement();
      EndWrite();
    }

    public void SetMessage(SearchErrorEnum i_SearchError, bool i_NoMsg, int i_NbResult = 0, int i_MaxDisplayed = 100)
    {
      // Every case gets this colour; only Clean puts back "000000000".
      Forecolor = "000255000";

      Message = "";
      // With i_NoMsg true the text is still chosen and stored, but the row is written with an
      // empty caption.
      Visible = !i_NoMsg;

      switch (i_SearchError)
      {
        case SearchErrorEnum.LessThan3Carac:
        {
          Message = "KeyWords must have at least 3 characters !";
          break;
        }
        case SearchErrorEnum.MoreThanAllowedResults:
        {
          // Example: i_NbResult 250 with the default i_MaxDisplayed 100 gives "We found 250
          // result(s). Only 100 are displayed. Please refine your query !".
          Message = "We found "+Convert.ToString(i_NbResult)+" result(s). Only "+i_MaxDisplayed.ToString()+" are displayed. Please refine your query !";
          break;
        }
        case SearchErrorEnum.NoCaractAllowedInAta:
        {
          Message = "No caracter is allowed in KEY field !";
          break;
        }
        case SearchErrorEnum.NoField:
        {
          Message = "No field is filled !";
          break;
        }
        case SearchErrorEnum.NoResultFound:
        {
          Message = "There is no results based on your search criteria. Please go back and modify your search or your A/C selection.";
          break;
        }
        case SearchErrorEnum.OnlyExcludedWord:
        {
          Message = "Sorry, these keywords are excluded !";
          break;
        }
        case SearchErrorEnum.Panzai:
        {
          Message = "Successful request , "+Convert.ToString(i_NbResult)+" result(s) found.";
          break;
        }
      }

      // An enum value with no case leaves Message empty, so the row has an empty caption even when
      // visible.
      XMLWrite();
    }
  }
}
