using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Text;

namespace ImagerXA
{
    /// <summary>
    /// Principal class for Picture files handling
    /// </summary>
    public class Imager
    {

        /// <summary>
        /// logical numbering of instances
        /// </summary>
        public readonly int InstanceID;

        /// <summary>
        /// used in InstanceID increment
        /// </summary>
        private static int NextInstanceID = 0;

        /// <summary>
        /// static data, used to count the number of instances running simultanously
        /// </summary>
        private static long ClassInstanceCount = 0;
                    
        /// <summary>
        /// the last error description is stored in RetErrors property
        /// </summary>
        private string mvarRetError = "";

        /// <summary>
        /// input file name
        /// </summary>
        private string mvarInputFile;

        /// <summary>
        /// output file name
        /// </summary>
        private string mvarOutputFile;
        
        /// <summary>
        /// Algorithm parameter which specifies the size of the smallest region digitally encoded using the FRAME Method (as a multiple of 8X8 block), `below this threshold there is no local segmentation. The smaller this parameter is the higher is the compression factor.
        /// The threshold is set to MinFrameSize = 100 for the Standard Mode (MIN_FRAME_SIZE). This constraint ensures that the 
        /// computation time is reasonable while preserving the compression quality of the companion by using the the spatial redundancy of large color regions
        /// </summary>
        private int mvarMinFrameSize;

        /// <summary>
        /// Typical max size in Bytes of the companion (4Kbytes).
        /// </summary>
        private int mvarImFileSize;

        /// <summary>
        /// Using CIE model for measuring colors distance, the ColorDistMax parameter is the color distance measure which is the 
        /// maximum distance for 2 close pixelsto be considered to be the same color. Because of the thresholding effect generated at larger level of iteration, 
        /// the choice of this coefficient determines the subjective quality of the decompressed image. We noted that for CIE, ColorDistMax = 10 gives a very good fidelity over an (ab) color wheel 16 bits deep, 
        /// when the production of a 4Kbyte companion is required
        /// </summary>
        private int mvarDistMax;

        /// <summary>
        /// maximum number of main colors which are protected when the processing and the filter is applied. This option is especially useful when dealing with high quality picture.
        /// </summary>
        private int mvarMaxProtectedColors;

        /// <summary>
        /// algorithm parameter that specifies how many different colors with minor weight in the histogram are selected for building the palette, 
        /// each iteration erase the MinorColor which has the smallest weight in the histogram. 
        /// The choice of this parameter affects the quality of the black and white frontiers of the filtered image versus the filter’s compactness.
        /// </summary>
        private int mvarIterationMode;

        /// <summary>
        /// Image Quality = Image Quality applies to the quality of companion, maximum is 7, the higher it is, the better the quality
        /// </summary>
        private int mvarImQuality;

        /// <summary>
        /// the stuffinfg color is by default, grey
        /// </summary>
        private long mvarStuffingColor;

        /// <summary>
        /// debug mode, not use in the current release
        /// </summary>
        private bool mvarDebugMode;

        /// <summary>
        /// used to store critical colors, when referring to a reference color palette.
        /// </summary>
        private List<string> mvarCriticalColors = new List<string>(); 

        /// <summary>
        /// mask file name
        /// </summary>
        private string mvarMaskFile;

        /// <summary>
        /// companion file name
        /// </summary>
        private string mvarCpnFile;

        /// <summary>
        /// State of the image class instance state
        /// </summary>
        public enum FileContent { StaticImage, ActiveImageMaskCpn, ActiveImageCpn, ActiveImageMask };

        /// <summary>
        /// picture stored in memory
        /// </summary>
        public struct ImageType
        {
            public MemoryStream imStream;
            public int imWidth;
            public int imHeight;
            public int imStride;
        }

        /// <summary>
        /// the local image
        /// </summary>
        private ImageType ImgLocl;

        /// <summary>
        /// the mask image
        /// </summary>
        private ImageType ImgMask;

        /// <summary>
        /// holds the picture file’s content
        /// </summary>
        private FileContent Content;

        /// <summary>
        /// the companion memory stream
        /// </summary>
        private MemoryStream CpnX;
        
        /// <summary>
        /// the companion xml object
        /// </summary>
        private XmlDocument Cpn;

        /// <summary>
        /// configuration xml object
        /// </summary>
        private XmlDocument XMLConfig = new XmlDocument();

        /// <summary>
        /// used for returning results of methods
        /// </summary>
        private List<string> cRetImager = new List<string>();
        
        /// <summary>
        /// true = OK, false= KO
        /// </summary>
        private bool Ack;

        /// <summary>
        /// enable debug mode
        /// </summary>
        private bool FlagDebug;      
              
        /// <summary>
        /// Standard until a constructor or InitMode sets another mode; SavePicture uses it to
        /// choose between the Photo path and the general container path.
        /// </summary>
        private ModeEnum ConfigMode = ModeEnum.Standard; 

