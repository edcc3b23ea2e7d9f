/*
 * Keeps one job card's printable values as strings and writes them to the recordset as a single
 * "row" element whose attributes are those values. LoadData clears every field, then reads three
 * sources: the AJCPPUB node found anywhere in the print node's document, the print node itself,
 * and its DATA child. It splits TRADE into up to four trade slots and works out a revision number,
 * which may be replaced by one read from XML files found under i_EOPath. It then formats the dates
 * and rewrites the row. The parameterless constructor runs Init, which clears the fields and
 * writes a row of empty values.
 */
using System;
using System.IO;
using System.Xml;
using TALLEDOR.WRTL;

namespace MRO.CORE 
{
    public class RS_AJCP : TalledorRecordset
	{
        public override string Name
        {
            get
            {
                return "AJCP";
            }
        }
        public string TypePage = "";
        public string ProjectID = "";
        public string AcnType = "";
        public string MSN = "";
        public string FSN = "";
        public string BarCode = "";
        public string TRADE = "";
        public string TagID = "";
        public string Title = "";
        public string Threshold = "";
        public string Interval = "";
        public string CardType = "";
        public string GroupID = "";
        /// <summary>
        /// TRADES1 to TRADES4 receive the first four non-empty ';'-separated parts of TRADE in
        /// LoadData.
        /// </summary>
        public string TRADES1 = "";
        public string TRADES2 = "";
        public string TRADES3 = "";
        public string TRADES4 = "";
        public string Func = "";
        public string SEQNO = "";
        public string JobcardNumber = "";
        public string REVDATE = "";
        public string Zone = "";
        public string MEN = "";
        public string Man_Hour = "";
        public string ZoneDesc = "";
        public string CARDTAG = "";
        public string REVNO = "";
        public string PRINTDATE = "";
        public string PRINTTIME = "";
        public string QAF = "";
        public string QUALITY = "";
        /// <summary>
        /// Starts as true and Clean does not reset it, so while it stays true LoadData fills
        /// AmmRevDate from the current manual's revision date.
        /// </summary>
        public bool LabelAmmRevDate = true;
        public string AmmRevDate = "";
        public string pictureName = "";
        public string TextPicture = "";

		public RS_AJCP() 
		{
            Init();
        }

        /// <summary>
        /// Neither i_Source nor any field is read here, so the optional write emits a row built
        /// from the field initialisers, all empty strings apart from LabelAmmRevDate.
        /// </summary>
        public RS_AJCP(RS_Page i_Source, bool i_WriteXml)
        {
            if (i_WriteXml)
            {
                XMLWrite();
            }
        }

        /// <summary>
        /// Resets every string field to empty but leaves LabelAmmRevDate as it is; LoadData calls
        /// it first so values from a previous card never carry over.
        /// </summary>
        public override void Clean() 
		{
            TypePage = "";
            ProjectID = "";
            AcnType = "";
            MSN = "";
            FSN = "";
            BarCode = "";
            TRADE = "";
            TagID = "";
            Title = "";
            Threshold = "";
            Interval = "";
            CardType = "";
            GroupID = "";
            TRADES1 = "";
            TRADES2 = "";
            TRADES3 = "";
            TRADES4 = "";
            Func = "";
            SEQNO = "";
            JobcardNumber = "";
            REVDATE = "";
            Zone = "";
            MEN = "";
            Man_Hour = "";
            ZoneDesc = "";
            CARDTAG = "";
            REVNO = "";
            PRINTDATE = "";
            PRINTTIME = "";
            QAF = "";
            QUALITY = "";
            AmmRevDate = "";
            pictureName = "";
            TextPicture = "";
        }

		/// <summary>
		/// Clears the fields and writes the row in that order, so the recordset holds a row of
		/// blank attributes right after construction.
		/// </summary>
		public override void Init() 
		{
			Clean();
            XMLWrite();
        }

