using MRO.CORE;

namespace ServiceBoot
{
    /// <summary>
    /// Text pad that carries the chosen database or document index reference.
    /// </summary>
    public enum DataBaseTextPadEnum
    {
        INDEXREF_INDEX = (int)TextPadIndexEnum.CmdFieldIndex
    }
}
