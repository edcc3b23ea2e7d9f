/*
 * Defines the screen objects that are laid out and then written out as text records. A shared base
 * keeps position, size, z-order and visibility in an area object and the click behavior in an
 * action object, and exposes both through flat properties. Labels, text pads, pictures and load
 * areas add their own styling fields. Each of them writes itself either as an XML-like row element
 * or as a star-delimited line through tmp_print. Objects bound to a record set collect attribute
 * pairs that RecordSetToString emits. A static counter numbers every object as it is constructed,
 * and ActionType assignments are remapped according to the globally selected launch mode.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ServiceBoot
{
    public class TalledorConst
    {
        public static int MAX_CARAC = 280;
        /// <summary>
        /// Indexed by the integer value of ActionNameEnum when TalledorAction sets its name, so
        /// entry order has to follow the enum order; EXECUTE gets its name separately instead of
        /// from this array.
        /// </summary>
        public static string[] ACTION_NAMES = new string[] {"NONE","UPDATE","SEND","GOTO","PREVIOUS","NEXT","SCRIPT","RUN","PCALL","SCROLLV","SCROLLH","TRANSAC","WIFI","END"};
    }

    public class TalledorAction
    {
        /// <summary>
        /// Type and name start as NONE and entry 0, so a default-constructed action already has a
        /// matching pair.
        /// </summary>
        private ActionNameEnum m_ActionType = ActionNameEnum.NONE;
        private string m_ActionName = TalledorConst.ACTION_NAMES[0];
        public string ProcessName = "";
        public int SenderId = 0;
        public ActionNameEnum ActionType
        {
            get { return m_ActionType; }
            // Keeps ActionName in step with the type. EXECUTE gets its literal name and returns
            // early. Any other value is looked up by position in ACTION_NAMES and must fall within
            // its 14 entries, or the indexing throws IndexOutOfRangeException.
            set
            {
                m_ActionType = value;
                if (m_ActionType == ActionNameEnum.EXECUTE) 
                {
                    m_ActionName = "EXECUTE";
                    return;
                }
                m_ActionName = TalledorConst.ACTION_NAMES[(int)value];
            }
        }
        public string ActionName
        {
            get { return m_ActionName; }
        }
        public TalledorAction() { }
        public TalledorAction (ActionNameEnum i_ActionType, string i_ProcessName, int i_SenderId = 0)
        {
            ActionType = i_ActionType;
            ProcessName = i_ProcessName;
            SenderId = i_SenderId;
        }
        public static TalledorAction NONE() { return new TalledorAction (ActionNameEnum.NONE, "", 0); }
    }

    /// <summary>
    /// Geometry and visibility of one object; TalledorObject owns one instance and forwards its
    /// position properties to it.
    /// </summary>
    public class TalledorArea
    {
        public int Zorder = 0;
        public int Left = 0;
        public int Top = 0;
        public int Width = 0;
        public int Height = 0;
        public string Id = "";
        public VisiblityEnum Visible = VisiblityEnum.visible;
        public override string ToString ()
        {
            // Visible is written as its integer value, not its name.
            return "<row " +
            "id=\"" + Id + "\" " +
            "zorder=\"" + Zorder.ToString () + "\" " +
            "visible=\"" + ((int)Visible).ToString() + "\" " +
            "left=\"" + Left.ToString () + "\" " +
            "top=\"" + Top.ToString () + "\" " +
            "width=\"" + Width.ToString () + "\" " +
            "height=\"" + Height.ToString () + "\"" +
            "/>";
        }
    }
    public class TalledorObject
    {
        protected int _index = 0;
        protected int _key_mapping = 0;
        protected int _transition = 0;
        /// <summary>
        /// Shared by all TalledorObject instances, subclasses included, and incremented once per
        /// construction.
        /// </summary>
        protected static int _number = 0;
        protected int _numero = 0;
        protected string _id = "";
        protected TalledorArea _area;
        protected TalledorAction _action;
        protected TalledorRecordSet _talledor_record_set = null;

        /// <summary>
        /// Property-to-record-field pairs written by RecordSetToString; calling AddAttribute again
        /// with the same name replaces the earlier value.
        /// </summary>
        Dictionary<string, string> _attributes = new Dictionary<string, string> ();


        public TalledorObject ()
        {
            _area = new TalledorArea ();
            _action = new TalledorAction ();
            // Incremented before copying, so the first object created after the counter is reset
            // to 0 gets Numero 1.
            _number++;
            _numero = _number;
        }
        public static int Number
        {
            get { return _number; }
            // Setting this restarts numbering only for objects created afterwards; existing
            // objects keep their Numero.
            set { _number = value; }
        }
        public int Numero
        {
            get { return _numero; }
        }
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }
        public int Top
        {
            get { return _area.Top; }
            set { _area.Top = value; }
        }
        public int Height
        {
            get { return _area.Height; }
            set { _area.Height = value; }
        }
        /// <summary>
        /// Derived, not stored: Top 20 and Height 30 give 50.
        /// </summary>
        public int Bottom
        {
            get { return _area.Top + _area.Height; }
        }
        public int Left
        {
            get { return _area.Left; }
            set { _area.Left = value; }
        }
        public int Width
        {
            get { return _area.Width; }
            set { _area.Width = value; }
        }
        public int Right
        {
            get { return _area.Left + _area.Width; }
        }
        public int Zorder
        {
            get { return _area.Zorder; }
            set { _area.Zorder = value; }
        }
        public string ActionName
        {
            get { return _action.ActionName; }
        }
        public ActionNameEnum ActionType
        {
            get { return _action.ActionType; }
            // UPDATE and EXECUTE are not stored as given; the stored type depends on
            // Ressources.SelectedMode. UPDATE stays UPDATE only in OnLineUpdate and otherwise
            // becomes SCRIPT or SEND with process name PROCESS. EXECUTE becomes SCRIPT or SEND. If
            // the mode matches none of the listed cases, the previous action type is left
            // unchanged.
            set
            {
                if (value == ActionNameEnum.UPDATE)
                {
                    switch (Ressources.SelectedMode)
                    {
                        case LaunchModeEnum.OnLineUpdate:
                            _action.ActionType = value;
                            break;
                        case LaunchModeEnum.OffLineScript:
                        case LaunchModeEnum.OffLineScriptWebService:
                            _action.ActionType = ActionNameEnum.SCRIPT;
                            // Overwrites any process name set earlier, so a caller's own
                            // ProcessName has to be set after ActionType to survive.
                            ProcessName = "PROCESS";
                            break;
                        case LaunchModeEnum.OnLineSend:
                            _action.ActionType = ActionNameEnum.SEND;
                            ProcessName = "PROCESS";
                            break;
                    }
                }
                else if (value == ActionNameEnum.EXECUTE)
                {
                    switch (Ressources.SelectedMode)
                    {
                        case LaunchModeEnum.OnLineUpdate:
                        case LaunchModeEnum.OffLineScript:
                            _action.ActionType = ActionNameEnum.SCRIPT;
                            break;
                        case LaunchModeEnum.OnLineSend:
                        case LaunchModeEnum.OffLineScriptWebService:
                            _action.ActionType = ActionNameEnum.SEND;
                            break;
                    }
                }
                else if (value == ActionNameEnum.PREVIOUSPAGE)
                {
                    _action.ActionType = value;
                    // Writes the field directly, so the KeyMapping setter's rule that sets
                    // Transition to 4 does not run here.
                    _key_mapping = 921;
                }
                else _action.ActionType = value;
            }
        }
        public string ProcessName
        {
            get { return _action.ProcessName; }
            set { _action.ProcessName = value; }
        }
        public int SenderId
        {
            get { return _action.SenderId; }
            set { _action.SenderId = value; }
        }
        public VisiblityEnum Visible
        {
            get { return _area.Visible; }
            set { _area.Visible = value; }
        }

        public int KeyMapping
        {
            get { return _key_mapping; }
            set
            {
                _key_mapping = value;
                // Key mapping 921 also forces transition 4; other values leave Transition as it
                // was.
                if (value == 921) _transition = 4;
            }
        }
        public int Transition
        {
            get { return _transition; }
            set { _transition = value; }
        }
        public TalledorRecordSet RecordSet
        {
            get { return _talledor_record_set; }
            set { _talledor_record_set = value; }
        }
        public void AddAttribute ( String name, String value)
        {
            _attributes[name] =  value;
        }
        public String RecordSetToString ()
        {
            // Requires RecordSet to be set, since a null record set throws NullReferenceException
            // here. Mode 2 identifies the row by this object's Numero, and any other mode
            // identifies it by Id. For example, Numero 7 with the single attribute Caption=item_id
            // gives AltObjID="7" Caption="item_id".
            if (_talledor_record_set.Mode == 2)//complet RS
            {
                String tmp = " AltObjID=\"" + Numero.ToString() + "\"";
                foreach ( String key in _attributes.Keys)
                {
                    tmp += " " + key + "=\"" + _attributes[key] + "\" ";
                }
                return tmp;
            }
            else //partial RS
            {
                String tmp = " RecordID=\"" + Id + "\"";
                foreach (String key in _attributes.Keys)
                {
                    tmp += " " + key + "=\"" + _attributes[key] + "\" ";
                }
                return tmp;
            }

        }
        public override string ToString ()
        {
            return "<row " +
                "id=\"" + Id + "\" " +
                "number=\"" + Number.ToString() + "\" " +
                "index=\"" + Index.ToString () + "\" " +
                "zorder=\"" + Zorder.ToString () + "\" " +
                "left=\"" + Left.ToString () + "\" " +
                "top=\"" + Top.ToString () + "\" " +
                "width=\"" + Width.ToString () + "\" " +
                "height=\"" + Height.ToString () + "\" " +
                "/>";
        }

        /// <summary>
        /// Subclasses override this to write their star-delimited record; the base writes an empty
        /// string.
        /// </summary>
        public virtual string tmp_print ()
        {
            return "";
        }

        public bool HasAttribute ( string att_name )
        {
            return _attributes.ContainsKey (att_name);
        }
    }
    public class TalledorLabel : TalledorObject
    {
        public string Caption = "";
        /// <summary>
        /// Colors are nine-character strings copied into the output as they are.
        /// </summary>
        public string ForeColor = "000000000";
        public string BackColor = "255255255";
        public BackGroundTypeEnum BackGroundType = BackGroundTypeEnum.opaque;
        public int FontSize = 17;
        public string FontName = "Courier New";
        public FontStyleEnum FontStyle = FontStyleEnum.bold;
        public TextAlign TextAlign;



        public int AdjustFontSize
        {
            get {
                return FontSize;
            }
        }

        public override string ToString ()
        {
            // backcolor is forced to 000000000 when the background is transparent, and
            // backgroundtype and visible are written as integers.
            return "<row " +
                "id=\"" + Id + "\" " +
                "textalign=\"" + TextAlign.ToString () + "\" " +
                "fontsize=\"" + FontSize.ToString () + "\" " +
                "fontstyle=\"" + FontStyle.ToString () + "\" " +
                "forecolor=\"" + ForeColor + "\" " +
                "backcolor=\"" + (BackGroundType == BackGroundTypeEnum.transparent ? "000000000" : BackColor) + "\" " +
                "backgroundtype=\"" + ((int)BackGroundType).ToString () + "\" " +
                "fontname=\"" + FontName + "\" " +
                "index=\"" + Index.ToString () + "\" " +
                "number=\"" + Number.ToString () + "\" " +
                "zorder=\"" + Zorder.ToString () + "\" " +
                "visible=\"" + ((int)Visible).ToString () + "\" " +
                "left=\"" + Left.ToString () + "\" " +
                "top=\"" + Top.ToString () + "\" " +
                "width=\"" + Width.ToString () + "\" " +
                "height=\"" + Height.ToString () + "\" " +
                "caption=\"" + Caption + "\" " +
                "action=\"" + ActionName + "\" " +
                "process=\"" + ProcessName + "\" " +
                "senderid=\"" + SenderId.ToString () + "\" " +
                "/>";
        }
        /// <summary>
        /// Writes the same fields as ToString with prefix before each attribute name and without
        /// the row tags, but backgroundtype is written as the enum name instead of its integer.
        /// </summary>
        public string print ( string prefix )
        {
            return prefix+"id=\"" + Id + "\" " +
                prefix+"textalign=\"" + TextAlign.ToString () + "\" " +
                prefix+"fontsize=\"" + FontSize.ToString () + "\" " +
                prefix+"fontstyle=\"" + FontStyle.ToString () + "\" " +
                prefix+"forecolor=\"" + ForeColor + "\" " +
                prefix+"backcolor=\"" + (BackGroundType == BackGroundTypeEnum.transparent ? "000000000" : BackColor) + "\" " +
                prefix + "backgroundtype=\"" + BackGroundType.ToString() + "\" " +
                prefix + "fontname=\"" + FontName + "\" " +
                prefix+"index=\"" + Index.ToString () + "\" " +
                prefix+"number=\"" + Number.ToString () + "\" " +
                prefix+"zorder=\"" + Zorder.ToString () + "\" " +
                prefix+"visible=\"" + ((int)Visible).ToString () + "\" " +
                prefix+"left=\"" + Left.ToString () + "\" " +
                prefix+"top=\"" + Top.ToString () + "\" " +
                prefix+"width=\"" + Width.ToString () + "\" " +
                prefix+"height=\"" + Height.ToString () + "\" " +
                prefix+"caption=\"" + Caption + "\" " +
                prefix+"action=\"" + ActionName + "\" " +
                prefix+"process=\"" + ProcessName + "\" " +
                prefix+"senderid=\"" + SenderId.ToString () + "\""

                ;
        }
        public override string tmp_print ()
        {
            // Record layout is Numero, a comma, the LABEL_TXT tag, then geometry, style, caption
            // and action fields, ending with a double star. The field after Transition is the
            // literal -1, and a GOTOPAGE action writes 0 instead of SenderId. Fields are
            // positional, so adding or moving one shifts every field after it.
            return Numero.ToString () + ",**LABEL_TXT*" +
                Zorder.ToString () + "*" +
                Index.ToString () + "*" +
                KeyMapping.ToString () + "*" +
                Transition.ToString () + "*-1*" +
                Left.ToString () + "*" +
                Top.ToString () + "*" +
                Width.ToString () + "*" +
                Height.ToString () + "*" +
                ((int)Visible).ToString () + "*" +
                ((int)BackGroundType).ToString () + "*" +
                FontName + "*" +
                FontSize.ToString () + "*" +
                ((int)FontStyle).ToString () + "*" +
                ForeColor + "*" +
                BackColor + "*" +
                ((int)TextAlign).ToString () + "*" +
                Caption + "*" +
                ActionName + "*" +
                (ActionType == ActionNameEnum.GOTOPAGE ? "0" : SenderId.ToString ()) +
                "*" + ProcessName + "**";
        }
    }

    public class TalledorLoad : TalledorObject
    {
        public int Type = 0;
        public int Range = 0;
        public bool ZoomFactor = false;
        public string ScrollBarColor = "000000000";
        public string ScrollBarHeight = "1";
        public string File = "";
        public int IndexZoomFactor = 0;
        /// <summary>
        /// These field initializers run before the base constructor, so the two text pads take
        /// counter values before the load object does: with the counter at 10, the pads get 11 and
        /// 12 and the load gets 13.
        /// </summary>
        public TalledorTextPad RelatedTextPad = new TalledorTextPad ();
        public TalledorTextPad ZoomFactorTextPad = new TalledorTextPad ();

        public override string tmp_print ()
        {
            // Fields after the index are a fixed 0, Range and Type, then geometry, scroll bar
            // color and height, and File.
            return Numero.ToString () + ",**LOAD*" + Zorder.ToString () + "*" + Index.ToString () + "*0*" + Range.ToString () + "*" + Type.ToString () + "*"
                + Left.ToString () + "*" + Top.ToString () + "*" + Width.ToString () + "*"
                + Height.ToString () + "*" + ScrollBarColor + "*" + ScrollBarHeight + "*"
                + File + "**";
        }

    }

    public class TalledorPicture : TalledorObject
    {
        private static Dictionary<string,TalledorPicture> m_History = new Dictionary<string,TalledorPicture>();
        private BackGroundTypeEnum m_BackgroundType = BackGroundTypeEnum.transparent;
        private string m_FilePath = "";
        /// <summary>
        /// A struct, so until it is assigned its width and height are 0 and BitmapWidth and
        /// BitmapHeight report "0".
        /// </summary>
        private TalledorSize m_BitmapSize;

        //for alternative records
        public string BitmapWidth
        {
            get { return m_BitmapSize.Width.ToString(); }
        }
        //for alternative records
        public string BitmapHeight
        {
            get { return m_BitmapSize.Height.ToString(); }
        }
        //for alternative records
        public string NBFiles
        {
            get { return m_BitmapSize.Height.ToString(); }
        }
        public string FilePath
        {
            get { return m_FilePath; }
            set {
                // Stores the given path with its extension replaced by .apx and keeps the
                // directory: img/logo.png becomes img/logo.apx, and a bare logo.png becomes
                // logo.apx.
                m_FilePath = Path.Combine(Path.GetDirectoryName(value), 
                    Path.GetFileNameWithoutExtension(value) + ".apx");
            }
        }
        public string Name
        {
            get {
                // Checks the disk on every read: it returns the file name only when the .apx file
                // exists, otherwise an empty string, which then goes into the picture record.
                if (File.Exists(m_FilePath)) 
                {
                    return Path.GetFileName(m_FilePath);
                }
                else 
                {
                    return "";
                }
            }
        }

        public BackGroundTypeEnum BackGroundType
        {
            get { return m_BackgroundType; }
            set { m_BackgroundType = value; }
        }


        #region TempPrint
        public override string tmp_print ()
        {
            // Same leading fields as the label record up to BackGroundType, followed by bitmap
            // height, bitmap width, file count, file name, action, sender id and process.
            return  Numero.ToString() + ",**PICTURE*" +
                Zorder.ToString() + "*" +
                Index.ToString() + "*" +
                KeyMapping.ToString() + "*" +
                Transition.ToString() + "*-1*" +
                Left.ToString() + "*" +
                Top.ToString() + "*" +
                Width.ToString() + "*" +
                Height.ToString() + "*" +
                ((int)Visible).ToString () + "*"  +
                ((int)BackGroundType).ToString () + "*" +
                BitmapHeight + "*" +
                BitmapWidth + "*" +
                NBFiles + "*" +
                Name + "*"+
                ActionName + "*" +
                SenderId.ToString() + "*" +
                ProcessName + "**";
        }
        #endregion
    }
    /// <summary>
    /// Label subclass whose record uses the TEXT_PAD tag and adds a Type field.
    /// </summary>
    public class TalledorTextPad : TalledorLabel
    {
        public int Type = 0;
        #region TempPrint
        public override string tmp_print ()
        {
            // Key mapping and transition are written as fixed zeros instead of the inherited
            // values, and TextAlign and the action fields are left out; Type and a trailing 0
            // close the record.
            return Numero.ToString () + ",**TEXT_PAD*" +
                Zorder.ToString () + "*" +
                Index.ToString () + "*0*0*-1*" +
                Left.ToString () + "*" +
                Top.ToString () + "*" +
                Width.ToString () + "*" +
                Height.ToString () + "*" +
                ((int)Visible).ToString () + "*" +
                ((int)BackGroundType).ToString () + "*" +
                FontName + "*" +
                FontSize.ToString () + "*" +
                ((int)FontStyle).ToString () + "*" +
                ForeColor + "*" +
                BackColor + "*" +
                Caption + "*" +
                Type.ToString () + "*0**"
                ;
        }
        #endregion
    }


    public struct TalledorSize
    {
        private int _width;
        private int _height;

        public TalledorSize ( int width, int height)
        {
            _width = width;
            _height = height;
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }
        public int Height
        {
            get { return _height; }
            set { _height = value; }
        }
    }

    public class TalledorRectangle
    {
        private int m_Left = 0;
        private int m_Top = 0;
        private int m_Width = 0;
        private int m_Height = 0;

        public int Left
        {
            get { return m_Left; }
            set { m_Left = value; }
        }
        public int Top
        {
            get { return m_Top; }
            set { m_Top = value; }
        }
        public int Width
        {
            get { return m_Width; }
            set { m_Width = value; }
        }
        public int Height
        {
            get { return m_Height; }
            set { m_Height = value; }
        }
        public int Bottom
        {
            get { return m_Top + m_Height; }
        }
        public int Right
        {
            get { return m_Left + m_Width; }
        }


        public TalledorRectangle ( int i_Width, int i_Height)
        {
            SetSize (i_Width, i_Height);
        }
        /// <summary>
        /// Chains to the size constructor first, then sets the position.
        /// </summary>
        public TalledorRectangle ( int i_Left, int i_Top, int i_Width, int i_Height) : this (i_Width, i_Height)
        {
            SetPosition (i_Left, i_Top);
        }
        /// <summary>
        /// Copies the object's current geometry as integers, so later changes to the object do not
        /// move the rectangle.
        /// </summary>
        public TalledorRectangle ( TalledorObject i_Object) : this (i_Object.Left, i_Object.Top, i_Object.Width, i_Object.Height) { }


        public void SetPosition ( int i_Left, int i_Top)
        {
            m_Left = i_Left;
            m_Top = i_Top;
        }
        public void SetSize ( int i_Width, int i_Height)
        {
            m_Width = i_Width;
            m_Height = i_Height;
        }
        /// <summary>
        /// Returns a new rectangle and leaves this one unchanged: (10,20,100,50) with thickness 5
        /// gives (15,25,90,40). A thickness over half the width or height yields a negative size.
        /// </summary>
        public TalledorRectangle RemoveBorders ( int i_BorderThickness)
        {
            //Removes i_BorderThickness from each side
            return new TalledorRectangle (m_Left + i_BorderThickness,m_Top + i_BorderThickness,
                m_Width - (2 * i_BorderThickness),m_Height - (2 * i_BorderThickness));
        }
    }
}