        #region constants
        private const int DIST_MAX = 10;
        private const int ITERATION_MODE = 2;
        private const int MAX_PROTECTED_COLORS = 8;
        private const int MIN_FRAME_SIZE = 100;
        private const int BINARY_ASCII = 0;
        private const int IM_QUALITY = 5; // optimized for decoding speed
        private const int IM_FILE_SIZE = 4000;
        /// <summary>
        /// Equal parts of 0x7F in each of the three low bytes, which gives the default grey used
        /// for stuffing.
        /// </summary>
        private const long STUFFING_COLOR = 0x7F7F7F;
        #endregion


        #region Constructor/Destructor

        /// <summary>
        /// Constructor, Standard Mode is selected
        /// </summary>
        /// <param name="ret_error"></param>
        public Imager(string ret_error = "")
        {
            ConfigMode = ModeEnum.Standard;
            // Ids come from a static counter shared by all instances: the first instance gets 0,
            // the next 1, and so on. The counter is never decremented.
            InstanceID = NextInstanceID;
            NextInstanceID++;
            // Counts live instances. The finalizer decrements it, so it only drops after garbage
            // collection, not when the caller stops using the object.
            ClassInstanceCount++;
            mvarImFileSize = Imager.IM_FILE_SIZE;

            // The array order is DistMax, IterationMode, MaxProtectedColors, MinFrameSize. All
            // three constructors read it in that order.
            int[] s = initMode();
            this.mvarDistMax = s[0];
            this.mvarIterationMode = s[1];
            this.mvarMaxProtectedColors = s[2];
            this.mvarMinFrameSize = s[3];

            this.mvarImQuality = IM_QUALITY;
            this.mvarStuffingColor = STUFFING_COLOR;

            mvarCriticalColors = new List<string>();
            cRetImager = new List<string>();

            this.mvarDebugMode = false;
            this.FlagDebug = this.mvarDebugMode;
            this.mvarRetError = ret_error;
        }

        /// <summary>
        /// use predifined configuration
        /// </summary>
        /// <param name="ImagerConfigFile"></param>
        /// <param name="ret_error"></param>
        public Imager(string ImagerConfigFile, string ret_error = "")
        {
            InstanceID = NextInstanceID;

            NextInstanceID++;
            ClassInstanceCount++;
            this.mvarImFileSize = IM_FILE_SIZE;
            // Values read from the file are range-checked in initMode. Out-of-range entries fall
            // back to the constants rather than failing, but a missing node or a non-numeric text
            // throws here.
            int[] s = initMode(ImagerConfigFile);

            // Set after initMode, so a configuration file always reports Mode as Custom.
            ConfigMode = ModeEnum.Custom;
            this.mvarDistMax = s[0];
            this.mvarIterationMode = s[1];
            this.mvarMaxProtectedColors = s[2];
            this.mvarMinFrameSize = s[3];
            this.mvarImQuality = IM_QUALITY;
            this.mvarStuffingColor = STUFFING_COLOR;

            this.mvarCriticalColors = new List<string>();
            this.cRetImager = new List<string>();
            this.mvarDebugMode = false;

            this.FlagDebug = this.mvarDebugMode;
            this.mvarRetError = ret_error;
        }

        /// <summary>
        /// choice of mode
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="ret_error"></param>
        public Imager(ModeEnum mode, string ret_error = "")
        {         
            InstanceID = NextInstanceID;
            NextInstanceID++;
            ClassInstanceCount++;
            mvarImFileSize = IM_FILE_SIZE;
            // The list must exist before InitMode, because the ATA branch clears and fills it
            // through SetAtaColors.
            mvarCriticalColors = new List<string>();
            // InitMode also stores the mode in ConfigMode, so it is not assigned again here.
            int[] s = InitMode(mode);

            this.mvarDistMax = s[0];
            this.mvarIterationMode = s[1];
            this.mvarMaxProtectedColors = s[2];
            this.mvarMinFrameSize = s[3];

            this.mvarImQuality = IM_QUALITY;
            this.mvarStuffingColor = STUFFING_COLOR;
            this.cRetImager = new List<string>();          
            this.mvarDebugMode = false;
            this.FlagDebug = this.mvarDebugMode;
            this.mvarRetError = ret_error;
        }

        /// <summary>
        /// Class destructor
        /// </summary>
        ~Imager()
        {
            ClassInstanceCount--;

            this.cRetImager = null;
            this.mvarCriticalColors = null;
            // CleanUp gives cRetImager a new empty list, so the instance can still record errors
            // after it has run.
            this.CleanUp();
        }

        public enum ModeEnum : int { Map, Standard, ThreeD, ATA, ExternalPalet ,Photo, Custom}

