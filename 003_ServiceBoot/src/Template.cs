/*
 * Builds a service description as one XML string and saves it as a .srx file named after the page
 * number, with two project-wide type aliases declared here. Callers set PageNbr, add record sets,
 * objects and optionally pages, then choose one of three layouts. ToString puts every object on
 * the single page m_Page. ToString_MultiPage splits objects at invisible newpage labels added by
 * addPage, and ToString_forPdfPicture deals fixed groups of objects onto pages added by
 * addPagePDF_Picture. Each layout writes the same header, one Update element per record set, and
 * each object as an Object element holding 0, plus its tmp_print text.
 */
global using TemplatePageNbrEnum = MRO.CORE.ServicePageEnum;
global using SenderIDs = MRO.CORE.SendersIdEnum;
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using MRO.CORE;

namespace ServiceBoot
{
    public class Template
    {
        private int m_PageNbr = 0;
        public List<TalledorRecordSet> RsList { get { return m_RsList; } }

        /// <summary>
        /// Stays empty until PageNbr is set, so saving before that writes a file named just .srx.
        /// </summary>
        private string m_Name = "";
        private List<TalledorRecordSet> m_RsList = new List<TalledorRecordSet>();
        private List<TalledorObject> m_ObjectList = new List<TalledorObject>();
        /// <summary>
        /// Read only by ToString; the other two layouts use m_PageList instead.
        /// </summary>
        private TalledorPage m_Page = new TalledorPage();
        private List<TalledorPage> m_PageList = new List<TalledorPage>();
        private string m_strPageMultiple = "";


        /// <summary>
        /// Resets the static Number fields of TalledorObject and TalledorRecordSet, which every
        /// instance shares, so creating a new Template restarts them for all objects created
        /// afterwards.
        /// </summary>
        public Template()
        {
             ServiceBoot.TalledorObject.Number = 0;
             ServiceBoot.TalledorRecordSet.Number = 0;
        }

        public void Save_forPdfPicture(string output_folder)
        {
            // LoadXml parses the text first, so malformed output throws before any file is
            // written.
            XmlDocument source = new XmlDocument();
            source.LoadXml(this.ToString_forPdfPicture());
            // All three save methods target this same path, so a later save overwrites an earlier
            // one.
            source.Save(Path.Combine(output_folder, m_Name + ".srx"));
        }
        
        public void Save(string output_folder)
        {
            XmlDocument source = new XmlDocument();
            source.LoadXml(this.ToString());
            source.Save(Path.Combine(output_folder, m_Name + ".srx"));
        }
        
        public void SaveMultiPage(string output_folder)
        {
            XmlDocument source = new XmlDocument();
            // ToString_MultiPage appends a page to m_PageList on every call, so build the string
            // only once per save.
            source.LoadXml(this.ToString_MultiPage());
            source.Save(Path.Combine(output_folder, m_Name + ".srx"));
        }

        public int PageNbr
        {
            get { return m_PageNbr; }
            // Setting the number also names the template after the matching ServicePageEnum member
            // and adds an invisible text pad with Index 99 whose caption is the number. Each
            // assignment adds another such pad. Example: 12 gives the caption "12"; a value with
            // no enum member gives its digits as the Name.
            set
            {
                m_PageNbr = value;
                m_Name = ((ServicePageEnum)(value)).ToString();

                TalledorTextPad textpad = new TalledorTextPad();
                textpad.Visible = VisiblityEnum.invisible;
                textpad.Index = 99;
                textpad.Caption = value.ToString();
                AddObject(textpad);
            }
        }
        public string Name 
        {
            get { return m_Name; }
        }

        public TalledorPage Page
        {
            get { return m_Page; }
            set { m_Page = value; }
        }
      
