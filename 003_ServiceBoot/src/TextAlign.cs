global using TextAlignEnum = ServiceBoot.TextAlign;
using System.ComponentModel;

namespace ServiceBoot
{
    /// <summary>
    /// VCenter is 4, not 3, so it can be combined with a horizontal value by a bitwise or.
    /// </summary>
    public enum TextAlign
    {
        /// <summary>
        /// The Description attribute applies only to Center.
        /// </summary>
        [Description("center")]
        // Specifies that a line of text is aligned horizontally on the center of a button.
        Center = 0,
        // Specifies that a line of text is aligned horizontally on the right of a button.
        RightAligned = 1,
        // Specifies that a line of text is aligned horizontally on the left of a button
        LeftAligned = 2,
        // Specifies that a line of text is aligned vertically on the center of the container.
        VCenter = 4,
        // Specifies that a line of text is aligned vertically on the top of the container.
        TopAligned = 0,
        VerticalUp = TopAligned,
        ALIGN_CENTER = Center,
    }

}
