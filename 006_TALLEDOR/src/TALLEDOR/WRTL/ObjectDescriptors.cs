using System;

namespace TALLEDOR.WRTL
{
    /// <summary>
    /// Field names of each object type, separated by '*'. The first name is field 2 of an object
    /// line "page,ordinal,**TYPE*...", the next one field 3, and so on; a template attribute
    /// names the field that it fills. PageName is the target page of a GOTO (the sender id
    /// field), ServiceName the process the object runs; field 12 is Visible for every type
    /// but PAGE, as the builder reads it.
    /// </summary>
    public class ObjectDescriptors
    {
        public const string OBJECT_LABEL_TXT = "Type*Z-Order*Index*KeyMapping*Transition*Reserved*Left*Top*Width*Height*Visible*BackgroundType*FontName*FontSize*FontStyle*ForeColor*BackColor*TextAlign*Caption*Action*PageName*ServiceName";
        public const string OBJECT_BTN_TXT = OBJECT_LABEL_TXT;
        public const string OBJECT_PICTURE = "Type*Z-Order*Index*KeyMapping*Transition*Reserved*Left*Top*Width*Height*Visible*BackgroundType*BitmapHeight*BitmapWidth*NbFiles*Picture*Action*PageName*ServiceName";
        public const string OBJECT_BTN_ICN = OBJECT_PICTURE;
        public const string OBJECT_TEXT_PAD = "Type*Z-Order*Index*KeyMapping*Transition*Reserved*Left*Top*Width*Height*Visible*BackgroundType*FontName*FontSize*FontStyle*ForeColor*BackColor*Caption*PadType*Action";
        public const string OBJECT_LOAD = "Type*Z-Order*Index*KeyMapping*Range*LoadType*Left*Top*Width*Height*Visible*ScrollBarHeight*File";
        public const string OBJECT_PAGE = "Type*BackColor*Period*Action*PageName*ServiceName";
    }
}
