namespace TALLEDOR.WRTL
{
    /// <summary>
    /// Empty class with no members.
    /// </summary>
    class TalledorTemplate
    {
    }

}
