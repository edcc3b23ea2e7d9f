/*
 * Turns a list of column width values into proportions, then into whole-unit column widths that
 * add up exactly to a given total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using TALLEDOR.WRTL;

namespace MRO.CORE
{
    public class Spec
    {
        public List<double> Widths = new List<double>();
        public List<int> CellsWidths = new List<int>();
        public List<double> Percentages = new List<double>();

        public void Load(XmlNode i_Node)
        {
            double totalWidth = 0;

            foreach (XmlNode specNode in i_Node.ChildNodes)
            {
                double width = WConvert.ToDouble(specNode.InnerText);

                // Negative widths count as 0 and zero counts as 1, so a column given 0 still gets
                // a share.
                if (width < 0)
                {
                    width = 0;
                }
                else if (width == 0)
                {
                    width = 1;
                }
                this.Widths.Add(width);
                totalWidth += width;

            }
            // The total is zero only when every value was negative, and then all columns share
            // equally.
            if (totalWidth == 0)
            {
                foreach (double d_Width in this.Widths)
                {
                    this.Percentages.Add(Convert.ToDouble(1.0 / this.Widths.Count));
                }
            }
            else
            {
                foreach (double d_Width in this.Widths)
                {
                    this.Percentages.Add(Convert.ToDouble(d_Width / totalWidth));
                }
            }
        }
        public void Perform(int i_Width)
        {
            int accWidth = 0;

            for (int i = 0; i <= this.Percentages.Count - 2; i++)
            {
                // All columns but the last are floored: shares of 0.25 and 0.75 of 101 give 25
                // here.
                int cw = Convert.ToInt32(Math.Floor(this.Percentages[i] * i_Width));

                this.CellsWidths.Add(cw);
                accWidth += cw;
            }

            // The last column takes the remainder, 76 in that example, so the widths add up to
            // i_Width. A single column gets the whole width.
            this.CellsWidths.Add(i_Width - accWidth);
        }
    }
}
