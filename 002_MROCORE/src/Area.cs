/*
 * Holds four integer coordinates; ToString joins all four with semicolons, while Load reads just
 * Left and Top from comma-separated text.
 */
namespace MRO.CORE
{
    /// <summary>
    /// Simple structure used by the application
    /// </summary>
    public class Area
    {
        public int Left;
        public int Top;
        public int Width;
        public int Height;

        public override string ToString()
        {
            return Left.ToString() + ";" + Top.ToString() + ";" + Width.ToString() + ";" + Height.ToString();
        }

        public void Load(string l_Margin)
        {
            try
            {
                // Any parse or index error is swallowed: "5" sets Left to 5, then the missing
                // second item throws and Top keeps its previous value.
                string[] infos = l_Margin.Split(',');
                Left = int.Parse(infos[0]);
                Top = int.Parse(infos[1]);
            }
            catch (System.Exception)
            {
            }
        }
    }
}
