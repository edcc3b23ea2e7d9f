using System;

namespace MRO.CORE
{
	/// <summary>
	/// Bullet labels of FOPS lists: by nesting level, or by the numbering format of a numlist.
	/// </summary>
	public class FOPS_Bullet
	{
		public const int BULLET_WIDTH = 50;

		/// <summary>
		/// Label of the i_Count-th item at a level: 1. A. (1) (a) 1) then a) for deeper levels.
		/// </summary>
		public static string GetBulletForLevel(int i_Level, int i_Count)
		{
			string l_Letter = ((char)('a' + (i_Count - 1) % 26)).ToString();
			switch (i_Level)
			{
				case 1: return i_Count.ToString() + ".";
				case 2: return l_Letter.ToUpperInvariant() + ".";
				case 3: return "(" + i_Count.ToString() + ")";
				case 4: return "(" + l_Letter + ")";
				case 5: return i_Count.ToString() + ")";
				default: return l_Letter + ")";
			}
		}

		/// <summary>
		/// Label of the i_Index-th item of a numlist: letters for an "alpha" format (capitals when
		/// the format is written in capitals or says "upper"), numbers otherwise.
		/// </summary>
		public static string GetBulletForStyle(string i_Format, int i_Index)
		{
			if (i_Format.ToLowerInvariant().Contains("alpha"))
			{
				string l_Letter = ((char)('a' + (i_Index - 1) % 26)).ToString();
				if (i_Format.Contains("ALPHA") || i_Format.ToLowerInvariant().Contains("upper")) l_Letter = l_Letter.ToUpperInvariant();
				return l_Letter + ".";
			}
			return i_Index.ToString() + ".";
		}
	}
}
