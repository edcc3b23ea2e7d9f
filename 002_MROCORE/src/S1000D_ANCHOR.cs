/*
 * Represents a link or hotspot target inside a data module, identified by an internal id and a
 * target type and optionally tied to the element it points at. DisplayTarget chooses the display
 * from the target type. A hotspot on a multimedia element either opens the illustration or writes
 * the object's bytes to a file for the PDF viewer. irtt56 and irtt57 open the illustration, and
 * any other type scrolls the text view to the anchored element. OpenIllusTarget selects the
 * illustration by internal id, turns a text-only or image-only view into a split view, and returns
 * the current data module's Display result.
 */
using System;

namespace MRO.CORE
{
    public class S1000D_ANCHOR
    {
        #region Members

        private string m_InternalId = "";
        private string m_TargetType = "";

        private S1000D_DM m_DMContext;
        private S1000D_ELEMENT m_AnchoredElement;

        #endregion //  members

        #region Accessors

        public string InternalId { get { return m_InternalId; } }
        public string TargetType { get { return m_TargetType; } }
        public S1000D_ELEMENT AnchoredElement { get { return m_AnchoredElement; } set { m_AnchoredElement = value; } }

        #endregion

        #region Constructor

        public S1000D_ANCHOR(
              string i_InternalId
            , string i_TargetType
            , S1000D_DM i_DMContext)
        {
            m_DMContext = i_DMContext;
            m_InternalId = i_InternalId;
            m_TargetType = i_TargetType;
        }

        #endregion

        #region Methods

        public DisplayTypesEnum DisplayTarget()
        {
            switch (TargetType)
            {
                case "irtt03"://Hotspot
                    // The type is compared by exact class name, so only an instance whose runtime
                    // class is S1000D_Multimedia itself takes this path; anything else, a null
                    // element or an empty object list falls through to NO_CHANGE.
                    if (m_AnchoredElement != null && m_AnchoredElement.GetType().Name == "S1000D_Multimedia")
                    {
                        S1000D_Multimedia l_Multimedia = (S1000D_Multimedia)m_AnchoredElement;
                        if (l_Multimedia.MultimediaObjectList.Count > 0)
                        {
                            // Only the first multimedia object is consulted: CGM and WRL ICNs are
                            // shown as illustrations, and any other type is handed to the PDF
                            // viewer as a file.
                            S1000D_ICN l_ICN = l_Multimedia.MultimediaObjectList[0].ICN;
                            if (l_ICN.Type == "CGM" ||
                                l_ICN.Type == "WRL")
                            {
                                return OpenIllusTarget();
                            }
                            else
                            {
                                // For example, a transaction id of 42, reference "ICN 12" and type
                                // "PDF" give the name "42_ICN_12.pdf".
                                string l_FileName = TALLEDOR.WRTL.TalledorServiceBuilder.TransacID.ToString() + "_" + l_ICN.Reference.Replace(" ", "_") + "." + l_ICN.Type.ToLower();
                                string l_FilePath = System.IO.Path.Combine(MRO_CONTEXT.DevicePath, l_FileName);
                                // An existing file of that name is reused as it is, so the bytes
                                // are written only the first time that name is produced.
                                if (!System.IO.File.Exists(l_FilePath))
                                {
                                    System.IO.File.WriteAllBytes(l_FilePath, l_ICN.BinaryContent);
                                }
                                Recordsets.RecordsetPdfViewer.PdfFileName = l_FileName;
                                Recordsets.RecordsetPdfViewer.XMLWrite();

                                BackManager.PushEnabled = false;
                                return DisplayTypesEnum.PDF;
                            }
                        }
                    }
                    return DisplayTypesEnum.NO_CHANGE;

                case "irtt56":
                    return OpenIllusTarget();
                case "irtt57":
                    return OpenIllusTarget();

                default:// Link anchor
                    // A TopReference of zero or less means no known position, so the text is left
                    // where it is. At most a scroll of the module shown, which BACK does not keep.
                    if (m_AnchoredElement != null && m_AnchoredElement.TopReference > 0)
                    {
                        // The target line is a quarter of the way down the visible text area. With
                        // Top 100 and Height 400 that is 200, so an element at 900 is scrolled to
                        // 700, while an element at or above 200 leaves the offset at 200.
                        int l_PositionOffset = MRO_CONTEXT.TextAloneArea.Top + MRO_CONTEXT.TextAloneArea.Height / 4;
                        if (DisplayManager.DisplayMode == DisplayModesEnum.TEXT_FULLSCREEN)
                        {
                            l_PositionOffset = MRO_CONTEXT.TextFullScreenArea.Top + MRO_CONTEXT.TextFullScreenArea.Height / 4;
                        }
                        if (m_AnchoredElement.TopReference > l_PositionOffset)
                        {
                            l_PositionOffset = m_AnchoredElement.TopReference - l_PositionOffset;
                        }
                        Recordsets.RecordsetLoads.SetVerticalPosition(TextPadIndexEnum.TextLoad, l_PositionOffset);
                    }
                    BackManager.PushEnabled = false;
                    return DisplayTypesEnum.UD;
            }
        }

        public DisplayTypesEnum OpenIllusTarget()
        {
            MRO_CONTEXT.CurrentDataModule.SelectIllustration(m_InternalId);

            switch (MRO_CONTEXT.CurrentDataModule.SplitMode)
            {
                // From text-only the view is split to show the picture and the back push setting
                // is left unchanged; from image-only or any other mode, pushing is turned off.
                case SplitModeEnum.SplitOff_Text:
                    MRO_CONTEXT.CurrentDataModule.SplitMode = SplitModeEnum.Splitted;
                    break;

                case SplitModeEnum.SplitOff_Image:
                    MRO_CONTEXT.CurrentDataModule.SplitMode = SplitModeEnum.Splitted;
                    BackManager.PushEnabled = false;
                    break;

                default:
                    BackManager.PushEnabled = false;
                    break;
            }

            return MRO_CONTEXT.CurrentDataModule.Display((TALLEDOR.WRTL.TalledorArea)null);
        }

        #endregion

    }
}