        /// <summary>
        /// Writes one row with ID fixed at "0" and one attribute per field in a fixed order.
        /// BarCodeExtend repeats BarCode, and JobCardNumber is prefixed with "NO: ", so an empty
        /// number comes out as "NO: ". The boolean LabelAmmRevDate is written as "1" or "0".
        /// </summary>
        public override void XMLWrite()
        {
            base.BeginWrite();
            p_RSWriter.WriteStartElement("row");
            p_RSWriter.WriteAttributeString("ID", "0");
            p_RSWriter.WriteAttributeString("TypePage", TypePage);
			p_RSWriter.WriteAttributeString("ProjectID", ProjectID);
			p_RSWriter.WriteAttributeString("AcnType", AcnType);
			p_RSWriter.WriteAttributeString("MSN", MSN);
			p_RSWriter.WriteAttributeString("FSN", FSN);
			p_RSWriter.WriteAttributeString("BarCode", BarCode);
			p_RSWriter.WriteAttributeString("BarCodeExtend", BarCode);
		    p_RSWriter.WriteAttributeString("TRADE", TRADE);
			p_RSWriter.WriteAttributeString("TagID", TagID);
			p_RSWriter.WriteAttributeString("Title", Title);
			p_RSWriter.WriteAttributeString("Threshold", Threshold);
			p_RSWriter.WriteAttributeString("Interval", Interval);
			p_RSWriter.WriteAttributeString("CardType", CardType);
			p_RSWriter.WriteAttributeString("GroupID", GroupID);
			p_RSWriter.WriteAttributeString("TRADES1", TRADES1);
			p_RSWriter.WriteAttributeString("TRADES2", TRADES2);
			p_RSWriter.WriteAttributeString("TRADES3", TRADES3);
			p_RSWriter.WriteAttributeString("TRADES4", TRADES4);
			p_RSWriter.WriteAttributeString("Func", Func);
			p_RSWriter.WriteAttributeString("SEQNO", SEQNO);
			p_RSWriter.WriteAttributeString("JobCardNumber", "NO: " + JobcardNumber);
			p_RSWriter.WriteAttributeString("REVDATE", REVDATE);
			p_RSWriter.WriteAttributeString("Zone", Zone);
			p_RSWriter.WriteAttributeString("MEN", MEN);
			p_RSWriter.WriteAttributeString("Man_Hour", Man_Hour);
			p_RSWriter.WriteAttributeString("ZoneDesc", ZoneDesc);
			p_RSWriter.WriteAttributeString("CARDTAG", CARDTAG);
			p_RSWriter.WriteAttributeString("REVNO", REVNO);
			p_RSWriter.WriteAttributeString("PRINTDATE", PRINTDATE);
			p_RSWriter.WriteAttributeString("PRINTTIME", PRINTTIME);
			p_RSWriter.WriteAttributeString("QAF", QAF);
			p_RSWriter.WriteAttributeString("QUALITY", QUALITY);
            p_RSWriter.WriteAttributeString("LabelAmmRevDate", LabelAmmRevDate ? "1" : "0");
            p_RSWriter.WriteAttributeString("AmmRevDate", AmmRevDate);
            p_RSWriter.WriteAttributeString("pictureName", pictureName);
            p_RSWriter.WriteAttributeString("TextPicture", TextPicture);
            p_RSWriter.WriteEndElement();
            base.EndWrite();
        }

        public static string DocNbr = "";