        /// <summary>
        /// Each record set becomes one Update element and counts toward NumberOfUpdates, in the
        /// order added.
        /// </summary>
        public void AddRecordset(TalledorRecordSet rs)
        {
            m_RsList.Add(rs);
        }
        /// <summary>
        /// A TalledorLoad brings in its hidden text pads, which are added ahead of it so they come
        /// before the load object in the output.
        /// </summary>
        public void AddObject(TalledorObject obj)
        {
            // The related pad takes the load's Index as its own Index and, as text, as its Id. It
            // is added invisibly just before the load.
            if (obj is TalledorLoad)
            {
                TalledorLoad _Load = (obj as TalledorLoad);
                _Load.RelatedTextPad.Index = _Load.Index;

                _Load.RelatedTextPad.Visible = VisiblityEnum.invisible;
                _Load.RelatedTextPad.Id = _Load.Index.ToString();
                m_ObjectList.Add(_Load.RelatedTextPad);
                // With ZoomFactor set, a second invisible pad is added, indexed by IndexZoomFactor
                // and given the Id Index*100; for example, Index 7 gives Id "700".
                if (_Load.ZoomFactor)
                {
                    _Load.ZoomFactorTextPad.Index = _Load.IndexZoomFactor;
                    
                    _Load.ZoomFactorTextPad.Visible = VisiblityEnum.invisible;
                    _Load.ZoomFactorTextPad.Id =(_Load.Index * 100).ToString();
                    m_ObjectList.Add(_Load.ZoomFactorTextPad);
                }    
            }
            // The order in m_ObjectList is the output order in every layout.
            m_ObjectList.Add(obj);
        }

