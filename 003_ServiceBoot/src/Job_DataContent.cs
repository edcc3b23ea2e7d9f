/*
 * Plain value holding two strings, Caption and Attribut, and the integer nbLigne.
 */
using System.Xml.XPath;
using System.Xml.Xsl;


namespace ServiceBoot
{
    public struct Job_DataContent
    {
        public string Caption;
        public string Attribut;
        public int nbLigne;
    }

}
