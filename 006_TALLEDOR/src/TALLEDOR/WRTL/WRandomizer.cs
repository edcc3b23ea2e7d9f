/*
 * Generates random strings and copies source files into a service directory under random names. A
 * static catalog keeps each source path's name fixed for the life of the process.
 */
using System.IO;
using System.Collections.Generic;

namespace TALLEDOR.WRTL
{
    public class WRandomizer
    {
        private static System.Random m_Randomizer = new System.Random();
        private static Dictionary<string, string> m_RamdomizedResourceCatalog = new Dictionary<string, string>();

        /// <summary>
        /// Each character comes from a draw of 0 to 35. Draws 0 to 26 give letters counted from
        /// 'A', and 26 % 26 is 0, so 26 also gives 'A'. Draws 27 to 35 give '0' plus index mod 26,
        /// which is '1' to '9', so 30 gives '4'. A size of zero or less returns "".
        /// </summary>
        public static string RandomString(int i_Size)
        {
            string l_Str = "";
            while (l_Str.Length < i_Size)
            {
                int l_Index = m_Randomizer.Next(36);
                char l_Origin = l_Index > 26 ? '0' : 'A';
                l_Str += (char)(l_Origin + l_Index % 26);
            }
            return l_Str;
        }


        /// <summary>
        /// A source that no longer exists drops its catalog entry and returns "", so it gets a new
        /// name if it reappears. A new name is the session id padded to three digits, an
        /// underscore, 16 random characters and the lowercased extension. For example, session 7
        /// and "Scan.PDF" give "007_" plus 16 characters plus ".pdf". The catalog is keyed only by
        /// source path, so later calls with another session or directory reuse the first name. The
        /// file is copied only when the destination is absent, and only the file name is returned.
        /// </summary>
        public static string RandomizeRessource(string i_SourceFileName, string i_ServiceDir, int i_SessionId, string i_DefaultExtension = ".pdf")
        {
            if (!File.Exists(i_SourceFileName))
            {
                if (m_RamdomizedResourceCatalog.ContainsKey(i_SourceFileName))
                {
                    m_RamdomizedResourceCatalog.Remove(i_SourceFileName);
                }
                return "";
            }

            if (!m_RamdomizedResourceCatalog.ContainsKey(i_SourceFileName))
            {
                string l_Extension = Path.GetExtension(i_SourceFileName);
                if (l_Extension == "")
                {
                    l_Extension = i_DefaultExtension;
                }
                m_RamdomizedResourceCatalog.Add(i_SourceFileName, i_SessionId.ToString("000") + "_" + RandomString(16) + l_Extension.ToLower());
            }
            string l_DestFilePath = Path.Combine(i_ServiceDir, m_RamdomizedResourceCatalog[i_SourceFileName]);
            if (!File.Exists(l_DestFilePath))
            {
                File.Copy(i_SourceFileName, l_DestFilePath);
            }
            return Path.GetFileName(l_DestFilePath);

        }



    }
}
