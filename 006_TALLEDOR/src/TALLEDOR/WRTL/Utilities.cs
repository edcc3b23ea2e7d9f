/*
 * Static helpers for strings, colors, numbers and files; the methods share no state. The substring
 * helpers split a string at the first occurrence of a tag, and the encoding helpers swap the text
 * up to the first '>' for a fixed XML header. ConvertRGB splits a packed color into three bytes.
 * The file helpers copy one transaction's session files to another directory and prune empty
 * subdirectories.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Reflection;
using Xfinium.Pdf;
using Android.Util;

namespace TALLEDOR.WRTL
{
    public class Utilities
    {
        /// <summary>
        /// ConvertRGB fills these three bytes, with the lowest-order byte of the packed value
        /// first.
        /// </summary>
        public struct RGBColor
        {
            public Byte[] PixRGB;
        }

        /// <summary>
        /// Returns the text before the first occurrence of the tag, or "" when the tag is absent.
        /// The +1 makes 0 mean "not found", so for "key=value" and "=" the position is 4 and the
        /// result is "key". An empty tag is found at index 0 and gives "".
        /// </summary>
        public static string SubstringBefore(String InString, String TargetTag)
        {
            String value = "";
            Int64 lPos = 0;
            lPos = InString.IndexOf(TargetTag) + 1;

            if (lPos != 0)
            {
                value = InString.Substring(0, Convert.ToInt32(lPos - 1));
            }
            else
            {

                value = "";
            }

            return value;

        }


        /// <summary>
        /// This method returns the sub string located after the targetTag variable
        /// </summary>
        public static string SubstringAfter(String InString, String TargetTag)
        {
            // After the +1 the position is one-based, so the remainder starts at lPos + tag length
            // - 1. For "key=value" and "=" that is 4 + 1 - 1 = 4, giving "value". A missing tag
            // gives "", and an empty tag returns the whole string.
            String strValue = null;
            Int64 lPos = 0;
            Int64 lLen = 0;
            lLen = TargetTag.Length;
            lPos = InString.IndexOf(TargetTag) + 1;

            if (lPos != 0)
            {
                lPos = lPos + lLen;
                strValue = InString.Substring(Convert.ToInt32(lPos) - 1);
            }
            else
            {

                strValue = "";
            }

            return strValue; // Return
        }

        /// <summary>
        /// Drops everything up to and including the first '&gt;', which is the existing declaration
        /// when there is one. It then prefixes an ISO-8859-1 declaration and a comment with the
        /// assembly's major and minor version. The ref argument itself is not changed. With no
        /// '&gt;', pos becomes 0 and the whole input follows the header.
        /// </summary>
        public static string SetXMLEncoding(ref String InString)
        {
            Version wVersion = Assembly.GetExecutingAssembly().GetName().Version;
            string header = "<?xml version=\"1.0\" encoding=\"ISO-8859-1\"?><!--Generated with Talledor SDK51 version 1.0 built" + wVersion.Major.ToString() + "." + wVersion.Minor.ToString() + "-->";
            int pos = InString.IndexOf(">") + 1;
            return header + InString.Substring(pos);
        }
        /// <summary>
        /// Same as SetXMLEncoding but declares UTF-8. Only the header text changes; the characters
        /// are not re-encoded.
        /// </summary>
        public static string SetUTFEncoding(ref String InString)
        {
            Version wVersion = Assembly.GetExecutingAssembly().GetName().Version;
            string header = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><!--Generated with Talledor SDK51 version 1.0 built" + wVersion.Major.ToString() + "." + wVersion.Minor.ToString() + "-->";
            int pos = InString.IndexOf(">") + 1;
            return header + InString.Substring(pos);
        }
        /// <summary>
        /// Splits a packed value low byte first. For example, 1193046 (0x123456) gives 86, 52 and
        /// 18. A value of 16777216 or more, or a negative value, makes Convert.ToByte throw
        /// OverflowException.
        /// </summary>
        public static RGBColor ConvertRGB(long C)
        {
            RGBColor out1 = new RGBColor();

            out1.PixRGB = new byte[3];
            out1.PixRGB[0] = Convert.ToByte(C % 256);
            out1.PixRGB[1] = Convert.ToByte(C / 256 % 256);
            out1.PixRGB[2] = Convert.ToByte(C / ((int)Math.Pow(256, 2)));
            return out1;
        }


        /// <summary>
        /// Returns true for anything whose string form parses as a double in the current culture,
        /// or as "True" or "False". Null gives false.
        /// </summary>
        public static bool IsNumeric(object expression)
        {
            if (expression == null)
                return false;

            double number;
            if (Double.TryParse(Convert.ToString(expression), out number))
                return true;

            bool truth;
            if (Boolean.TryParse(Convert.ToString(expression), out truth))
                return true;

            return false;
        }

        /// <summary>
        /// Null and empty input both return "".
        /// </summary>
        public static string StrReverse(string expression)
        {
            if (string.IsNullOrEmpty(expression))
                return string.Empty;
            var sb = new StringBuilder(expression.Length);
            for (int i = expression.Length - 1; i >= 0; i--)
            {
                sb.Append(expression[i]);
            }
            return sb.ToString();


        }





        /// <summary>
        /// Copies the transaction's files without deleting the sources: first the session control
        /// and dcf files, then each optional catalog or db3 file only if it exists. Each
        /// destination is deleted first, because File.Copy without overwrite throws when the file
        /// exists. A missing session control or dcf source throws inside the try, so the method
        /// returns false; files copied before that stay in place.
        /// </summary>
        public static bool moveUserRessources(int i_Transacid, string i_SourceDir, string i_DestDir)
        {
            try
            {


                string wFile = "SessionControl_" + i_Transacid.ToString() + ".ctr";
                string wSourcefileName = System.IO.Path.Combine(i_SourceDir, wFile);
                string wDestFileName = System.IO.Path.Combine(i_DestDir, wFile);
                if (File.Exists(wDestFileName))
                    File.Delete(wDestFileName);
                File.Copy(wSourcefileName, wDestFileName);

                wFile = "dcf" + i_Transacid.ToString() + ".xml";
                wSourcefileName = System.IO.Path.Combine(i_SourceDir, wFile);
                wDestFileName = System.IO.Path.Combine(i_DestDir, wFile);
                if (System.IO.File.Exists(wDestFileName))
                    File.Delete(wDestFileName);
                File.Copy(wSourcefileName, wDestFileName);

                wFile = "MCM_CATALOG_CHECK.ctr";
                wSourcefileName = System.IO.Path.Combine(i_SourceDir, wFile);
                wDestFileName = System.IO.Path.Combine(i_DestDir, wFile);
                if (System.IO.File.Exists(wDestFileName))
                    File.Delete(wDestFileName);
                if (System.IO.File.Exists(wSourcefileName))
                    File.Copy(wSourcefileName, wDestFileName);

                wFile = "MCM_ALL_UPDATED.ctr";
                wSourcefileName = System.IO.Path.Combine(i_SourceDir, wFile);
                wDestFileName = System.IO.Path.Combine(i_DestDir, wFile);
                if (System.IO.File.Exists(wDestFileName))
                    File.Delete(wDestFileName);
                if (System.IO.File.Exists(wSourcefileName))
                    File.Copy(wSourcefileName, wDestFileName);

                wFile = "MCM_PENDING_DOWNLOAD.ctr";
                wSourcefileName = System.IO.Path.Combine(i_SourceDir, wFile);
                wDestFileName = System.IO.Path.Combine(i_DestDir, wFile);
                if (System.IO.File.Exists(wDestFileName))
                    File.Delete(wDestFileName);
                if (System.IO.File.Exists(wSourcefileName))
                    File.Copy(wSourcefileName, wDestFileName);

                wFile = "MRO_CATALOG.ctr";
                wSourcefileName = System.IO.Path.Combine(i_SourceDir, wFile);
                wDestFileName = System.IO.Path.Combine(i_DestDir, wFile);
                if (System.IO.File.Exists(wDestFileName))
                    File.Delete(wDestFileName);
                if (System.IO.File.Exists(wSourcefileName))
                    File.Copy(wSourcefileName, wDestFileName);

                wFile = "delete_files.db3";
                wSourcefileName = System.IO.Path.Combine(i_SourceDir, wFile);
                wDestFileName = System.IO.Path.Combine(i_DestDir, wFile);
                if (System.IO.File.Exists(wDestFileName))
                    File.Delete(wDestFileName);
                if (System.IO.File.Exists(wSourcefileName))
                    File.Copy(wSourcefileName, wDestFileName);


                return true;
            }
            catch (Exception) //move user ressources function: copy session control, dcf and mro files
            {

                return false;
            }

        }

        /// <summary>
        /// Supprime tous les sous-répertoires vides d'un répertoire spécifié
        /// </summary>
        /// <param name="i_Path">Répertoire contenant les sous-répertoires potentiellement vides</param>
        public static void RemoveEmptySubdirs(string i_Path)
        {
            if (i_Path == "") return;
            if (!Directory.Exists(i_Path)) return;

            // Appel récursif pour tous les sous-répertoires.
            foreach (string subDir in Directory.GetDirectories(i_Path, "*", SearchOption.TopDirectoryOnly))
            {
                // Children are handled first, so a directory emptied by the recursion is removed
                // in the same call. i_Path itself is never deleted.
                RemoveEmptySubdirs(subDir);
            }

            // Suppression des sous-répertoires s'ils sont vides
            foreach (string subDir in Directory.GetDirectories(i_Path, "*", SearchOption.TopDirectoryOnly))
            {
                // Treats a subdirectory as empty only when it has no files and no subdirectories.
                // A delete that fails is ignored.
                if (Directory.GetDirectories(subDir, "*", SearchOption.TopDirectoryOnly).Length == 0 && Directory.GetFiles(subDir, "*", SearchOption.TopDirectoryOnly).Length == 0)
                {
                    try
                    {
                        Directory.Delete(subDir);
                    }
                    catch { }
                }
            }
        }


    }

}