        /// <summary>
        /// Writes m_PageList.Count pages and no element for m_Page. Each page's own TalledorPage
        /// element comes first, followed by a fixed number of objects.
        /// </summary>
        public string ToString_forPdfPicture()
        {
            string res = null;
            // XmlDocument.Save writes the file in the encoding this declaration names, here
            // ISO-8859-1, while ToString declares UTF-8.
            res = "<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>";

            res = res + "<Service Creator=\"\">" + 
                                      "<ProcessInstr>SCDR=255247132 SFCR=000000000 LFCR=000141210 LUND</ProcessInstr>" + 
                                      "<Identifier ServiceName=\"MRO\" ServiceVersion=\"\" LastUpdate=\"2012-05-03T15:12:47\" TalledorVersion=\"4.0.0\"/>" + 
                                      "<Structure PageInit=\"0\" NumberOfPages=\"" + m_PageList.Count.ToString() +  "\"" +
                                      " NumberOfUpdates=\"" + m_RsList.Count.ToString() + "\"/>";



            foreach (TalledorRecordSet rs in m_RsList)
            {
                res = res + "<Update FileRoot=\"" + rs.Name + "\"" +
                                      " Mode=\"" + rs.Mode.ToString() + "\"" +
                                      " RecordKey=\"" + rs.RecordKey + "\"" +
                                      " Step=\"" + rs.VStep.ToString() + "\"" +
                                      " NbSteps=\"" + rs.NbStep.ToString() + "\"" +
                                      " Padding=\"" + rs.Padding.ToString() + "\"" +
                                      " UpdateIndex=\"" + rs.Index.ToString() + "\"/>";
            }
            
            // ObjCount walks m_ObjectList across pages. The first page takes objects 0 to 2 and
            // each later page takes the next two, so P pages need at least 2P+1 objects or the
            // indexing throws. Example: 3 pages use objects 0-2, 3-4 and 5-6.
            int ObjCount = 0;
            for (int i = 0; i < m_PageList.Count; i++)
            {
                if (ObjCount == 0)
                {
                    // NumberOfObjects is integer division plus one and is the same for every page;
                    // for example, 7 objects over 3 pages gives 7/3+1 = 3.
                    res = res + "<Page PageName=\"Page" + i.ToString() + "\"" +
                                " PageIndex=\"0\"" +
                                " Priority=\"0\" NumberOfObjects=\"" + ((m_ObjectList.Count / m_PageList.Count) + 1).ToString() + "\">" + m_PageList[i].ToString() ;
                    for (int j = 0; j <= 2; j++)
                    {
                        // WIFI objects are skipped only on the first page, and they still use up
                        // one of its three slots.
                        if (m_ObjectList[ObjCount].ActionType != ActionNameEnum.WIFI)
                        {
                            // There are four element shapes, repeated in every layout. Without a
                            // record set, GOTOPAGE adds PageName="$SenderId". With a record set,
                            // rs.ToString() and the object's RecordSetToString attributes come
                            // first, and PageName is added only if the object has no attribute of
                            // that name.
                            TalledorRecordSet rs = m_ObjectList[ObjCount].RecordSet;
                            if (rs == null)
                            {
                                if (m_ObjectList[ObjCount].ActionType == ActionNameEnum.GOTOPAGE)
                                {
                                    res = res + "<Object PageName=\"$" + m_ObjectList[ObjCount].SenderId.ToString() + "\">0," 
                                    + m_ObjectList[ObjCount].tmp_print()+ "</Object>";
                                }
                                else

                                res = res + "<Object>0,"
                                + m_ObjectList[ObjCount].tmp_print()   
                                + "</Object>";
                            }
                            else
                            {
                                if (m_ObjectList[ObjCount].ActionType == ActionNameEnum.GOTOPAGE)
                                {
                                    res = res + "<Object " + rs.ToString() + m_ObjectList[ObjCount].RecordSetToString() +
                                               (m_ObjectList[ObjCount].HasAttribute("PageName") ? "" : " PageName=\"$" + m_ObjectList[ObjCount].SenderId.ToString() + "\"")
                                                   + ">0," 
                                                   + m_ObjectList[ObjCount].tmp_print()+  "</Object>";

                                }
                                else
                                {
                                    res = res + "<Object " + rs.ToString() + m_ObjectList[ObjCount].RecordSetToString() + ">0," 
                                              + m_ObjectList[ObjCount].tmp_print()  + "</Object>";

                                }
                            }
                        }
                        // Advances even when a WIFI object was skipped.
                        ObjCount++;
                        
                    }
                }
                else
                {
                    res = res + "<Page PageName=\"Page" + i.ToString() + "\"" +
                                " PageIndex=\"0\"" +
                                " Priority=\"0\" NumberOfObjects=\"" + ((m_ObjectList.Count / m_PageList.Count) + 1).ToString() + "\">" + m_PageList[i].ToString();
                    // Later pages take exactly two objects, with no WIFI check.
                    for (int j = 0; j < 2; j++)
                    {
                        TalledorRecordSet rs = m_ObjectList[ObjCount].RecordSet;
                        if (rs == null)
                        {
                            if (m_ObjectList[ObjCount].ActionType == ActionNameEnum.GOTOPAGE)
                            {
                                res = res + "<Object PageName=\"$" + m_ObjectList[ObjCount].SenderId.ToString() + "\">0,"
                              + m_ObjectList[ObjCount].tmp_print()  + "</Object>";
                            }
                            else

                            res = res + "<Object>0," 
                            + m_ObjectList[ObjCount].tmp_print()  + "</Object>";
                          
                        }
                        else
	                    {
                            if (m_ObjectList[ObjCount].ActionType == ActionNameEnum.GOTOPAGE)
	                        {
                                res = res + "<Object " + rs.ToString() + m_ObjectList[ObjCount].RecordSetToString() +
                                           (m_ObjectList[ObjCount].HasAttribute("PageName") ? "" : " PageName=\"$" + m_ObjectList[ObjCount].SenderId.ToString() + "\"")
                                               + ">0,"
                                               + m_ObjectList[ObjCount].tmp_print()  +"</Object>";

	                        }
	                        else
	                        {
                                res = res + "<Object " + rs.ToString() + m_ObjectList[ObjCount].RecordSetToString() + ">0,"
                                          + m_ObjectList[ObjCount].tmp_print()  +"</Object>";
                            
	                        }
	                    }

                        ObjCount++;
                        
                    }
                }
                res = res + "</Page>";
            }
            res = res + "</Service>";
            return res;

        }