        /// <summary>
        /// Returns the four parameters in constructor order. ATA and ExternalPalet share the same
        /// numbers, but only ATA also loads the critical colour table.
        /// </summary>
        private int[] InitMode(ModeEnum mode)
        {
            this.ConfigMode = mode;
            switch (mode)
            {
                case ModeEnum.Map:
                    return new int[] { 7, 3, 16, 1000 };
                case ModeEnum.Standard:                
                    return new int[] { DIST_MAX, 2, 8, 150 };
                case ModeEnum.ThreeD:
                    // image qualité élevée
                    return new int[] { 7, 1, 8, 50 };
                case ModeEnum.ATA:
                    int[] s = { 20, 3, 18, 1000};
                    this.SetAtaColors();
                    return s;
                case ModeEnum.ExternalPalet:
                    return new int[] { 20, 3, 18, 1000 };
                default:
                    // Photo and Custom fall here and get the standard defaults, with MinFrameSize
                    // 100 instead of the 150 used by the Standard case.
                    return new int[] { DIST_MAX, 2, 8, MIN_FRAME_SIZE };
            }
        }

        /// <summary>
        /// initialze from a config xml file
        /// </summary>
        private int[] initMode(string ConfigFile)
        {
            XMLConfig.Load(ConfigFile);

            int[] s = new int[4];
            s[0] = Convert.ToInt32(this.XMLConfig.SelectSingleNode("ImagerConfig/DistMax").InnerText);
            s[1] = Convert.ToInt32(this.XMLConfig.SelectSingleNode("ImagerConfig/IterationMode").InnerText);
            s[2] = Convert.ToInt32(this.XMLConfig.SelectSingleNode("ImagerConfig/NbProtectedColors").InnerText);
            s[3] = Convert.ToInt32(this.XMLConfig.SelectSingleNode("ImagerConfig/MinFrameSize").InnerText);

            // Each value is kept only inside its range, otherwise the constant is used. For
            // example, DistMax 250 becomes 10, IterationMode 0 becomes 2, NbProtectedColors 1
            // becomes 8 and MinFrameSize 24 becomes 100.
            s[0] = Convert.ToInt32((s[0] >= 3 && s[0] < 200) ? s[0] : DIST_MAX);
            s[1] = Convert.ToInt32((s[1] >= 1 && s[1] <= 3) ? s[1] : ITERATION_MODE);
            s[2] = Convert.ToInt32((s[2] > 1 && s[2] < 33) ? s[2] : MAX_PROTECTED_COLORS);
            s[3] = Convert.ToInt32((s[3] > 24 && s[3] < 5000) ? s[3] : MIN_FRAME_SIZE);
            
            return s;
        }

        /// <summary>
        /// Default values for standard mode
        /// </summary>
        /// <returns></returns>
        private int[] initMode()
        {
            return new int[] { DIST_MAX, ITERATION_MODE, MAX_PROTECTED_COLORS, MIN_FRAME_SIZE };
        }


        /// <summary>
        /// CleanUp
        /// </summary>
        public void CleanUp()
        {
            // Only references are dropped here; the streams are not disposed, unlike in Clear.
            if (ImgLocl.imStream != null)
            {
                ImgLocl.imStream = null;
            }
            if (ImgMask.imStream != null)
            {
                ImgMask.imStream = null;
                ImgMask = new ImageType();
            }

            ImgMask = new ImageType();
            cRetImager = new List<string>();
        }
               
        /// <summary>
        /// color table selection
        /// </summary>
        private void SetAtaColors()
        {
            // Cleared first so that a repeated call does not duplicate entries. Each entry is a
            // comma-separated text of four components.
            mvarCriticalColors.Clear();
            mvarCriticalColors.Add("255, 255, 255, 255");
            mvarCriticalColors.Add("215, 215, 215, 255");
            mvarCriticalColors.Add("255, 255, 204, 255");
            mvarCriticalColors.Add("204, 255, 255, 255");
            mvarCriticalColors.Add("255,204, 255, 255");
            mvarCriticalColors.Add("0, 0, 255, 255");
            mvarCriticalColors.Add("204, 204, 204, 255");
            mvarCriticalColors.Add("255, 0, 0, 255");
            mvarCriticalColors.Add("255, 255, 0, 255");
            mvarCriticalColors.Add("0, 255, 255, 255");
            mvarCriticalColors.Add("0, 255, 0, 255");
            mvarCriticalColors.Add("255, 0, 255, 255");
            mvarCriticalColors.Add("255, 102, 0, 255");
            mvarCriticalColors.Add("204, 255, 204, 255");
            mvarCriticalColors.Add("204, 204, 102, 255");
            mvarCriticalColors.Add("255, 204, 153, 255");
            mvarCriticalColors.Add("255, 153, 0, 255");
        }
        #endregion

        #region publics functions

