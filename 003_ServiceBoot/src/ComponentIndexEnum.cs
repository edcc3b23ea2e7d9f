namespace ServiceBoot
{
    /// <summary>
    /// Index of a picture that takes no input.
    /// </summary>
    public enum ComponentIndexEnum
    {
        READONLY_1 = 0
    }
}
