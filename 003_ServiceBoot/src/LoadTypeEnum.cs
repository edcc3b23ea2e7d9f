/*
 * Integer kinds of LOAD object; the global alias lets every file of the project use ObjectTypeEnum
 * for these same constants.
 */
global using ObjectTypeEnum = ServiceBoot.LoadTypeEnum;

namespace ServiceBoot
{
    /// <summary>
    /// Kinds of LOAD object (TalledorLoad.Type).
    /// </summary>
    public class LoadTypeEnum
    {
        public const int TEXT_PAD = 0;
        public const int LOAD = 1;
        public const int PDFTOOL6 = 6;
        public const int PROGRESSBAR = 7;
        public const int RECTANGLE = 8;
        public const int loadRIGHT = 9;
    }
}