		/// <summary>
		/// Fills the fields from the print node and then rewrites the row. Every step runs inside
		/// one try whose catch is empty. If any step throws, for example because AJCPPUB or DATA is
		/// absent or a date cannot be parsed, the fields assigned up to that point keep their
		/// values, later fields stay empty, and XMLWrite is not reached.
		/// </summary>
		public void LoadData(XmlNode i_Printnode, XmlDocument i_WPDoc, string i_EOPath)
        {
            Clean();

            // The leading "//" searches the whole document that owns i_Printnode, not only its
            // descendants.
            XmlNode node1 = i_Printnode.SelectSingleNode("//AJCPPUB");
            XmlNode node2 = i_Printnode;
            XmlNode node3 = i_Printnode.SelectSingleNode("DATA");

            try
            {
                ProjectID = node1.Attributes["PUBID"] != null ? node1.Attributes["PUBID"].Value : "";
                TagID = node2.Attributes["TAGID"] != null ? node2.Attributes["TAGID"].Value : "";

                AcnType = node3.Attributes["ACTYPE"] != null ? node3.Attributes["ACTYPE"].Value : "";
                MSN = node3.Attributes["MSN"] != null ? node3.Attributes["MSN"].Value : "";
                FSN = node3.Attributes["FSN"] != null ? node3.Attributes["FSN"].Value : "";
                BarCode = node3.Attributes["BARCODE"] != null ? node3.Attributes["BARCODE"].Value : "";
                Title = node3.Attributes["TITLE"] != null ? node3.Attributes["TITLE"].Value : "";
				TRADE = node3.Attributes["TRADE"] != null ? node3.Attributes["TRADE"].Value : "";
                Threshold = node3.Attributes["THRESHOLD"] != null ? node3.Attributes["THRESHOLD"].Value : "";
                Interval = node3.Attributes["REPEAT"] != null ? node3.Attributes["REPEAT"].Value : "";
                CardType = node3.Attributes["CARDTYPE"] != null ? node3.Attributes["CARDTYPE"].Value : "";
                GroupID = node3.Attributes["GROUPID"] != null ? node3.Attributes["GROUPID"].Value : "";
                Func = node3.Attributes["FUNC"] != null ? node3.Attributes["FUNC"].Value : "";
                SEQNO = node3.Attributes["SEQNO"] != null ? node3.Attributes["SEQNO"].Value : "";
                JobcardNumber = node3.Attributes["TCNO"] != null ? node3.Attributes["TCNO"].Value : "";
                REVDATE = node3.Attributes["REVDATE"] != null ? node3.Attributes["REVDATE"].Value : "";
                Zone = node3.Attributes["ZONE"] != null ? node3.Attributes["ZONE"].Value : "";
                MEN = node3.Attributes["MEN"] != null ? node3.Attributes["MEN"].Value : "";
                Man_Hour = node3.Attributes["MANHOURS"] != null ? node3.Attributes["MANHOURS"].Value : "";
                ZoneDesc = node3.Attributes["ZONEDESC"] != null ? node3.Attributes["ZONEDESC"].Value : "";
                CARDTAG = node3.Attributes["CARDTAG"] != null ? node3.Attributes["CARDTAG"].Value : "";
				
    			// Empty parts are dropped before the slots are numbered. For example, "A;;B;C;D;E"
    			// gives A, B, C and D in TRADES1 to TRADES4, and E is ignored.
    			string[] tradeTab = TRADE.Split(new char[] { ';' },StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < tradeTab.Length;i++ )
				{
					switch(i)
					{
						case 0:	TRADES1 = tradeTab[i]; break;
						case 1:	TRADES2 = tradeTab[i]; break;
						case 2:	TRADES3 = tradeTab[i]; break;
						case 3:	TRADES4 = tradeTab[i]; break;
					}
				}

                // This REVNO from DATA is the fallback, used unless a document file below yields a
                // revision.
                string revNumber = node3.Attributes["REVNO"] != null ? node3.Attributes["REVNO"].Value : "";

                // Reads TAGID on the print node without a null check, so the node must carry that
                // attribute. Otherwise the exception goes to the outer catch, REVNO and the later
                // fields stay empty, and no row is rewritten.
                XmlNode printNode = i_WPDoc.SelectSingleNode("//AJCPPRINT[@TAGID='" + i_Printnode.Attributes["TAGID"].Value + "']");
                           
                //can we find DOCNO in index file
                XmlNode indexNode = printNode != null ? printNode.SelectSingleNode("descendant::AJCPINDEX") : null;
                if (indexNode != null)
                {
                    string indexTagID = indexNode.Attributes["TAGID"] != null ? indexNode.Attributes["TAGID"].Value : "";
                    // The file search below runs only for index nodes whose TAGID begins with "EO"
                    // or "SEWC".
                    if(indexTagID.StartsWith("EO") || indexTagID.StartsWith("SEWC"))
                    {
                        // Removes the "docnbr=" prefix wherever it occurs, so a CRITERIA value of
                        // "docnbr=ABC" becomes "ABC".
                        string docNumber = indexNode.Attributes["CRITERIA"] != null ? indexNode.Attributes["CRITERIA"].Value.Replace("docnbr=", "") : "";
                        //try to valid doc nbr
                        if(docNumber != "" && !docNumber.Contains(@"\") && !docNumber.Contains("/"))
                        {
                            // The document number is used as a name pattern, so this finds every
                            // directory with that name at any depth under i_EOPath. The path check
                            // above keeps it a single name.
                            string[] eoDir = Directory.GetDirectories(i_EOPath, docNumber, SearchOption.AllDirectories);
                            // A break below leaves only the loop over files, so later matching
                            // directories are still searched and can overwrite a revision found
                            // earlier.
                            foreach (string dir in eoDir)
                            {
                                bool isFromXslfo = false;
                                // The first choice is a file named after the document. Failing
                                // that, any "*93R*.xml" file in the directory is used, and the
                                // isFromXslfo flag switches to the other way of reading the
                                // revision.
                                string[] eoFile = Directory.GetFiles(dir, docNumber + ".xml", SearchOption.AllDirectories);
                                if (eoFile.Length == 0)
                                {
                                    eoFile = Directory.GetFiles(dir, "*93R*.xml", SearchOption.AllDirectories);
                                    if (eoFile.Length == 0)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        isFromXslfo = true;
                                    }
                                }
                                foreach (string eofile in eoFile)
                                {
                                    XmlDocument eoDocument = new XmlDocument();
                                    // With no resolver, Load does not fetch external DTDs or
                                    // entities referenced by the file.
                                    eoDocument.XmlResolver = null;
                                    try
                                    {
                                        eoDocument.Load(eofile);
                                    }
                                    catch
                                    {
                                        //unknow document type
                                        continue;
                                    }
                                    if (isFromXslfo)
                                    {
                                        // For the fallback files, the revision is the text of the
                                        // last matching inlineSignificantData element. A file with
                                        // no match is skipped without checking the root
                                        // attributes.
                                        XmlNodeList revNode = eoDocument.SelectNodes("//eoRevisionInfo/eoTopic/eoTopicContent/para/inlineSignificantData[@significantParaDataType='psd52']");
                                        if (revNode.Count > 0)
                                        {
                                            revNumber = revNode[revNode.Count - 1].InnerText;
                                            break;
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                    //extract revnbr
                                    if (eoDocument.DocumentElement.Attributes["revnbr"] != null)
                                    {
                                        revNumber = eoDocument.DocumentElement.Attributes["revnbr"].Value;
                                        break;
                                    }
                                    //else try to extract REVNBR
                                    if (eoDocument.DocumentElement.Attributes["REVNBR"] != null)
                                    {
                                        revNumber = eoDocument.DocumentElement.Attributes["REVNBR"].Value;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                int val = -1;
                // A numeric revision is padded to two digits, so "3" becomes "03" while "12" and
                // "123" stay as they are. Any non-numeric text such as "A" is kept as it is.
                if (Int32.TryParse(revNumber, out val))
                {
                    REVNO = val.ToString("00");
                }
                else
                {
                    REVNO = revNumber;
                }

                // Parsed with the current culture but always formatted as dd/MM/yyyy. A missing
                // PRINTDATE, PRINTTIME or QUALITY is left empty, like the fields above.
                PRINTDATE = node3.Attributes["PRINTDATE"] != null ? DateTime.Parse(node3.Attributes["PRINTDATE"].Value).ToString("dd/MM/yyyy", new System.Globalization.CultureInfo("en-US")) : "";
                PRINTTIME = node3.Attributes["PRINTTIME"] != null ? node3.Attributes["PRINTTIME"].Value : "";
                // QAF comes from the FORMNO attribute of AJCPFORMAT/QUALITY under AJCPPUB, and
                // QUALITY takes that element's inner text.
                QAF = node1.SelectSingleNode("AJCPFORMAT/QUALITY/@FORMNO") != null ? node1.SelectSingleNode("AJCPFORMAT/QUALITY/@FORMNO").Value : "";
                QUALITY = node1.SelectSingleNode("AJCPFORMAT/QUALITY") != null ? node1.SelectSingleNode("AJCPFORMAT/QUALITY").InnerText : "";
                if (LabelAmmRevDate)
                {
                    // A RevisionDate that DateTime.Parse rejects throws here, after the other
                    // fields are set, so the catch below skips the final XMLWrite.
                    AmmRevDate = DateTime.Parse(MRO_CONTEXT.CurrentManual.RevisionDate).ToString("dd/MM/yyyy", new System.Globalization.CultureInfo("en-US"));
                }
                    
                XMLWrite();
            }
            catch (Exception)
            {
            }
        }


    }
}
