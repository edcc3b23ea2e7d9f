/*
 * Background kinds: opaque is 1 and transparent is 0, each with a lowercase description.
 */
using System.ComponentModel;

namespace ServiceBoot
{
    public enum BackGroundTypeEnum
    {
        [Description("opaque")]
        opaque = 1,
        [Description("transparent")]
        transparent = 0
    }
}
