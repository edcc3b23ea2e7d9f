using System.Collections.Generic;

namespace ServiceBoot
{
    /// <summary>
    /// Job card fields in the order they are added: the key names the label, the content holds
    /// its sample caption, the record attribute it is bound to and its number of lines.
    /// </summary>
    public class JobCardsData : List<KeyValuePair<string, Job_DataContent>>
    {
        public void Add(string i_Key, string i_Caption, string i_Attribut, int i_NbLigne)
        {
            Job_DataContent l_Content = new Job_DataContent();
            l_Content.Caption = i_Caption;
            l_Content.Attribut = i_Attribut;
            l_Content.nbLigne = i_NbLigne;
            Add(new KeyValuePair<string, Job_DataContent>(i_Key, l_Content));
        }
    }
}
