namespace ServiceBoot
{
    /// <summary>
    /// Layers of the job card pages.
    /// </summary>
    public enum LayersEnum
    {
        Layer_BackGround = 2,
        Layer_Separator = 15,
        Layer_Interface = 20
    }
}