        /// <summary>
        /// Objects are split into pages at invisible labels whose ProcessName is newpage, as added
        /// by addPage. The labels themselves are not written.
        /// </summary>
        public string ToString_MultiPage()
        {
            string res = null;
            res = "<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?>";

            // NumberOfPages counts the extra page appended below, so it matches the number of
            // pages written.
            res = res + "<Service Creator=\"\">" +
                                      "<ProcessInstr>SCDR=255247132 SFCR=000000000 LFCR=000141210 LUND</ProcessInstr>" +
                                      "<Identifier ServiceName=\"MRO\" ServiceVersion=\"\" LastUpdate=\"2012-05-03T15:12:47\" TalledorVersion=\"4.0.0\"/>" +
                                      "<Structure PageInit=\"0\" NumberOfPages=\"" + (m_PageList.Count + 1).ToString() + "\"" +
                                      " NumberOfUpdates=\"" + m_RsList.Count.ToString() + "\"/>";



            foreach (TalledorRecordSet rs in m_RsList)
            {
                res = res + "<Update FileRoot=\"" + rs.Name + "\"" +
                                      " Mode=\"" + rs.Mode.ToString() + "\"" +
                                      " RecordKey=\"" + rs.RecordKey + "\"" +
                                      " Step=\"" + rs.VStep.ToString() + "\"" +
                                      " NbSteps=\"" + rs.NbStep.ToString() + "\"" +
                                      " Padding=\"" + rs.Padding.ToString() + "\"" +
                                      " UpdateIndex=\"" + rs.Index.ToString() + "\"/>";
            }

            // Appends a page on every call, which changes the template's state, so a second call
            // writes one more page than the first.
            m_PageList.Add(new TalledorPage());
            int ObjCount = 0;
            // Example: with objects A, a marker, B and C, and one addPage call, the list holds two
            // pages here. Page0 gets A, and Page1 gets B and C.
            for (int i = 0; i < m_PageList.Count; i++)
            {
                // NumberOfObjects is integer division plus two and is the same for every page; for
                // example, 9 objects over 2 pages gives 6.
                res = res + "<Page PageName=\"Page" + i.ToString() + "\"" +
                                " PageIndex=\"0\"" +
                                " Priority=\"0\" NumberOfObjects=\"" + ((m_ObjectList.Count / m_PageList.Count) + 2).ToString() + "\">" + m_PageList[i].ToString();
                for (int j = ObjCount; j < m_ObjectList.Count ; j++) 
                {
                    // Stepping ObjCount past the marker makes the next page start at the object
                    // after it.
                    if (m_ObjectList[j].ProcessName == "newpage")
                    {
                        ObjCount++;
                        break;
                    }
                    TalledorRecordSet rs = m_ObjectList[j].RecordSet;
                    if (rs == null)
                    {
                        if (m_ObjectList[j].ActionType == ActionNameEnum.GOTOPAGE)
                        {
                            res = res + "<Object PageName=\"$" + m_ObjectList[j].SenderId.ToString() + "\">0," + m_ObjectList[j].tmp_print() + "</Object>";
                        }
                        else
                        {
                            res = res + "<Object>0," + m_ObjectList[j].tmp_print() + "</Object>";
                        }
                    }
                    else
                    {
                        if (m_ObjectList[j].ActionType == ActionNameEnum.GOTOPAGE)
                        {
                            res = res + "<Object " + rs.ToString() + m_ObjectList[j].RecordSetToString() +
                                       (m_ObjectList[j].HasAttribute("PageName") ? "" : " PageName=\"$" + m_ObjectList[j].SenderId.ToString() + "\"")
                                           + ">0," + m_ObjectList[j].tmp_print() + "</Object>";

                        }
                        else
                        {
                            res = res + "<Object " + rs.ToString() + m_ObjectList[j].RecordSetToString() + ">0," + m_ObjectList[j].tmp_print() + "</Object>";

                        }
                    }
                    ++ObjCount;

                }
                res = res + "</Page>";
            }
            
            res = res + "</Service>";
            
            
            return res;

        }
        /// <summary>
        /// Adds both a page and the invisible newpage marker label, so objects added afterwards
        /// land on the new page in ToString_MultiPage.
        /// </summary>
        public void addPage()
        {

            m_PageList.Add(new TalledorPage());
            TalledorLabel lab1 = new TalledorLabel();
            lab1.Visible = VisiblityEnum.invisible;
            lab1.ProcessName = "newpage";
            AddObject(lab1);
           
        }

