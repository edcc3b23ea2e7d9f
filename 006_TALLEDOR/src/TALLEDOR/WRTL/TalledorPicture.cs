/*
 * Holds an image's Id and file path. Assigning a path ending in .apx, in any letter case, also
 * reads the image header and fills BitmapWidth and BitmapHeight as decimal strings.
 */
using System;
using System.IO;

namespace TALLEDOR.WRTL
{
    public class TalledorPicture
    {
        /// <summary>
        /// Both dimensions stay null until an .apx path is assigned; other extensions leave earlier
        /// values unchanged.
        /// </summary>
        private string m_BitmapWidth;
        private string m_BitmapHeight;
        private string m_FilePath;

        //les attributs d'un bitmap
        public string Id
        {
            get;
            set;
        }

        public string BitmapWidth
        {
            get
            {
                return m_BitmapWidth;
            }
        }

        public string BitmapHeight
        {
            get
            {
                return m_BitmapHeight;
            }
        }

        public string FilePath
        {
            get
            {
                return m_FilePath;
            }
            set
            {
                // Each dimension is a little-endian 16-bit value, bytes 8-9 for width and 10-11
                // for height, so 0x40 followed by 0x01 gives 64 + 256 = 320.
                m_FilePath = value;
                // recup Largeur Hauteur Image (pour Erreur d'adressage)
                if (Path.GetExtension(m_FilePath).ToLower() == ".apx")
                {
                    BinaryReader fichier = new BinaryReader(File.OpenRead(value));
                    // A file shorter than 12 bytes makes the indexing below throw
                    // IndexOutOfRangeException, and a missing file throws in OpenRead.
                    byte[] info_entete = fichier.ReadBytes(16);
                    fichier.Close();
                    // Largeur Image
                    m_BitmapWidth = Convert.ToString(Convert.ToInt32(info_entete[8]) + (Convert.ToInt32(info_entete[9]) * 256));
                    // Hauteur Image
                    m_BitmapHeight = Convert.ToString(Convert.ToInt32(info_entete[10]) + (Convert.ToInt32(info_entete[11]) * 256));
                }
            }
        }

        /// <summary>
        /// True when both arrays have the same length and equal bytes at every index; two empty
        /// arrays compare equal.
        /// </summary>
        private static bool IdArray(ref byte[] A, ref byte[] B)
        {
            bool result = false;
            if (A.Length == B.Length)
            {
                result = true;
                for (int i = 0; i < A.Length; i++)
                {
                    if (A[i] != B[i])
                    {
                        result = false;
                        break;
                    }
                }
            }

            return result;
        }
    }
}