        /// <summary>
        /// debug mode
        /// </summary>
        public bool DebugMode
        {
            get { return mvarDebugMode; }
            // FlagDebug is kept equal to mvarDebugMode on every set.
            set { mvarDebugMode = value; FlagDebug = mvarDebugMode; }
        }

        /// <summary>
        /// used to stuff striped images
        /// </summary>
        public long StuffingColor
        {
            get { return mvarStuffingColor; }
            set { mvarStuffingColor = value; }
        }

        /// <summary>
        /// quality of the companion
        /// </summary>
        public int ImQuality
        {
            get { return mvarImQuality; }
            set { mvarImQuality = value; }
        }

        /// <summary>
        /// size of the smallest frame
        /// </summary>
        public int MinFrameSize
        {
            get { return mvarMinFrameSize; }
            set { mvarMinFrameSize = value; }
        }     

        /// <summary>
        /// number of colors which are protected when filter is applied
        /// </summary>
        public int MaxProtectedColors
        {
            get { return mvarMaxProtectedColors; }
            set { mvarMaxProtectedColors = value; }
        }

        public int DistMax
        {
            get { return mvarDistMax; }
            set { mvarDistMax = value; }
        }

        /// <summary>
        /// max file size of the companion
        /// </summary>
        public int ImFileSize
        {
            get { return mvarImFileSize; }
            set { mvarImFileSize = value; }
        }

         /// <summary>
        /// iteration mode
        /// </summary>
        public int IterationMode
        {
            get { return mvarIterationMode; }
            set { mvarIterationMode = value; }
        }

        /// <summary>
        /// used for critical color mappig
        /// </summary>
        public List<string> CriticalColors
        {
            get { return mvarCriticalColors; }
            // The caller's list is stored as is, so later changes made by the caller show up in
            // the next container save.
            set { mvarCriticalColors = value; }
        }

        public ModeEnum Mode
        {
            get { return ConfigMode; }
        }


        #region File Type Enumeration
        /// <summary>
        /// supported file formats
        /// </summary>
        public enum FileTypeEnum: int {APC=2,BJP=4,PUF=5,ANM=8,
                                    UnKnown=9,BMP=10,JPG=11,GIF=12,PNG=13,TIFF=14,APX_DX=15,APX_PH=16,IMT=17}

        #endregion

        public struct ImageProperties
        {
            public int hSize;
            public int vSize;
            public FileTypeEnum Encoding;
            public int NbFrames;
            public int NbMaskFrames;
            public bool HasCompanion;
            public long TotalFileSize;
        }
               
        /// <summary>
        /// contains the last error
        /// </summary>
        public string RetErrors
        {
            get { return mvarRetError; }
            set { mvarRetError = value; }
        }

        /// <summary>
        /// public method, for copying pictures
        /// </summary>
        /// <param name="A"></param>
        public void ToImgLocl(ref ImageType A)
        {
            // The struct is copied, but the stream inside it is the caller's object, so both sides
            // share the same pixel data.
            this.ImgLocl = A;
            // Content follows what is already loaded: no mask and no companion gives StaticImage,
            // a companion alone gives ActiveImageCpn, and any case with a mask gives StaticImage.
            if ((this.ImgMask.imStream == null) && ((object)this.CpnX == null))
            {
                this.Content = FileContent.StaticImage;
                return;
            }
            if ((this.ImgMask.imStream == null) && ((object)this.CpnX != null))
            {
                this.Content = FileContent.ActiveImageCpn;
                return;
            }
            this.Content = FileContent.StaticImage;
        }
        #endregion