        /// <summary>
        /// Adds only a page, with no marker, for the fixed object groups of ToString_forPdfPicture.
        /// </summary>
        public void addPagePDF_Picture()
        {
            m_PageList.Add(new TalledorPage());

        }

        /// <summary>
        /// Single-page layout: NumberOfPages is always 1. NumberOfObjects is the object count plus
        /// one for m_Page's own element, which is written first.
        /// </summary>
        public override string ToString()
        {
            string res = null; 
            res = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";

            res = res + "<Service Creator=\"\">" + 
                                      "<ProcessInstr>SCDR=255247132 SFCR=000000000 LFCR=000141210 LUND</ProcessInstr>" + 
                                      "<Identifier ServiceName=\"MRO\" ServiceVersion=\"\" LastUpdate=\"2012-05-03T15:12:47\" TalledorVersion=\"4.0.0\"/>" + 
                                      "<Structure PageInit=\"0\" NumberOfPages=\"1\"" +
                                      " NumberOfUpdates=\"" + m_RsList.Count.ToString() + "\"/>"; 


            
            foreach (TalledorRecordSet rs in m_RsList)
            {
                res = res + "<Update FileRoot=\"" + rs.Name + "\"" + 
                                      " Mode=\"" + rs.Mode.ToString() + "\"" +
                                      " RecordKey=\"" + rs.RecordKey + "\"" +
                                      " Step=\"" + rs.VStep.ToString() + "\"" + 
                                      " NbSteps=\"" + rs.NbStep.ToString() + "\"" +
                                      " Padding=\"" + rs.Padding.ToString() + "\"" +
                                      " UpdateIndex=\"" + rs.Index.ToString() + "\"/>";
            }

            res = res + "<Page PageName=\"Page0\" PageIndex=\"0\"" +
                                " Priority=\"0\" NumberOfObjects=\"" + (m_ObjectList.Count + 1).ToString() + "\">" + m_Page.ToString();
            foreach (TalledorObject obj in m_ObjectList)
            {
                TalledorRecordSet rs = obj.RecordSet;
                if (rs == null)
                {
                    if (obj.ActionType == ActionNameEnum.GOTOPAGE)
                    {
                        res = res + "<Object PageName=\"$" + obj.SenderId.ToString() + "\">0," + obj.tmp_print()+ "</Object>";
                    }
                    else
                      
                        res = res + "<Object>0," + obj.tmp_print()  +  "</Object>";
                }
                else
                {
                    if (obj.ActionType == ActionNameEnum.GOTOPAGE)
                    {
                        res = res + "<Object " + rs.ToString() + obj.RecordSetToString() +
                                   (obj.HasAttribute("PageName") ? "" : " PageName=\"$" + obj.SenderId.ToString() + "\"")
                                       + ">0," 
                                       + obj.tmp_print()  + "</Object>";
                    }
                    else
                    {
                        res = res + "<Object " + rs.ToString() + obj.RecordSetToString() + ">0,"
                                   + obj.tmp_print()
                                  + "</Object>";
                    }
                }                
            }
            res = res + "</Page></Service>";

            // Reparsing normalizes the text and throws XmlException if the concatenated markup is
            // not well formed, for example when an attribute value contains a double quote.
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(res);
            return xml.OuterXml;

        }
    }
}
