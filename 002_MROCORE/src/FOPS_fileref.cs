/*
 * Classifies a file reference by its href extension and stores the name that other elements, such
 * as the external-object launcher, read through Reference. It is never drawn: Perform returns the
 * incoming top unchanged.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.IO;

using TALLEDOR.WRTL;

namespace MRO.CORE
{
	public class FOPS_fileref : FOPS_ELEMENT
	{
		private FOPS_FileRefTypes m_RefType = FOPS_FileRefTypes.EMPTY;
		private string m_Reference = "";
		public FOPS_FileRefTypes RefType
		{
			get { return m_RefType; }
		}
		public string Reference
		{
			get { return m_Reference; }
		}

		#region CONSTRUCTORS

		public FOPS_fileref(XmlNode i_Node, FOPS_DU i_DUContext) : base (i_Node, i_DUContext)
		{
			// These three settings come before the validity check, so even an invalid node is
			// marked as DD-processed and not displayed.
			ProcessedBy = "DD";
			DisplayMode = FOPS_ElementDisplayModes.NONE;
			isReady = true;
			if (!isValid) return;

			RefLayout = "TRANSVERSE";
			XmlMode = "EMPTY";

			ParentLayouts = new List<string>{"approbation", "description", "functionrecoveryproc", "normalproc", "abnormalproc", "emergencyproc", "opsproc", "performance", "weighingreport"};
			ParentElements = new List<string> {"heading_image", "sheet", "extobject", "equation_image"};
			ChildsList = new List<string>{ ""};
			#region ATTRIBUTES
			string _r = GetAttribute("href", "");
			// Without an href, RefType stays EMPTY and Reference stays empty.
			if (_r == "") return;
			// The extension is upper-cased, so ".png" and ".PNG" match alike. An href such as
			// "img/fig.png" gives IMAGE with Reference "fig", while "doc/manual.pdf" gives OTHER
			// and keeps the whole href.
			switch (Path.GetExtension(_r).ToUpperInvariant())
			{
				case ".CGM"	: 
				case ".JPG"	: 
				case ".PNG"	: 
				case ".TIF"	: 
				case ".BMP"	: 
				case ".JPEG" : 
				case ".TIFF" : 
					m_RefType = FOPS_FileRefTypes.IMAGE;
					m_Reference = Path.GetFileNameWithoutExtension(_r);
					break;
				default :
					m_RefType = FOPS_FileRefTypes.OTHER;
					m_Reference = _r;
					break;
			}
			#endregion
		}
		#endregion

		#region CONSOLIDATION FUNCTIONS
		public override int Perform(int i_Top, int i_Left, int i_Width, FOPS_StyleEnum i_Style = FOPS_StyleEnum.Default)
		{
			return i_Top;
		}
		#endregion
	}
}
