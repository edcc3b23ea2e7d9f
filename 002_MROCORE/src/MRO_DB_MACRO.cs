/*
 * Holds one named text template read from an XML node and expands calls to it of the form {Name}
 * or {Name:arg1:arg2...}. The constructor needs a Name attribute and keeps the node's inner text
 * as the template, and Text checks the call's shape and then fills in placeholders {P1} to {P9}.
 */
using System;
using System.Xml;

namespace MRO.CORE
{
	public class MRO_DB_MACRO
	{
		private string m_Name = "";
		private string m_Text = "";

		public string Name { get { return m_Name; } }

		public MRO_DB_MACRO(XmlNode i_MacroDescriptorNode)
		{
			if (i_MacroDescriptorNode.Attributes["Name"] == null)
				throw new Exception("MRO_DB_MACRO - Invalid Declaration - Name is mandatory");

			m_Name = i_MacroDescriptorNode.Attributes["Name"].Value;
			m_Text = i_MacroDescriptorNode.InnerText;
		}

		public string Text(string i_Call = "")
		{
			var l_CallTrimmed = i_Call.Trim();

			if (l_CallTrimmed == "{" + m_Name + "}")
				return m_Text;

			if (!l_CallTrimmed.StartsWith("{" + m_Name + ":") || !l_CallTrimmed.EndsWith("}"))
				throw new Exception("MRO_DB_MACRO - Macro [" + m_Name + "] - Invalid Call " + i_Call);

			l_CallTrimmed = l_CallTrimmed.Substring(1, l_CallTrimmed.Length - 2);

			var l_Args = l_CallTrimmed.Split(':');
			var l_Result = m_Text;

			// Index 0 of the split holds the macro name, so {Pi} takes argument i. For example,
			// template "a{P1}b{P2}" called as "{M:x}" gives "axb", because P2 has no argument and
			// becomes empty.
			for (int i = 1; i < 10; ++i)
			{
				var l_Placeholder = "{P" + i.ToString() + "}";

				if (m_Text.Contains(l_Placeholder))
				{
					if (i < l_Args.Length)
					{
						l_Result = l_Result.Replace(l_Placeholder, l_Args[i]);
					}
					else
					{
						l_Result = l_Result.Replace(l_Placeholder, "");
					}
				}
			}
			return l_Result;
		}
	}
}
