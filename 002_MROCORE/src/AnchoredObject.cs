namespace MRO.CORE
{
    /// <summary>
    /// One file of an attached document, with its title.
    /// </summary>
    public class AnchoredObject
    {
        public string FilePath = "";
        public string Title = "";
    }
}
