using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE
{
    /// <summary>
    /// A group of circuit breaker descriptions: a header row, then one row per breaker in the
    /// four columns of TableColSpec (access point, name, breaker, location).
    /// </summary>
    public class S1000D_CircuitBreakerDescrGroup : S1000D_ELEMENT
    {
        public static List<double> TableColSpec = new List<double>() { 2.0, 4.0, 2.0, 2.0 };

        public S1000D_CircuitBreakerDescrGroup(XmlNode i_Node, S1000D_DM i_DMContext, S1000D_APPLICABILITY i_ParentApplicability)
            : base(i_Node, i_DMContext, i_ParentApplicability)
        {
        }

        public override int Perform(int i_Top, int i_Left, int i_Width)
        {
            if (!InitDisplay(i_Top, i_Left, i_Width)) { return i_Top; }

            S1000D_SimpleTable l_Header = new S1000D_SimpleTable(p_Top, p_Left, p_Width, TableColSpec);
            l_Header.AddRow(S1000D_StyleEnum.Cell_Header, new List<string>() { "PANEL", "NAME", "NUMBER", "LOCATION" });
            p_Top = l_Header.Perform(null);
            foreach (XmlNode l_Node in p_SourceNode.SelectNodes("circuitBreakerDescr"))
            {
                p_Top = new S1000D_CircuitBreakerDescr(l_Node, p_DMContext, p_Applicability).Perform(p_Top, p_Left, p_Width);
            }
            return p_Top + S1000D_StylesManager.SpaceAfter;
        }
    }
}
