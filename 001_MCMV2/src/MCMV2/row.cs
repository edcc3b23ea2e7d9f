/*
 * Declares an empty class named row with only a parameterless constructor.
 */
namespace MCMV2
{
    public class row
    {
        public row()
        {
        }
    }
}
