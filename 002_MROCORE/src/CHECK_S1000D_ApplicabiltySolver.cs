/*
 * Loads an XML check file, visits every applic element in it in document order, and for each one
 * builds an S1000D_ApplicabilitySolver from that node to get its ApplicText and ApplicRange. A
 * running test number plus the node's optional TEST attribute forms a label. The console colours
 * are saved before the text and range branches so those branches can put them back.
 */
using System;
using System.Xml;

namespace MRO.CORE
{
    public class CHECK_S1000D_ApplicabiltySolver
    {
        public static void Run(string i_CheckFile)
        {
            XmlDocument l_Document = new XmlDocument();
            l_Document.Load(i_CheckFile);

            // The //applic path matches applic elements at any depth, not only those directly
            // under the root.
            XmlNodeList l_ApplicList = l_Document.SelectNodes("//applic");

            // FOR EACH APPLICABILITY
            int l_TestNum = 0;
            foreach (XmlNode l_ApplicNode in l_ApplicList)
            {
                // The counter is incremented before use, so the first applic node is test 1; the
                // "000" format pads it to three digits, giving "TEST 001 ".
                l_TestNum++;
                // FIRST FOUND PRIMARY NODE ("assert" OR "evaluate") IS USED TO BUILD THE SOLVED APPLICABILITY
                S1000D_ApplicabilitySolver l_Applicability = new S1000D_ApplicabilitySolver(l_ApplicNode);

                string l_TestNumText = "TEST " + l_TestNum.ToString("000") + " ";
                if (l_ApplicNode.Attributes["TEST"]!=null)
                    l_TestNumText += l_ApplicNode.Attributes["TEST"].Value + " ";
                l_TestNumText += ":";
                // Both colours are captured again for each node, so the branches below restore the
                // colours that were in force before that node.
                System.ConsoleColor l_SaveFore = Console.ForegroundColor;
                System.ConsoleColor l_SaveBack = Console.BackgroundColor;

                if (l_Applicability.ApplicText == "")
                {
                    Console.BackgroundColor = ConsoleColor.DarkRed;
                    Console.ForegroundColor = ConsoleColor.White;
                    Console.ForegroundColor = l_SaveFore;
                    Console.BackgroundColor = l_SaveBack;
                }
                else
                {
                    Console.ForegroundColor = ConsoleColor.Red;
                    foreach (string LINE in l_Applicability.ApplicText.Split('\n'))
                    {
                    }

                    Console.ForegroundColor = l_SaveFore;
                }

                if (l_Applicability.ApplicRange == "")
                {
                    Console.BackgroundColor = ConsoleColor.DarkGreen;
                    Console.ForegroundColor = ConsoleColor.White;
                    Console.ForegroundColor = l_SaveFore;
                    Console.BackgroundColor = l_SaveBack;
                }
                else
                {
                    Console.ForegroundColor = ConsoleColor.Green;
                    Console.ForegroundColor = l_SaveFore;
                }
            }
        }
    }
}
