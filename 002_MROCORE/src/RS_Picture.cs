using System.IO;
using System.Xml;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    /// <summary>
    /// Recordset "TEXT_PICTURE" of the picture pane: the picture shown, whether the pane is open, and
    /// whether the picture is an interactive (VRML) one. Its rows are those of the pane's layout
    /// beside the text (TEXT_PICTURE_COLLAPSE.xml, written at start), with the picture and its title.
    /// </summary>
    public class RS_Picture : TalledorRecordset
    {
        #region Fields ***
        public bool Visible = false;
        public bool VRML = false;
        public string FileName = "";
        public string Title = "";
        #endregion

        #region Properties ***
        public override string Name => "TEXT_PICTURE";
        #endregion

        #region Constructors ***
        public RS_Picture()
        {
            Init();
        }
        #endregion

        #region Methods ***
        public override void Clean()
        {
            Visible = false;
            VRML = false;
            FileName = "";
            Title = "";
        }

        public override void Init()
        {
            Clean();
            XMLWrite();
        }

        public override void XMLWrite()
        {
            BeginWrite();
            string l_Layout = Path.Combine(TalledorServiceBuilder.WorkingDir, Name + "_COLLAPSE.xml");
            if (File.Exists(l_Layout))
            {
                XmlDocument l_Doc = new XmlDocument();
                l_Doc.Load(l_Layout);
                foreach (XmlElement l_Node in l_Doc.SelectNodes("//row"))
                {
                    if (l_Node.GetAttribute("id") == "picture")
                    {
                        ROW_Picture l_Picture = new ROW_Picture(l_Node);
                        l_Picture.Visible = Visible;
                        l_Picture.FileName = FileName;
                        l_Picture.XMLWrite(p_RSWriter);
                        continue;
                    }
                    l_Node.SetAttribute("visible", Visible ? "1" : "0");
                    if (l_Node.GetAttribute("id") == "image_load")
                        l_Node.SetAttribute("file", FileName);
                    if (l_Node.GetAttribute("id") == "item_title")
                        l_Node.SetAttribute("text", Title);
                    l_Node.WriteTo(p_RSWriter);
                }
            }
            EndWrite();
        }
        #endregion
    }
}