        #region IOPictureFiles
        /// <summary>
        /// save picture into file
        /// </summary>
        /// <param name="i_OutFileName"></param>
        /// <returns></returns>
        public void SavePicture(string i_OutFileName)
        {
            this.mvarOutputFile = i_OutFileName;
            try
            {
                // The extension is compared in lower case, so ".PNG" and ".png" select the same
                // writer.
                switch (Path.GetExtension(i_OutFileName).ToLower())
                {
                    case ".bmp":
                        Ack = NativeBmp.SaveBMP(ref this.ImgLocl, this.mvarOutputFile, ref cRetImager);
                        break;
                    case ".png":
                        Ack = NativeBmp.SavePNG(ref this.ImgLocl, this.mvarOutputFile, ref cRetImager);
                        break;
                    case ".jpg":
                        Ack = NativeBmp.SaveJPG (ref this.ImgLocl, this.mvarOutputFile, ref cRetImager);
                        break;
                    // Which container writer runs depends on the mode first and then on Content.
                    // Photo mode uses the Bjx encoder, every other mode uses Apx with this
                    // instance's parameters.
                    case ".apx":
                        if (ConfigMode == ModeEnum.Photo)
                        {
                            // Photo mode
                            if (Content == FileContent.StaticImage)
                            {
                                // Photo mode passes the IM_QUALITY constant, not the ImQuality
                                // property.
                                MemoryStream mem = Bjx.GetBJXContainer(ref this.ImgLocl, this.mvarOutputFile, this.mvarImFileSize, this.mvarStuffingColor, ref cRetImager, IM_QUALITY);
                                Container.SaveContainer(ref mem, this.mvarOutputFile, ref cRetImager);
                            }
                            else if (Content == FileContent.ActiveImageMaskCpn)
                            {
                                // The mask is always encoded with fixed standard parameters (8
                                // protected colours, iteration 2, DIST_MAX, MIN_FRAME_SIZE). It
                                // gets a one-entry critical colour list in place of this
                                // instance's list.
                                List<string> Lib = new List<string>();
                                Lib.Add("0, 0, 0, 0");
                                MemoryStream memCpn = Bjx.GetBJXContainer(ref this.ImgLocl, this.mvarOutputFile, this.mvarImFileSize, this.mvarStuffingColor, ref cRetImager, IM_QUALITY);

                                MemoryStream memMask = Apx.GetAPXContainer(ref this.ImgMask, this.mvarOutputFile,
                                    this.mvarImFileSize, 8,
                                    2, DIST_MAX, MIN_FRAME_SIZE, ModeEnum.Standard,
                                    Lib, ref cRetImager);

                                // Combines the picture, the mask and the companion bytes into the
                                // single output file.
                                Ack = Container.Mux(this.mvarOutputFile, ref memCpn, ref memMask, ref this.CpnX);
                                Lib = null;
                            }
                            else if (Content == FileContent.ActiveImageCpn)
                            {
                                MemoryStream memCpn = Bjx.GetBJXContainer(ref this.ImgLocl, this.mvarOutputFile, this.mvarImFileSize, this.mvarStuffingColor, ref cRetImager, IM_QUALITY);

                                // Without a mask, only the picture and the companion are combined.
                                Ack = Container.Mux(this.mvarOutputFile, ref memCpn, ref this.CpnX);
                            }
                            else if (Content == FileContent.ActiveImageMask)
                                cRetImager.Add("No companion file available");
                        }
                        else
                        {
                            if (Content == FileContent.StaticImage)
                            {
                                MemoryStream mem = Apx.GetAPXContainer(ref this.ImgLocl, this.mvarOutputFile,
                                    this.mvarImFileSize, this.mvarMaxProtectedColors,
                                    this.mvarIterationMode, this.mvarDistMax, this.mvarMinFrameSize, this.ConfigMode,
                                    this.mvarCriticalColors, ref cRetImager);

                                Container.SaveContainer(ref mem, this.mvarOutputFile, ref cRetImager);

                            }
                            else if (Content == FileContent.ActiveImageMaskCpn)
                            {
                                List<string> Lib = new List<string>();
                                Lib.Add("0, 0, 0, 0");
                                MemoryStream memCpn = Apx.GetAPXContainer(ref this.ImgLocl, this.mvarOutputFile,
                                    this.mvarImFileSize, this.mvarMaxProtectedColors,
                                    this.mvarIterationMode, this.mvarDistMax, this.mvarMinFrameSize, this.ConfigMode,
                                    this.mvarCriticalColors, ref cRetImager);

                                MemoryStream memMask = Apx.GetAPXContainer(ref this.ImgMask, this.mvarOutputFile,
                                    this.mvarImFileSize, 8,
                                    2, DIST_MAX, MIN_FRAME_SIZE, ModeEnum.Standard,
                                    Lib, ref cRetImager);

                                Ack = Container.Mux(this.mvarOutputFile, ref memCpn, ref memMask, ref this.CpnX);
                                Lib = null;
                            }
                            else if (Content == FileContent.ActiveImageCpn)
                            {
                                MemoryStream memCpn = Apx.GetAPXContainer(ref this.ImgLocl, this.mvarOutputFile,
                                   this.mvarImFileSize, this.mvarMaxProtectedColors,
                                   this.mvarIterationMode, this.mvarDistMax, this.mvarMinFrameSize, ConfigMode,
                                   this.mvarCriticalColors, ref cRetImager);


                                Ack = Container.Mux(this.mvarOutputFile, ref memCpn, ref this.CpnX);
                            }
                            else if (Content == FileContent.ActiveImageMask)
                                cRetImager.Add("No companion file available");
                        }
                        break;
                    case ".msk":
                        // Only records an error when no mask is present. This branch writes no
                        // file.
                        if (Content != FileContent.ActiveImageMaskCpn)
                        {
                            cRetImager.Add("This file does not contain any mask file");
                        }
                        break;
                    case ".cpx":
                        if (Content == FileContent.ActiveImageMaskCpn || Content == FileContent.ActiveImageCpn)
                        {
                            // Writes the companion XML document loaded by OpenFile. A companion
                            // given only through OpenCpn is held in CpnX, not in Cpn.
                            Cpn.Save(this.mvarOutputFile);
                        }
                        else
                        {
                            cRetImager.Add("This file does not contain any companion file");
                        }
                        break;
                    default:
                        cRetImager.Add("ImagerXA DLL does not support the specified output file format");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are turned into messages so that every failure leaves through
                // ImagerExceptionHandler with code 1205.
                cRetImager.Add(ex.Message);
            }
            ImagerExceptionHandler(1205, "SavePicture");
        }

        /// <summary>
        /// open BMP file
        /// </summary>
        /// <param name="i_FileName"></param>
        /// <returns></returns>
        public void OpenBMPFile(string i_FileName)
        {
            this.mvarInputFile = i_FileName;
            // A file that is not BMP raises code 1230 here and never reaches the reader.
            if (PictProperties.GetFileType(this.mvarInputFile, ref cRetImager) != FileTypeEnum.BMP)
            {
               cRetImager.Add("Not a BMP File");
               ImagerExceptionHandler(1230, "Open BMP File");
            }
            try
            {
                NativeBmp.OpenBMP(ref this.ImgLocl, i_FileName, ref cRetImager);
            }
            catch (Exception Ex)
            {
                cRetImager.Add(Ex.Message);
            }
            ImagerExceptionHandler(1230, "Open BMP File");
        }
              
        /// <summary>
        /// opends a picture file and store it in ImageType
        /// </summary>
        /// <param name="i_FileName"></param>
        public void OpenFile(string i_FileName)
        {
            
            this.mvarInputFile = i_FileName;
            FileTypeEnum FileType = PictProperties.GetFileType(this.mvarInputFile, ref cRetImager);
            // The previous picture is replaced even if the new file turns out to be unsupported.
            ImgLocl = new ImageType();
          
            try
            {
                switch (FileType)
                {
                    case FileTypeEnum.BMP:
                        NativeBmp.OpenBMP(ref this.ImgLocl, this.mvarInputFile, ref cRetImager);
                        // Content is set directly only for BMP and PNG. The container readers set
                        // it themselves through the ref argument.
                        Content = FileContent.StaticImage;
                        break;
                    case FileTypeEnum.PNG:
                        JpgGifPngBmp.OpenSTD(ref this.ImgLocl, this.mvarInputFile, ref cRetImager);
                        Content = FileContent.StaticImage;
                        break;
                    case FileTypeEnum.APX_DX:
                        // The mask and the companion are reset before reading a container, so data
                        // from an earlier file cannot remain.
                        this.ImgMask = new ImageType();
                        Cpn = new XmlDocument();
                        Apx.OpenAPX(ref this.ImgLocl, ref this.ImgMask, ref Cpn,
                        this.mvarInputFile, ref this.Content, ref cRetImager);
                        break;
                    case FileTypeEnum.APX_PH:
                        this.ImgMask = new ImageType();
                        Cpn = new XmlDocument();
                        Bjx.OpenBJX(ref this.ImgLocl, ref this.ImgMask, ref Cpn,
                        this.mvarInputFile, ref this.Content, ref cRetImager);
                        break;
                    default:
                        cRetImager.Add("ImagerXA DLL does not support this input file format");
                        break;
                }
            }
            catch (Exception ex)
            {
                cRetImager.Add(ex.Message);
            }
            ImagerExceptionHandler(1203, "OpenFile");
        }

        /// <summary>
        /// opens a mask file
        /// </summary>
        /// <param name="i_FileName"></param>
        public void OpenMask(string i_FileName)
        {
            try
            {
                mvarMaskFile = i_FileName;
                FileTypeEnum FileType = PictProperties.GetFileType(this.mvarMaskFile, ref cRetImager);
                switch (FileType)
                {
                    case FileTypeEnum.BMP:
                          break;
                    case FileTypeEnum.APX_DX:
                    case FileTypeEnum.APX_PH:
                          // Only the first image of the mask container is kept. Its own mask and
                          // companion are read into locals and then discarded.
                          ImageType H1 = new ImageType();
                          ImageType I2 = new ImageType();
                          XmlDocument XCpn = new XmlDocument();
                          FileContent Content3 = FileContent.StaticImage;
                          Apx.OpenAPX(ref H1, ref I2, ref XCpn,
                          this.mvarMaskFile, ref Content3, ref cRetImager);
                          ImgMask = H1;
                          break;
                    default:
                        cRetImager.Add("Unsupported Mask file format");
                        break;
                }
                // Adding a mask moves StaticImage to ActiveImageMask and ActiveImageCpn to
                // ActiveImageMaskCpn. The states that already include a mask are left as they are.
                switch (Content) // Update Content
                {
                    case FileContent.StaticImage:
                        Content = FileContent.ActiveImageMask;
                        break;
                    case FileContent.ActiveImageCpn:
                        Content = FileContent.ActiveImageMaskCpn;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                cRetImager.Add(ex.Message);
            }
            ImagerExceptionHandler(1203, "OpenMask");
        }

        /// <summary>
        /// open a companion file with its path and its name
        /// </summary>
        /// <param name="i_FileName"></param>
        public void OpenCpn(string i_FileName)
        {
            this.mvarCpnFile = i_FileName;
            try
            {
                FileStream EntryCpn = new FileStream(this.mvarCpnFile, FileMode.Open);
                CpnX = new MemoryStream();
                // After CopyTo, the memory stream's position is at its end.
                EntryCpn.CopyTo(CpnX);
                EntryCpn.Close();
                EntryCpn.Dispose();

                // Only states without a companion change; ActiveImageCpn and ActiveImageMaskCpn
                // are left unchanged.
                switch (Content)
                {
                    case FileContent.StaticImage:
                        Content = FileContent.ActiveImageCpn;
                        break;
                    case FileContent.ActiveImageMask:
                        Content = FileContent.ActiveImageMaskCpn;
                        break;
                }
            }
            catch (Exception ex)
            {
                cRetImager.Add(ex.Message);
            }
            ImagerExceptionHandler(1203, "OpenCpnFile");
        }

        /// <summary>
        /// open a companion file with its stream in memory
        /// </summary>
        /// <param name="CX"></param>
        public void OpenCpn(XmlDocument CX)
        {
            try
            {
                CpnX = new MemoryStream();
                // The document is stored as UTF-8 bytes of its outer XML, not as the document
                // object, so Cpn is left unchanged.
                byte[] o = Encoding.UTF8.GetBytes(CX.OuterXml);
                CpnX.Write(o, 0, o.Length);
                switch (Content)
                {
                    case FileContent.StaticImage:
                        Content = FileContent.ActiveImageCpn;
                        break;
                    case FileContent.ActiveImageMask:
                        Content = FileContent.ActiveImageMaskCpn;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                cRetImager.Add(ex.Message);
            }
                ImagerExceptionHandler(1203, "OpenCpnXML");
        }

        #endregion

        #region ImagesObjects

        /// <summary>
        /// returns a copy of ImageType
        /// </summary>
        /// <returns></returns>
        public ImageType GetImgLocl()
        {
            if (ImgLocl.imStream != null)
            {
                // Returns a struct copy that shares the same stream, so disposing it affects this
                // instance too.
                return ImgLocl;
            }
            else
            {
                cRetImager.Add("ImgLocl does not exists");
                ImagerExceptionHandler(1203, "GetImgLocl");
            }
            // Reached only when the handler does not throw, which cannot happen right after a
            // message was added.
            return new ImageType();
        }


        /// <summary>
        /// returns a copy of ImageType
        /// </summary>
        /// <returns></returns>
        public ImageType GetImgMask()
        {
           if (ImgMask.imStream != null)
                {
                    return ImgMask;
                }
                else
                {
                    cRetImager.Add("ImgMask does not exists");
                    ImagerExceptionHandler(1203, "GetImgMask");
                }
            return new ImageType();
        }

        /// <summary>
        /// returns a clone of Cpn instance
        /// </summary>
        /// <returns></returns>
        public XmlDocument GetCompanion()
        {
            if (Cpn != null)
            {
                // The same document instance is returned, not a clone, so changes by the caller
                // affect later .cpx saves.
                return Cpn;
            }
            else
            {
                cRetImager.Add("Companion does not exists");
                ImagerExceptionHandler(1203, "GetCompanion");
            }
            return new XmlDocument();
        }

        /// <summary>
        /// Clear all images 
        /// </summary>
        public void Clear()
        {
            // Unlike CleanUp, this disposes the streams. Content is not reset, so a later save
            // still follows the previous state.
            if (ImgLocl.imStream != null)
            {
                ImgLocl.imStream.Dispose(); ImgLocl.imStream = null;
            }
            if (ImgMask.imStream != null)
            {
                ImgMask.imStream.Dispose(); ImgMask.imStream = null;
            }
            if (CpnX != null)
                CpnX = null;
        }

        #endregion

        #region ImageProperties

        /// <summary>
        /// gets all the image properties from the Image located in memory
        /// </summary>
        public ImageProperties GetProperties()
        {
            ImageProperties P = new ImageProperties();
            try
            {
                // Reads the properties of the picture held in memory. Nothing is read from disk.
                P = PictProperties.GetImageProperties(ref this.ImgLocl, ref cRetImager);
            }
            catch (Exception ex)
            {
                cRetImager.Add(ex.Message);
            }
            ImagerExceptionHandler(1210, "GetProperties");
            return P;
        }

        /// <summary>
        /// gets all the image properties from the Image located in memory
        /// the file is identified by its full path
        /// </summary>
        public ImageProperties GetProperties(string i_FileName)
        {
            ImageProperties P = new ImageProperties();
            FileTypeEnum FileType = 0;
            try
            {
                // The type is found from the file itself and then passed to the property reader.
                // It stays 0 if detection throws.
                FileType = PictProperties.GetFileType(i_FileName, ref cRetImager);
                P = PictProperties.GetImageProperties(i_FileName, FileType, ref cRetImager);
            }
            catch (Exception ex)
            {
                cRetImager.Add(ex.Message);
            }
            ImagerExceptionHandler(1210, "GetProperties");
            return P;
        }

        #endregion

        #region ImageArray

        /// <summary>
        /// redcuce the size of the picture with a ratio
        /// </summary>
        /// <param name="FullPicture"></param>
        /// <param name="ReductionRatio"></param>
        /// <param name="cRetImager"></param>
        /// <returns></returns>
        public ImageType GetThumbnail(ImageType FullPicture, int ReductionRatio, ref List<string> cRetImager)
        {
            ImageType I = new ImageType();
            try
            {
                 // Messages go to the list passed in by the caller, not to this instance's list. A
                 // successful result returns here without reaching the handler.
                 I = ImageArray.GetThumbnail(ref FullPicture, ReductionRatio, ref cRetImager);
                return I;
            }
            catch (Exception ex)
            {
                cRetImager.Add(ex.Message);
            }
            ImagerExceptionHandler(1211, "GetThumbnail");
            return I;
        }

        #endregion

        #region Operations on pictures

        /// <summary>
        /// sharpness
        /// </summary>
        /// <param name="Percent"></param>
        /// <returns></returns>
        public void Sharpness(int Percent)
        {
            // Accepted range is -200 to 200, both included. Other values raise code 1207 and leave
            // the picture untouched.
            if (Percent < -200 | Percent > 200)
            {
                cRetImager.Add("Invalid Sharpness parameter");
                ImagerExceptionHandler(1207, "Sharpness");
                return;
            }

            ImageType Res = new ImageType();
            Res = ImagerXA.Sharpness.DefApply(ref this.ImgLocl, Percent, this.mvarStuffingColor, ref cRetImager);
            this.ImgLocl = Res;
            // Clears only the local copy of the struct. ImgLocl still holds the new stream.
            Res.imStream = null;
            ImagerExceptionHandler(1207, "Sharpness");
        }

        /// <summary>
        /// resize
        /// </summary>
        /// <param name="Percent"></param>
        /// <param name="Mode"></param>
        /// <returns></returns>
        public void Resize(int Percent, bool Mode=true)
        {
            // Accepted range is 14 to 400 percent, both included. For example, 50 halves each side
            // and 200 doubles it.
            if (Percent < 14 || Percent > 400)
            {
                cRetImager.Add("Invalid Resize parameter");
                ImagerExceptionHandler(1208, "Resize");
                return;
            }
            ImageType Res = new ImageType();
            Res = ResizeMod.ResizeApply(ref this.ImgLocl, Percent, Mode, ref cRetImager);
            this.ImgLocl = Res;
            Res.imStream = null;
            ImagerExceptionHandler(1208, "Resize");
        }

        /// <summary>
        /// extract a subimage from the whole image
        /// </summary>
        /// <param name="U"></param>
        /// <param name="Width"></param>
        /// <param name="V"></param>
        /// <param name="Height"></param>
        public void Extract(int U = 0, int Width = 0, int V = 0, int Height = 0)
        {
            ImageType Res = new ImageType();
            // With the default zeros the arguments are passed to ImageArray.Extract unchanged. How
            // zeros are handled is decided there.
            Res = ImageArray.Extract(ref ImgLocl, ref this.cRetImager, U, Width, V, Height);
            this.ImgLocl = Res;
            Res.imStream = null;
            ImagerExceptionHandler(1209, "Extract");
        }


        #endregion

        /// <summary>
        /// Custom Exception Handler
        /// </summary>
        /// <param name="code"></param>
        /// <param name="MethodName"></param>
        public void ImagerExceptionHandler(int code, string MethodName)
        {
            // Any recorded message turns the call into an exception, and only the first message is
            // reported. The text has the form "1205//-// SavePicture//-// message".
            if (cRetImager.Count > 0)
            {
                String Err = code.ToString() + "//-// " + MethodName + "//-// " + Convert.ToString(cRetImager[0]);
                this.RetErrors = Err;
                cRetImager.Clear();
                            throw new Exception(String.Format(Err));
            }
            else
            {
                // On success RetErrors is emptied and the list is cleared.
                this.RetErrors = "";
                cRetImager.Clear();
            }
        }

    }
}
