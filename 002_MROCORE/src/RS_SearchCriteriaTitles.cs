/*
 * Keeps four search-title captions and writes only the non-empty ones as rows under SEARCH_TITLES.
 * The default constructor clears and writes through Init; the copy constructor copies and writes
 * only when asked.
 */
using TALLEDOR.WRTL;

namespace MRO.CORE
{
  /// <summary>
  /// Search Criteria Titles Recordset Class
  /// </summary>
  public class RS_SearchCriteriaTitles : TalledorRecordset
  {
    override public string Name
    {
      get
      {
        return "SEARCH_TITLES";
      }
    }

    public string[] Captions = new string[] { "", "", "", "" };

    public RS_SearchCriteriaTitles()
    {
      Init();
    }

    public RS_SearchCriteriaTitles(
            RS_SearchCriteriaTitles i_Source,
            bool i_WriteXml)
    {
      // Loops over this array's four entries and reads the source at the same indexes, so the
      // source array must have at least four.
      for (int i = 0; i < Captions.Length; i++)
      {
        Captions[i] = i_Source.Captions[i];
      }
      if (i_WriteXml)
      {
        XMLWrite();
      }
    }

    public override void Clean()
    {
      for (int i = 0; i < Captions.Length; i++)
      {
        Captions[i] = "";
      }
    }

    public override void Init()
    {
      Clean();
      XMLWrite();
    }

    public override void XMLWrite()
    {
      BeginWrite();
      for (int i = 0; i < Captions.Length; i++)
      {
        // Empty captions are skipped but ids keep their position: captions "A", "", "C", "" give
        // rows title_1 and title_3 only.
        if (Captions[i] != "")
        {
          p_RSWriter.WriteStartElement("row");

          p_RSWriter.WriteAttributeString("id", "title_" + (i + 1).ToString());
          p_RSWriter.WriteAttributeString("caption", Captions[i]);

          p_RSWriter.WriteEndElement();
        }
      }
      EndWrite();
    }

  }
}
