/*
 * Page layout kinds numbered 0 to 8, each with a Description string. Two pairs share a
 * description: hightLights with Text_PictureSplit, and Jobcard_Text_Picture with
 * Jobcard_Text_Alone. A lookup by description cannot tell those pairs apart.
 */
using System.ComponentModel;

namespace ServiceBoot
{
    public enum TextPageEnum
    {
        [Description("TEXT_ALONE")]
        Text_Alone = 0,
        [Description("PICTURE_ALONE")]
        Picture_Alone = 1,
        [Description("TEXT_PICTURELIST")]
        Text_PictureList = 2,
        [Description("TEXT_PICTURESPLIT")]
        Text_PictureSplit = 3,
        [Description("TEXT_PICTURESPLIT")]
        hightLights = 4,
        [Description("TEXT_FULLSCREEN")]
        Text_FullScreen = 5,
        [Description("PICTURE_FULLSCREEN")]
        Picture_FullScreen = 6,
        [Description("JOBCARD_TEXT_ALONE")]
        Jobcard_Text_Alone = 7,
        [Description("JOBCARD_TEXT_ALONE")]
        Jobcard_Text_Picture = 8,
    }
}
