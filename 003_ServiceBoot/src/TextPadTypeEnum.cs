/*
 * Text pad kinds, also usable project-wide through the global alias TalledorTextPadTypeEnum.
 * DynamicText is a second name for Dynamic_Label, so both equal 5000. Not every member carries a
 * Description.
 */
global using TalledorTextPadTypeEnum = ServiceBoot.TextPadTypeEnum;
using System.ComponentModel;

namespace ServiceBoot
{
    public enum TextPadTypeEnum
    {
        [Description("ALPHANUMERIC")]
        Alpha = 0,
        [Description("NUMERIC")]
        Numeric = 1,
        [Description("PASWORD")]
        Password = 2,
        POPUP_DATABASE_OR_DOCUMENT_INDEXREF = 3,
        [Description("DYNAMIC_ICON")]
        Dynamic_Icon = 4000,
        [Description("DYNAMIC_LABEL")]
        Dynamic_Label = 5000,
        DynamicText = Dynamic_Label,
        TestSetup = 6000,
        [Description("IA_RECORD")]
        IA_Record = 10000
    }
}
