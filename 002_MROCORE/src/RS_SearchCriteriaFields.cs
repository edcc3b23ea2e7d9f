/*
 * Keeps four search-field captions and writes them as rows under the recordset name SEARCH_FIELDS.
 * The default constructor clears and writes through Init; the copy constructor copies the captions
 * and writes only when asked.
 */
using TALLEDOR.WRTL;

namespace MRO.CORE
{
  /// <summary>
  /// Search Criteria Fields Recordset Class
  /// </summary>
  public class RS_SearchCriteriaFields : TalledorRecordset
  {
    override public string Name
    {
      get
      {
        return "SEARCH_FIELDS";
      }
    }

    /// <summary>
    /// Fixed at four entries; every loop runs to this array's length, so a source passed to the
    /// copy constructor needs at least as many captions or indexing throws.
    /// </summary>
    public string[] Captions = new string[] { "", "", "", "" };

    public RS_SearchCriteriaFields()
    {
      Init();
    }

    public RS_SearchCriteriaFields(
            RS_SearchCriteriaFields i_Source,
            bool i_WriteXml)
    {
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
        p_RSWriter.WriteStartElement("row");
        
        // Ids are one-based and written for every entry, empty or not: index 0 gives field_1,
        // index 3 gives field_4.
        p_RSWriter.WriteAttributeString("id", "field_" + (i + 1).ToString());
        p_RSWriter.WriteAttributeString("caption", Captions[i]);
        
        p_RSWriter.WriteEndElement();
      }
      EndWrite();
    }

  }
}
