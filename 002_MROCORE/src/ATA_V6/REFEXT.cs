/*
 * Models one cross-reference element of an ATA source document, from reading its attributes to
 * resolving the link. The constructor reads the REFMAN, REFLOC, REFSPL, REFMODEL and DOCNBR
 * attributes and builds the display text. The format of that text depends on the containing
 * manual's DTD, the length of REFLOC and the referenced manual. It then calls SetLinkInfos to
 * classify the target and wraps the text as a link for most targets. Perform draws the text behind
 * an optional prefix. ResolveLink reshapes REFLOC into a dashed ATA reference and passes it to
 * SearchManager, taking separate paths for Airbus and non-Airbus publications.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace MRO.CORE.ATA_V6
{
	/// <summary>
	/// classe liée à l'élément cross-reference du fichier xml source
	/// </summary>
	public class REFEXT : ATA_ELEMENT
	{
		/// <summary>
		/// type d'objet appelé par la référence croisée (n'est pas spécifié par le tag, mais déterminé lors de la saisie du REFEXT)
		/// </summary>
		public enum LinkedObjectEnum
		{
			/// <summary>
			/// None is the enum's zero value, so m_LinkTarget keeps it when the constructor returns
			/// early for an invalid node and never reaches SetLinkInfos.
			/// </summary>
			None,
			Glossary,
			AMM,
			AMM_IFE,
			TSM,
			TSM_IFE,
			AIPC,
			PIPC,
			ASM,
			AWM,
			WDM,
			ESPM,
			CMM,
			ACMM,
			SRM,
			NTM,
			DFPRM,
			MPD,
			PDRS,
			SB,
			FRMFIM,
			SWPM,
			Zoning,
			Access,
			/// <summary>
			/// WebPage through DataModule must stay contiguous and in this order, because the
			/// constructor skips link wrapping with a range comparison from WebPage to DataModule;
			/// inserting a member inside that span changes which targets become links.
			/// </summary>
			WebPage,
			InstallationDrawing,
			FrenchAirworthinessDirectives,
			ServiceInformationLetter,
			AirworthinessDirectivesOrServiceInformationLetter,
			DataModule,
			/// <summary>
			/// Both interpublication members sit after DataModule, outside the unlinked range, so
			/// their text is still wrapped as a link and ResolveLink can show the not-found
			/// display.
			/// </summary>
			InterpubManualNotFound, //référence croisée vers une publi associée non téléchargée
			InterpubManualNotApplicable //référence croisée vers une publi associée non applicable
		}


		/// <summary>
		/// préfixe d'affichage de la référence croisée
		/// </summary>
		private string m_PerformPrefix;
		/// <summary>
		/// type d'objet appelé par le REFEXT défini par le tag REFMAN
		/// </summary>
		private string m_RefMan;
		/// <summary>
		/// valeur de l'attribut REFLOC
		/// </summary>
		private string m_RefLoc;
		/// <summary>
		/// REFSPL value, appended in parentheses to the display text by several DTD branches.
		/// </summary>
		private string m_RefSpl;
		/// <summary>
		/// DOCNBR value, used as the document number in the EIPC, MANSRM, CML and Airbus AIPC
		/// display texts.
		/// </summary>
		private string m_DocNbr;

		private string m_RefModel;
		/// <summary>
		/// type d'objet courant
		/// </summary>
		private LinkedObjectEnum m_LinkSource;
		/// <summary>
		/// type d'objet appelé par le REFEXT
		/// </summary>
		private LinkedObjectEnum m_LinkTarget;

		/// <summary>
		/// interpublicationHyperlien activé
		/// </summary>
		private bool m_isInterpublicationEnable;
		/// <summary>
		/// Created empty in the constructor, passed to isInterPublicationTargetAvailable by
		/// SetLinkInfos, and then handed as the same instance to every SearchManager call in
		/// ResolveLink.
		/// </summary>
		private List<MRO_MANUAL> m_InterPublicationManualList;

		public override string ProcessedBy { get { return "XY"; } }

		public override DevStatusEnum DevStatus { get { return DevStatusEnum.Done; } }

		/// <summary>
		/// The element is treated as text only, which matches ChildsLists allowing nothing but
		/// #PCDATA.
		/// </summary>
		public override ItemXmlModeEnum DtdXmlMode { get { return ItemXmlModeEnum.TextOnly; } }

		/// <summary>
		/// Each getter builds and returns a new list, so a caller that edits the result does not
		/// change what the next call returns.
		/// </summary>
		public override System.Collections.Generic.List<string> AncestorLayouts
		{
			get
			{
				List<string> result = new List<string>();
				result.Add("AIPC");
				result.Add("AMM");
				result.Add("WM");
				result.Add("CML");
				result.Add("CMM");
				result.Add("ESPM");
				result.Add("NTM");
				result.Add("EIPC");
				result.Add("SRM");
				result.Add("TEM");
				result.Add("TSM");
                result.Add("FRMFIM");
                result.Add("SDS");
                result.Add("TC");
                return result;
			}
		}

		public override System.Collections.Generic.List<string> ParentElements
		{
			get
			{
				List<string> result = new List<string>();
				result.Add("MFMATR");
				result.Add("FIGURE");
				result.Add("ITEM");
				result.Add("SPAREITEM");
				result.Add("FDS");
				result.Add("FNHA");
				result.Add("PNRDATA");
				result.Add("DRDATA");
				result.Add("PBFMATR");
				result.Add("TASK");
				result.Add("TOPIC");
				result.Add("SUBTASK");
				result.Add("REFBLOCK");
				result.Add("PARA");
				result.Add("HDIAGNBR");
				result.Add("CH20REF");
				result.Add("DIAGREF");
				result.Add("EQPMT");
				result.Add("REFLINE");
                result.Add("PART");
                result.Add("ITEMSPEC");
                result.Add("DOCCODE");
                result.Add("TASKREF");
                result.Add("TCBODY");
                return result;
			}
		}

		/// <summary>
		/// Only character data is allowed inside the element; the constructor reads it through
		/// GetInnerText.
		/// </summary>
		public override System.Collections.Generic.List<string> ChildsLists
		{
			get
			{
				List<string> result = new List<string>();
				result.Add("#PCDATA");
				return result;
			}
		}

		/// <summary>
		/// These five attributes are exactly the ones the constructor reads with GetAttributeValue.
		/// </summary>
		public override System.Collections.Generic.List<string> AttributesList
		{
			get
			{
				List<string> result = new List<string>();
				result.Add("REFLOC");
				result.Add("REFMODEL");
				result.Add("REFSPL");
				result.Add("REFMAN");
				result.Add("DOCNBR");
				return result;
			}
		}

		/// <summary>
		/// The prefix is put in front of p_Text only when Perform draws the row; it is not part of
		/// the link text built in the constructor.
		/// </summary>
		public string PerformPrefix
		{
			get
			{
				return m_PerformPrefix;
			}

			set
			{
				m_PerformPrefix = value;
			}
		}

		/// <summary>
		/// class constructor
		/// </summary>
		/// <param name="i_Node"></param>
		/// <param name="i_ParentElement"></param>
		public REFEXT(XmlNode i_Node, ATA_ELEMENT i_ParentElement)
			: base(i_Node, i_ParentElement)
		{
			// Every string field starts empty rather than null, so an invalid node still leaves
			// the comparisons with "" and the Length checks in ResolveLink working.
			m_PerformPrefix = "";
			m_RefMan = "";
			m_RefLoc = "";
			m_RefSpl = "";
			m_DocNbr = "";
			m_RefModel = "";

			// The list must exist before SetLinkInfos passes it to the availability check, and
			// before ResolveLink passes it to SearchManager.
			m_InterPublicationManualList = new List<MRO_MANUAL>();

			// For an invalid node the attributes are never read, p_Text is not rebuilt and
			// SetLinkInfos is not called, so m_LinkTarget stays None.
			if (!this.p_isValid)
			{
				return;
			}

			// Values are trimmed so that the exact string comparisons and Length switches below
			// are not thrown off by surrounding whitespace.
			this.m_RefMan = this.GetAttributeValue("REFMAN").Trim();
			this.m_RefLoc = this.GetAttributeValue("REFLOC").Trim();
			this.m_RefSpl = this.GetAttributeValue("REFSPL").Trim();
			// Retrieve the value of the MODEL attribute
			this.m_RefModel = this.GetAttributeValue("REFMODEL").Trim();
			this.m_DocNbr = this.GetAttributeValue("DOCNBR").Trim();

			// Wrapping REFMAN in pipes makes the Contains checks below match whole tokens only;
			// for example "|IFE|" is not found in "|AMM|AMM-IFE|", whereas a bare "IFE" would
			// match.
			string l_OuterXml = "|" + this.m_RefMan + "|";
			// The raw inner text is the default display text, kept for any DTD or REFLOC shape
			// that no branch below rewrites.
			this.p_Text = ATA_ELEMENT.GetInnerText(this.p_SourceNode);


			// The branch is chosen by the DTD of the manual holding this element, not by the
			// referenced manual; the referenced manual only filters the cases inside each branch.
			switch (this.ManualDTD)
			{
				#region EIPC
				// Example: REFMAN "cmm", DOCNBR "123" and REFSPL "X" give "CMM 123 (X)"; the
				// document number is skipped when empty.
				case "EIPC":
					this.p_Text = this.m_RefMan.ToUpperInvariant();
					if (this.m_DocNbr != "")
					{
						this.p_Text += " " + this.m_DocNbr;
					}
					// Unlike the other branches, this one appends the parenthesised REFSPL without
					// checking for an empty value, so an empty REFSPL yields " ()".
					this.p_Text += " (" + this.m_RefSpl + ")";
					break;
				#endregion
				#region AMM et TSM
				case "AMM":
				case "TSM":
					// Only the REFLOC lengths 6, 7, 8, 11 and 12 are rewritten, and only for the
					// manuals listed in each case; any other combination keeps the inner text.
					switch (this.m_RefLoc.Length)
					{
						#region 6 CARACTERES
						// A 7-character location is formatted from its first six characters only,
						// so the seventh is dropped. REFMAN AMM is not in this list, so a
						// 6-character AMM location such as ZONING keeps its inner text.
						case 6:
						case 7: /*NON ETENDU*/
							if (!"|ACMM|AIPC|ASM|AWM|CIR|CMM|EIPC|ESPM|NTM|SRM|".Contains(l_OuterXml))
							{
								break;
							}
							// Example: REFMAN "CMM", REFLOC "291100", REFSPL "A" gives "Ref. CMM
							// 29-11-00 (A)".
							this.p_Text = "Ref. " + this.m_RefMan + " "
								+ this.m_RefLoc.Substring(0, 2) + "-"
								+ this.m_RefLoc.Substring(2, 2) + "-"
								+ this.m_RefLoc.Substring(4, 2);
							if (this.m_RefSpl != "")
							{
								this.p_Text += " (" + this.m_RefSpl + ")";
							}
							break;
						#endregion
						#region 8 CARACTERES
						case 8: /*ETENDU*/
							// The literal GLOSSARY is exactly 8 characters long, so it must be
							// excluded here or it would be printed as "GL-OS-SA-RY".
							if ((this.m_RefLoc == "GLOSSARY") || (!"|AMM|AMM-IFE|AIPC|SRM|".Contains(l_OuterXml)))
							{
								break;
							}
							// Example: REFLOC "29110001" gives "Ref. AMM 29-11-00-01".
							this.p_Text = "Ref. " + this.m_RefMan + " "
								+ this.m_RefLoc.Substring(0, 2) + "-"
								+ this.m_RefLoc.Substring(2, 2) + "-"
								+ this.m_RefLoc.Substring(4, 2) + "-"
								+ this.m_RefLoc.Substring(6, 2);
							if (this.m_RefSpl != "")
							{
								this.p_Text += " (" + this.m_RefSpl + ")";
							}
							break;
						#endregion
						#region 11 CARACTERES
						case 11: /*CAS PARTICULIER DE L'AIPC */
							if (!"|AIPC|SRM|".Contains(l_OuterXml))
							{
								break;
							}
							// The last group has three characters and no REFSPL is appended; for
							// example "29110001001" gives "Ref. AIPC 29-11-00-01-001".
							this.p_Text = "Ref. " + this.m_RefMan + " "
								+ this.m_RefLoc.Substring(0, 2) + "-"
								+ this.m_RefLoc.Substring(2, 2) + "-"
								+ this.m_RefLoc.Substring(4, 2) + "-"
								+ this.m_RefLoc.Substring(6, 2) + "-"
								+ this.m_RefLoc.Substring(8, 3);
							break;
						#endregion
						#region 12 CARACTERES
						case 12: /*ETENDU*/
							if (!"|AMM|AMM-IFE|DFPRM|NTM|SRM|TSM|TSM-IFE|".Contains(l_OuterXml))
							{
								break;
							}
							// The two last groups have three characters each; for example
							// "291100710801" gives "Ref. TSM 29-11-00-710-801".
							this.p_Text = "Ref. " + this.m_RefMan + " "
								+ this.m_RefLoc.Substring(0, 2) + "-"
								+ this.m_RefLoc.Substring(2, 2) + "-"
								+ this.m_RefLoc.Substring(4, 2) + "-"
								+ this.m_RefLoc.Substring(6, 3) + "-"
								+ this.m_RefLoc.Substring(9, 3);
							if (this.m_RefSpl != "")
							{
								this.p_Text += " (" + this.m_RefSpl + ")";
							}
							break;
						#endregion
					} break;
				#endregion
				#region WM
				// SSM and WDM references are rebuilt from REFLOC, with SSM shown under the ASM
				// name; any other REFMAN keeps its inner text behind a "Ref. " prefix.
				case "WM":
					if ((this.m_RefMan == "SSM") || (this.m_RefMan == "WDM"))
					{
						if (this.m_RefMan == "SSM")
						{
							this.p_Text = "Ref. ASM";
						}
						else
						{
							this.p_Text = "Ref. WDM";
						}

						// With fewer than six characters only the manual label is shown, which
						// also keeps the Substring calls below from running past the end of the
						// string.
						if (this.m_RefLoc.Length < 6)
						{
							break;
						}

						// Only the first six characters are used; for example "2411001" gives
						// "Ref. WDM 24-11-00".
						this.p_Text += " " + this.m_RefLoc.Substring(0, 2) + "-"
							+ this.m_RefLoc.Substring(2, 2) + "-"
							+ this.m_RefLoc.Substring(4, 2);

						break;
					}
					else
					{
						this.p_Text = "Ref. " + this.p_Text;
						// The replacement works on the whole text, so any occurrence of WDM or SSM
						// in the inner text is renamed, not only the manual label.
						if(MRO_CONTEXT.CurrentPublication.isAirbus) {
							this.p_Text = this.p_Text.Replace("WDM", "AWM");
							this.p_Text = this.p_Text.Replace("SSM", "ASM");
						}
					}
					break;
				#endregion
				#region NTM ou SRM
				// Here the inner text is kept and only a non-empty REFSPL is added in parentheses.
				case "NTM":
				case "SRM":
					if (this.m_RefSpl != "")
					{
						this.p_Text += " (" + this.m_RefSpl + ")";
					}
					break;
				// The MANSRM DTD appends the document number instead of REFSPL.
				case "MANSRM":
					if (this.m_DocNbr != "")
					{
						this.p_Text += " (" + this.m_DocNbr + ")";
					}
					break;
				#endregion
				#region CML
				// Only CMM references with at least six characters of DOCNBR are rewritten, with
				// the dashed number taken from DOCNBR rather than REFLOC; for example "321100"
				// gives "CMM 32-11-00".
				case "CML":
					if ((this.m_RefMan == "CMM") && (this.m_DocNbr.Length >= 6))
					{
						this.p_Text = "CMM " + this.m_DocNbr.Substring(0, 2) + "-"
							+ this.m_DocNbr.Substring(2, 2) + "-"
							+ this.m_DocNbr.Substring(4, 2);
						if (this.m_RefSpl != "")
						{
							this.p_Text += " (" + this.m_RefSpl + ")";
						}
					}
					break;
				#endregion
				#region AIPC
				// In Airbus publications the three cases below depend on REFMAN and on whether the
				// element sits under a PNRDATA ancestor, and any other case keeps the inner text.
				// Non-Airbus publications either format a 6-character WM location as WDM or show
				// REFMAN followed by the raw REFLOC.
				case "AIPC":
					if (MRO_CONTEXT.CurrentPublication.isAirbus)
					{
                        // The pipe-wrapped token test matches SIL, AD, CN, SB or CONCESSION
                        // exactly, and the result puts REFMAN and DOCNBR in front of the original
                        // inner text.
                        if ("|SIL|AD|CN|SB|CONCESSION|".Contains(l_OuterXml))
                        {
                            this.p_Text = "Ref " + this.m_RefMan + " " + this.m_DocNbr + " " + this.p_Text;
                        }
                        else if (this.m_RefMan == "INSTLDWG")
                        {
                            // An installation drawing shows only its document number and drops the
                            // inner text.
                            this.p_Text = this.m_DocNbr;
                        }
                        else if (p_SourceNode.SelectSingleNode("ancestor::PNRDATA") != null)
                        {
                            // Under a PNRDATA ancestor the inner text is replaced by REFMAN and
                            // DOCNBR, plus a non-empty REFSPL in parentheses.
                            this.p_Text = this.m_RefMan + " " + this.m_DocNbr;

                            if (this.m_RefSpl != "" )
                            {
                                this.p_Text += " (" + this.m_RefSpl + ")";
                            }
                        }
                    }
					else if ((this.m_RefMan == "WM") && (this.m_RefLoc.Length == 6))
					{
						// Example: REFMAN "WM", REFLOC "241100" gives "WDM 24-11-00".
						this.p_Text = "WDM " + this.m_RefLoc.Substring(0, 2) + "-"
							+ this.m_RefLoc.Substring(2, 2) + "-"
							+ this.m_RefLoc.Substring(4, 2);
					}
					else
					{
						this.p_Text = this.m_RefMan + " " + this.m_RefLoc;
					}
					break;
				#endregion
			}

			// SetLinkInfos runs after the text is built, so the ASM/SSM and AWM/WDM rewriting of
			// m_RefMan it may do changes only what ResolveLink sees, not the displayed label.
			this.SetLinkInfos();
			switch (this.m_LinkTarget)
			{
				case LinkedObjectEnum.None:
				case LinkedObjectEnum.SB:
					break;
				default:
					// This range test relies on the enum order, so WebPage, InstallationDrawing,
					// the three directive or letter kinds and DataModule are shown as plain text,
					// just like None and SB.
					if ((this.m_LinkTarget >= LinkedObjectEnum.WebPage) && (this.m_LinkTarget <= LinkedObjectEnum.DataModule))
					{
						break;
					}
					// Every other target, including the two interpublication failure kinds, has
					// its text wrapped through SetLink.
					this.p_Text = this.SetLink(this.p_Text, "");
					break;
			}
		}

		/// <summary>
		/// Draws the element as one row and returns the new top position, so that the caller can
		/// stack the next element below it.
		/// </summary>
		public override int Perform(int i_Top, int i_Left, int i_Width)
		{
			// When InitDisplay refuses, nothing is drawn and the top is returned unchanged.
			if (!this.InitDisplay(i_Top, i_Left, i_Width))
			{
				return i_Top;
			}

			// The prefix set through PerformPrefix is put in front of the link text only at
			// drawing time.
			var l_ElementRect = ATA_ELEMENT.AddRow(this.ElementStyleName, this.m_PerformPrefix + this.p_Text, this.p_Top, this.p_Left, this.p_Width, 0);

			this.p_Top = l_ElementRect.Bottom;

			return this.p_Top;
		}

		/// <summary>
		/// Called when the link is followed. It turns REFLOC into the dashed form SearchManager
		/// expects, or returns a fixed display type when the location shape is not handled.
		/// </summary>
		public override DisplayTypesEnum ResolveLink()
		{
			// Non-Airbus publications ignore m_LinkTarget and normalise REFLOC from its own shape.
			if (!MRO_CONTEXT.CurrentPublication.isAirbus)
			{
				string l_RefLoc = "";
				string l_RefType = "";

				l_RefLoc = this.m_RefLoc;
				// A location without hyphens is dashed only when it has exactly 6 characters; any
				// other length is passed on as it stands.
				if (!l_RefLoc.Contains("-"))
				{
					if (l_RefLoc.Length == 6)
					{
						l_RefLoc = l_RefLoc.Substring(0, 2) + "-"
							+ l_RefLoc.Substring(2, 2) + "-"
							+ l_RefLoc.Substring(4, 2);
					}
				}
				else
				{
					string[] l_RefTab = l_RefLoc.Split('-');
					// When the first dash-separated group has three characters, the first
					// character of the whole string is dropped; for example "A29-11-00" becomes
					// "29-11-00".
					if ((l_RefTab.Length >= 3) && (l_RefTab[0].Length == 3))
					{
						l_RefLoc = l_RefLoc.Substring( 1);
					}
					// The group count and lengths come from the split done before the drop above.
					// An AIPC location with five groups and a three-character last group is cut to
					// its first 11 characters, for example "29-11-00-01-001" becomes
					// "29-11-00-01".
					if ((this.m_RefMan == "AIPC") && (l_RefTab.Length == 5) && (l_RefTab[4].Length == 3))
					{
						l_RefLoc = l_RefLoc.Substring(0, 11);
					}
				}

				// AMM locations of up to 8 characters are looked up with the PGBLK reference type;
				// any other location is looked up with an empty type.
				if ((this.m_RefMan == "AMM") && (l_RefLoc.Length <= 8))
				{
					l_RefType = "PGBLK";
				}

				return SearchManager.InterPublicationAtaRefAccess(l_RefLoc, this.m_RefMan, this.m_InterPublicationManualList, l_RefType);
			}
			else
			{
				string l_RefLoc = "";

				// Airbus publications choose the reshaping from the target that SetLinkInfos set.
				// Unhandled shapes return CURRENT for some targets and NO_CHANGE for others, as
				// each case below shows.
				switch (this.m_LinkTarget)
				{
					// Glossary, Zoning and Access come only from the GLOSSARY, ZONING and ACCLST
					// locations. Only the glossary opens something else; the other two return
					// CURRENT.
					case LinkedObjectEnum.Glossary:
						return LinkManager.LinkToAmmGlossary();
					case LinkedObjectEnum.Zoning:
						return DisplayTypesEnum.CURRENT;
					case LinkedObjectEnum.Access:
						return DisplayTypesEnum.CURRENT;
					case LinkedObjectEnum.AMM:
						switch (this.m_RefLoc.Length)
						{
							case 6:
								l_RefLoc = this.m_RefLoc.Substring(0, 2) + "-"
									+ this.m_RefLoc.Substring(2, 2) + "-"
									+ this.m_RefLoc.Substring(4, 2);
								return SearchManager.InterPublicationAtaRefAccess(l_RefLoc, this.m_RefMan, this.m_InterPublicationManualList, "");
							case 8: //CAS PARTICULIER AIRBUS
								// The last two characters are replaced by 00; for example
								// "29110001" is looked up as "29-11-00-00".
								l_RefLoc = this.m_RefLoc.Substring(0, 2) + "-"
									+ this.m_RefLoc.Substring(2, 2) + "-"
									+ this.m_RefLoc.Substring(4, 2) + "-00";
								return SearchManager.InterPublicationAtaRefAccess(l_RefLoc, this.m_RefMan, this.m_InterPublicationManualList, "");
							case 9: //CAS PARTICULIER AIRBUS
								// Example: "291100801" becomes "29-11-00-801".
								l_RefLoc = this.m_RefLoc.Substring(0, 2) + "-"
									+ this.m_RefLoc.Substring(2, 2) + "-"
									+ this.m_RefLoc.Substring(4, 2) + "-"
									+ this.m_RefLoc.Substring(6, 3);
								return SearchManager.InterPublicationAtaRefAccess(l_RefLoc, this.m_RefMan, this.m_InterPublicationManualList, "");
							case 12:
								l_RefLoc = this.m_RefLoc.Substring(0, 2) + "-"
									+ this.m_RefLoc.Substring(2, 2) + "-"
									+ this.m_RefLoc.Substring(4, 2) + "-"
									+ this.m_RefLoc.Substring(6, 3) + "-"
									+ this.m_RefLoc.Substring(9, 3);
								return SearchManager.InterPublicationAtaRefAccess(l_RefLoc, this.m_RefMan, this.m_InterPublicationManualList, "");
							case 11:
								// An 11-character location is handled only when it contains PB.
								// The character at index 8 becomes the page-block digit with a
								// fixed CONF 00; for example "291100PB401" becomes "29-11-00-04
								// CONF 00".
								if (!this.m_RefLoc.Contains("PB"))
								{
									return DisplayTypesEnum.CURRENT;
								}
								l_RefLoc = this.m_RefLoc.Substring(0, 2) + "-"
									+ this.m_RefLoc.Substring(2, 2) + "-"
									+ this.m_RefLoc.Substring(4, 2) + "-0"
									+ this.m_RefLoc.Substring(8, 1) + " CONF 00";
								return SearchManager.InterPublicationAtaRefAccess(l_RefLoc, this.m_RefMan, this.m_InterPublicationManualList, "");
							case 10:
								// There is no PB check for 10 characters. Index 7 gives the block
								// digit and the last two characters give the configuration, so
								// "291100P401" becomes "29-11-00-04 CONF 01".
								l_RefLoc = this.m_RefLoc.Substring(0, 2) + "-"
									+ this.m_RefLoc.Substring(2, 2) + "-"
									+ this.m_RefLoc.Substring(4, 2) + "-0"
									+ this.m_RefLoc.Substring(7, 1) + " CONF "
									+ this.m_RefLoc.Substring(8, 2);
								return SearchManager.InterPublicationAtaRefAccess(l_RefLoc, this.m_RefMan, this.m_InterPublicationManualList, "");
							case 14://CAS PARTICULIER AIRBUS (Temporaire, devrait être à 12)
								// The characters at indices 6 and 10 are skipped as separators, so
								// "291100-710-801" becomes "29-11-00-710-801".
								l_RefLoc = this.m_RefLoc.Substring(0, 2) + "-"
									+ this.m_RefLoc.Substring(2, 2) + "-"
									+ this.m_RefLoc.Substring(4, 2) + "-"
									+ this.m_RefLoc.Substring(7, 3) + "-"
									+ this.m_RefLoc.Substring(11, 3);
								return SearchManager.InterPublicationAtaRefAccess(l_RefLoc, this.m_RefMan, this.m_InterPublicationManualList, "");
							// Locations of 2, 16 or 20 characters are passed to the search
							// unchanged.
							case 2:
							// Anomalie 419420 : Permettre les liens vers les pages spéciales AMM
							case 16:
							case 20:
								l_RefLoc = this.m_RefLoc;
								return SearchManager.InterPublicationAtaRefAccess(l_RefLoc, this.m_RefMan, this.m_InterPublicationManualList, "");

							default:
								return DisplayTypesEnum.NO_CHANGE;
						}
					// Only the 8- and 12-character shapes are handled, with the same layouts as
					// the AMM cases above; anything else stays on the current display.
					case LinkedObjectEnum.AMM_IFE:
						switch (this.m_RefLoc.Length)
						{
							case 8: //CAS PARTICULIER AIRBUS
								l_RefLoc = this.m_RefLoc.Substring(0, 2) + "-"
									+ this.m_RefLoc.Substring(2, 2) + "-"
									+ this.m_RefLoc.Substring(4, 2) + "-00";
								return SearchManager.InterPublicationAtaRefAccess(l_RefLoc, this.m_RefMan, this.m_InterPublicationManualList, "");
							case 12:
								l_RefLoc = this.m_RefLoc.Substring(0, 2) + "-"
									+ this.m_RefLoc.Substring(2, 2) + "-"
									+ this.m_RefLoc.Substring(4, 2) + "-"
									+ this.m_RefLoc.Substring(6, 3) + "-"
									+ this.m_RefLoc.Substring(9, 3);
								return SearchManager.InterPublicationAtaRefAccess(l_RefLoc, this.m_RefMan, this.m_InterPublicationManualList, "");
							default:
								return DisplayTypesEnum.CURRENT;
						}
					// TSM and TSM-IFE accept only the 12-character task form, 2-2-2-3-3.
					case LinkedObjectEnum.TSM:
						if (this.m_RefLoc.Length == 12)
						{
							l_RefLoc = this.m_RefLoc.Substring(0, 2) + "-"
								+ this.m_RefLoc.Substring(2, 2) + "-"
								+ this.m_RefLoc.Substring(4, 2) + "-"
								+ this.m_RefLoc.Substring(6, 3) + "-"
								+ this.m_RefLoc.Substring(9, 3);
							return SearchManager.InterPublicationAtaRefAccess(l_RefLoc, this.m_RefMan, this.m_InterPublicationManualList, "");
						}
						else
						{
							return DisplayTypesEnum.CURRENT;
						}
					case LinkedObjectEnum.TSM_IFE:
						if (this.m_RefLoc.Length == 12)
						{
							l_RefLoc = this.m_RefLoc.Substring(0, 2) + "-"
								+ this.m_RefLoc.Substring(2, 2) + "-"
								+ this.m_RefLoc.Substring(4, 2) + "-"
								+ this.m_RefLoc.Substring(6, 3) + "-"
								+ this.m_RefLoc.Substring(9, 3);
							return SearchManager.InterPublicationAtaRefAccess(l_RefLoc, this.m_RefMan, this.m_InterPublicationManualList, "");
						}
						else
						{
							return DisplayTypesEnum.CURRENT;
						}
					case LinkedObjectEnum.AIPC:
						switch (this.m_RefLoc.Length)
						{
							case 6:
								l_RefLoc = this.m_RefLoc.Substring(0, 2) + "-"
									+ this.m_RefLoc.Substring(2, 2) + "-"
									+ this.m_RefLoc.Substring(4, 2);
								return SearchManager.InterPublicationAtaRefAccess(l_RefLoc, this.m_RefMan, this.m_InterPublicationManualList, "");
							case 8:
								l_RefLoc = this.m_RefLoc.Substring(0, 2) + "-"
									+ this.m_RefLoc.Substring(2, 2) + "-"
									+ this.m_RefLoc.Substring(4, 2) + "-"
									+ this.m_RefLoc.Substring(6, 2);
								return SearchManager.InterPublicationAtaRefAccess(l_RefLoc, this.m_RefMan, this.m_InterPublicationManualList, "");
							case 11:
								// Unlike the display text, the last group is joined with a dot;
								// for example "29110001001" becomes "29-11-00-01.001".
								l_RefLoc = this.m_RefLoc.Substring(0, 2) + "-"
									+ this.m_RefLoc.Substring(2, 2) + "-"
									+ this.m_RefLoc.Substring(4, 2) + "-"
									+ this.m_RefLoc.Substring(6, 2) + "."
									+ this.m_RefLoc.Substring(8, 3);
								return SearchManager.InterPublicationAtaRefAccess(l_RefLoc, this.m_RefMan, this.m_InterPublicationManualList, "");
							default:
								// Any other shape is taken as already hyphenated and cut to its
								// first four groups, so "29-11-00-01-001" becomes "29-11-00-01".
								// The manual name is fixed to AIPC.
								string[] l_RefTab = this.m_RefLoc.Split('-');
								if (l_RefTab.Length <= 4)
								{
									l_RefLoc = this.m_RefLoc;
								}
								else
								{
									l_RefLoc = l_RefTab[0];
									for (int i = 1; i < 4; i++)
									{
										l_RefLoc += "-" + l_RefTab[i];
									}
								}
								return SearchManager.InterPublicationAtaRefAccess(l_RefLoc, "AIPC", this.m_InterPublicationManualList, "");
						}
					case LinkedObjectEnum.PIPC:
						if (this.m_RefLoc.Length == 6)
						{
							l_RefLoc = this.m_RefLoc.Substring(0, 2) + "-"
								+ this.m_RefLoc.Substring(2, 2) + "-"
								+ this.m_RefLoc.Substring(4, 2);
							return SearchManager.InterPublicationAtaRefAccess(l_RefLoc, this.m_RefMan, this.m_InterPublicationManualList, "");
						}
						else
						{
							return DisplayTypesEnum.CURRENT;
						}
					// m_RefMan here is ASM or SSM, whichever SetLinkInfos found in the
					// publication, so the search goes to the manual that is present.
					case LinkedObjectEnum.ASM:
						if (this.m_RefLoc.Length == 6)
						{
							l_RefLoc = this.m_RefLoc.Substring(0, 2) + "-"
								+ this.m_RefLoc.Substring(2, 2) + "-"
								+ this.m_RefLoc.Substring(4, 2);
							return SearchManager.InterPublicationAtaRefAccess(l_RefLoc, this.m_RefMan, this.m_InterPublicationManualList, "");
						}
						else
						{
							return DisplayTypesEnum.NO_CHANGE;
						}
					case LinkedObjectEnum.ESPM:
						switch (this.m_RefLoc.Length)
						{
							// A 7-character location is looked up by its first six characters, and
							// an 8-character one is passed unchanged.
							case 6:
							case 7:
								l_RefLoc = this.m_RefLoc.Substring(0, 2) + "-"
									+ this.m_RefLoc.Substring(2, 2) + "-"
									+ this.m_RefLoc.Substring(4, 2);
								return SearchManager.InterPublicationAtaRefAccess(l_RefLoc, "ESPM", this.m_InterPublicationManualList, "");
							case 8: //CAS PARTICULIER AIRBUS
								return SearchManager.InterPublicationAtaRefAccess(this.m_RefLoc, "ESPM", this.m_InterPublicationManualList, "");
							default:
								return DisplayTypesEnum.NO_CHANGE;
						}
					case LinkedObjectEnum.AWM:
						if (this.m_RefLoc.Length == 6)
						{
							l_RefLoc = this.m_RefLoc.Substring(0, 2) + "-"
								+ this.m_RefLoc.Substring(2, 2) + "-"
								+ this.m_RefLoc.Substring(4, 2);
							return SearchManager.InterPublicationAtaRefAccess(l_RefLoc, "AWM", this.m_InterPublicationManualList, "");
						}
						else
						{
							return DisplayTypesEnum.CURRENT;
						}
					// A WDM location is passed unchanged, whatever its length.
					case LinkedObjectEnum.WDM:
						return SearchManager.InterPublicationAtaRefAccess(this.m_RefLoc, "WDM", this.m_InterPublicationManualList, "");
					case LinkedObjectEnum.SRM:
						switch (this.m_RefLoc.Length)
						{
							// The 8- and 11-character shapes are reduced to their first six
							// characters, so they open at chapter-section-subject level. Only the
							// 12-character form is searched with the TASK type.
							case 6:
							case 8:
							case 11:
								l_RefLoc = this.m_RefLoc.Substring(0, 2) + "-"
									+ this.m_RefLoc.Substring(2, 2) + "-"
									+ this.m_RefLoc.Substring(4, 2);
								return SearchManager.InterPublicationAtaRefAccess(l_RefLoc, this.m_RefMan, this.m_InterPublicationManualList, "");
							case 12:
								l_RefLoc = this.m_RefLoc.Substring(0, 2) + "-"
									+ this.m_RefLoc.Substring(2, 2) + "-"
									+ this.m_RefLoc.Substring(4, 2) + "-"
									+ this.m_RefLoc.Substring(6, 3) + "-"
									+ this.m_RefLoc.Substring(9, 3);
								return SearchManager.InterPublicationAtaRefAccess(l_RefLoc, this.m_RefMan, this.m_InterPublicationManualList, "TASK");
							default:
								return DisplayTypesEnum.CURRENT;
						}
					case LinkedObjectEnum.NTM:
						switch (this.m_RefLoc.Length)
						{
							case 6:
								l_RefLoc = this.m_RefLoc.Substring(0, 2) + "-"
									+ this.m_RefLoc.Substring(2, 2) + "-"
									+ this.m_RefLoc.Substring(4, 2);
								return SearchManager.InterPublicationAtaRefAccess(l_RefLoc, this.m_RefMan, this.m_InterPublicationManualList, "");
							// A 12-character NTM location is searched only from an AMM or SRM
							// manual; other DTDs return CURRENT.
							case 12:
								if (this.ManualDTD == "AMM")
								{
									l_RefLoc = this.m_RefLoc.Substring(0, 2) + "-"
										+ this.m_RefLoc.Substring(2, 2) + "-"
										+ this.m_RefLoc.Substring(4, 2) + "-"
										+ this.m_RefLoc.Substring(6, 3) + "-"
										+ this.m_RefLoc.Substring(9, 3);
									return SearchManager.InterPublicationAtaRefAccess(l_RefLoc, this.m_RefMan, this.m_InterPublicationManualList, "");
								}
								else if (this.ManualDTD == "SRM")
								{
									// When the location contains DES, a literal % replaces
									// characters 6 to 8; for example "291100DES801" becomes
									// "29-11-00-%-801".
									if (this.m_RefLoc.Contains("DES"))
									{
										l_RefLoc = this.m_RefLoc.Substring(0, 2) + "-"
												+ this.m_RefLoc.Substring(2, 2) + "-"
												+ this.m_RefLoc.Substring(4, 2) + "-"
												+ "%" + "-"
												+ this.m_RefLoc.Substring(9, 3);
										return SearchManager.InterPublicationAtaRefAccess(l_RefLoc, this.m_RefMan, this.m_InterPublicationManualList, "");
									}
									else
									{
										l_RefLoc = this.m_RefLoc.Substring(0, 2) + "-"
											+ this.m_RefLoc.Substring(2, 2) + "-"
											+ this.m_RefLoc.Substring(4, 2) + "-"
											+ this.m_RefLoc.Substring(6, 3) + "-"
											+ this.m_RefLoc.Substring(9, 3);
										return SearchManager.InterPublicationAtaRefAccess(l_RefLoc, this.m_RefMan, this.m_InterPublicationManualList, "");
									}
								}
								return DisplayTypesEnum.CURRENT;
							default:
								return DisplayTypesEnum.CURRENT;
						}
					// Both failure kinds go to a dedicated display, which gets the manual name,
					// the caption of the selected link and which failure occurred.
					case LinkedObjectEnum.InterpubManualNotFound:
					case LinkedObjectEnum.InterpubManualNotApplicable:
						return DuManager.DisplayDU_InterpublicationNotFound(this.m_RefMan, LinkManager.SELECTED_LINK.Caption, this.m_LinkTarget);
					// All other targets, such as CMM, ACMM, DFPRM, MPD, FRMFIM, SWPM and the
					// unlinked kinds, leave the display unchanged.
					default:
						return DisplayTypesEnum.NO_CHANGE;
				}

			}
		}

		/// <summary>
		/// Sets m_LinkTarget from REFMAN and the manuals in the current publication, and for
		/// ASM/SSM and AWM/WDM renames m_RefMan to the manual actually present.
		/// </summary>
		private void SetLinkInfos()
		{
			// The reset makes None the result for any REFMAN not handled below, or when the
			// required manual is missing.
			this.m_LinkTarget = LinkedObjectEnum.None;

			switch (this.m_RefMan)
			{
				case "WEB":
					this.m_LinkTarget = LinkedObjectEnum.WebPage;
					break;
				case "AMM":
					// From a TEM manual, AMM references are never linked.
					if (this.ManualType == "TEM")
					{
						this.m_LinkTarget = LinkedObjectEnum.None;
						break;
					}

					// These three fixed locations link only when the publication contains an AMM.
					// Without one they stay None and do not fall through to the general AMM case.
					if (this.m_RefLoc == "GLOSSARY")
					{
						if (MRO_CONTEXT.CurrentPublication.ContainsManual("AMM"))
						{
							this.m_LinkTarget = LinkedObjectEnum.Glossary;
						}
					}
					else if (this.m_RefLoc == "ZONING")
					{
						if (MRO_CONTEXT.CurrentPublication.ContainsManual("AMM"))
						{
							this.m_LinkTarget = LinkedObjectEnum.Zoning;
						}
					}
					else if (this.m_RefLoc == "ACCLST")
					{
						if (MRO_CONTEXT.CurrentPublication.ContainsManual("AMM"))
						{
							this.m_LinkTarget = LinkedObjectEnum.Access;
						}
					}
					else if (ManualDTD == "SRM" || ManualDTD == "NTM")
					{
						// From SRM or NTM manuals the AMM is reached across publications. When the
						// check returns false, its out flag chooses between the not-applicable
						// kind (true) and the not-found kind (false), the same pattern used for
						// every interpublication case below.
						if (isInterPublicationTargetAvailable("AMM", m_InterPublicationManualList, out m_isInterpublicationEnable))
						{
							m_LinkTarget = LinkedObjectEnum.AMM;
						}
						else
						{
							if (m_isInterpublicationEnable)
							{
								m_LinkTarget = LinkedObjectEnum.InterpubManualNotApplicable;
							}
							else
							{
								m_LinkTarget = LinkedObjectEnum.InterpubManualNotFound;
							}
						}
					}
					else
					{
						// From any other manual, the AMM must be in the current publication.
						if (MRO_CONTEXT.CurrentPublication.ContainsManual("AMM"))
						{
							this.m_LinkTarget = LinkedObjectEnum.AMM;
						}
					}
					break;
				case "AMM-IFE":
					// AMM-IFE and AIPC follow the same split: an interpublication check from SRM
					// or NTM manuals, otherwise a check of the current publication.
					if (ManualDTD == "SRM" || ManualDTD == "NTM")
					{
						if (isInterPublicationTargetAvailable("AMM-IFE", m_InterPublicationManualList, out m_isInterpublicationEnable))
						{
							m_LinkTarget = LinkedObjectEnum.AMM_IFE;
						}
						else
						{
							if (m_isInterpublicationEnable)
							{
								m_LinkTarget = LinkedObjectEnum.InterpubManualNotApplicable;
							}
							else
							{
								m_LinkTarget = LinkedObjectEnum.InterpubManualNotFound;
							}
						}
					}
					else
					{
						if (MRO_CONTEXT.CurrentPublication.ContainsManual("AMM-IFE"))
						{
							this.m_LinkTarget = LinkedObjectEnum.AMM_IFE;
						}
					}
					break;
				case "TSM":
					if (MRO_CONTEXT.CurrentPublication.ContainsManual("TSM"))
					{
						this.m_LinkTarget = LinkedObjectEnum.TSM;
					}

					break;
				case "TSM-IFE":
					if (MRO_CONTEXT.CurrentPublication.ContainsManual("TSM-IFE"))
					{
						this.m_LinkTarget = LinkedObjectEnum.TSM_IFE;
					}
					break;
				case "AIPC":
					if (ManualDTD == "SRM" || ManualDTD == "NTM")
					{
						if (isInterPublicationTargetAvailable("AIPC", m_InterPublicationManualList, out m_isInterpublicationEnable))
						{
							m_LinkTarget = LinkedObjectEnum.AIPC;
						}
						else
						{
							if (m_isInterpublicationEnable)
							{
								m_LinkTarget = LinkedObjectEnum.InterpubManualNotApplicable;
							}
							else
							{
								m_LinkTarget = LinkedObjectEnum.InterpubManualNotFound;
							}
						}
					}
					else
					{
						if (MRO_CONTEXT.CurrentPublication.ContainsManual("AIPC"))
						{
							this.m_LinkTarget = LinkedObjectEnum.AIPC;
						}
					}
					break;
				case "EIPC":
					// An EIPC reference links to the PIPC target, checked with the pattern "PIPC*"
					// passed to ContainsManual.
					if (MRO_CONTEXT.CurrentPublication.ContainsManual("PIPC*"))
					{
						this.m_LinkTarget = LinkedObjectEnum.PIPC;
					}

					break;
				case "ASM":
				case "SSM":
					// An empty location never links. ASM is preferred over SSM, and both map to
					// the ASM target while m_RefMan keeps the name of the manual found.
					if (this.m_RefLoc != "")
					{
						if (MRO_CONTEXT.CurrentPublication.ContainsManual("ASM"))
						{
							this.m_RefMan = "ASM";
							this.m_LinkTarget = LinkedObjectEnum.ASM;
						}
						else if (MRO_CONTEXT.CurrentPublication.ContainsManual("SSM"))
						{
							this.m_RefMan = "SSM";
							this.m_LinkTarget = LinkedObjectEnum.ASM;
						}
					}
					break;
				case "AWM":
				case "WDM":
				case "WM":
					if (this.m_RefLoc != "")
					{
						// AWM, WDM and WM all resolve to AWM when present, otherwise to WDM. If
						// neither is present, m_RefMan keeps its original value and the target
						// stays None.
						if (MRO_CONTEXT.CurrentPublication.ContainsManual("AWM"))
						{
							this.m_RefMan = "AWM";
							this.m_LinkTarget = LinkedObjectEnum.AWM;
						}
						else if (MRO_CONTEXT.CurrentPublication.ContainsManual("WDM"))
						{
							this.m_RefMan = "WDM";
							this.m_LinkTarget = LinkedObjectEnum.WDM;
						}
					}
					break;
				case "ESPM":
					if (MRO_CONTEXT.CurrentPublication.ContainsManual("ESPM"))
					{
						this.m_LinkTarget = LinkedObjectEnum.ESPM;
					}
					break;
				case "CMM":
					// CMM, ACMM, SRM, NTM, DFPRM and MPD are always checked across publications,
					// whatever the current DTD.
					if (isInterPublicationTargetAvailable("CMM", m_InterPublicationManualList, out m_isInterpublicationEnable))
					{
						m_LinkTarget = LinkedObjectEnum.CMM;
					}
					else
					{
						if (m_isInterpublicationEnable)
						{
							m_LinkTarget = LinkedObjectEnum.InterpubManualNotApplicable;
						}
						else
						{
							m_LinkTarget = LinkedObjectEnum.InterpubManualNotFound;
						}
					}
					break;
				case "ACMM":
					if (isInterPublicationTargetAvailable("ACMM", m_InterPublicationManualList, out m_isInterpublicationEnable))
					{
						m_LinkTarget = LinkedObjectEnum.ACMM;
					}
					else
					{
						if (m_isInterpublicationEnable)
						{
							m_LinkTarget = LinkedObjectEnum.InterpubManualNotApplicable;
						}
						else
						{
							m_LinkTarget = LinkedObjectEnum.InterpubManualNotFound;
						}
					}
					break;
				case "SRM":
					if (isInterPublicationTargetAvailable("SRM", m_InterPublicationManualList, out m_isInterpublicationEnable))
					{
						m_LinkTarget = LinkedObjectEnum.SRM;
					}
					else
					{
						if (m_isInterpublicationEnable)
						{
							m_LinkTarget = LinkedObjectEnum.InterpubManualNotApplicable;
						}
						else
						{
							m_LinkTarget = LinkedObjectEnum.InterpubManualNotFound;
						}
					}
					break;
				case "NTM":
					if (isInterPublicationTargetAvailable("NTM", m_InterPublicationManualList, out m_isInterpublicationEnable))
					{
						m_LinkTarget = LinkedObjectEnum.NTM;
					}
					else
					{
						if (m_isInterpublicationEnable)
						{
							m_LinkTarget = LinkedObjectEnum.InterpubManualNotApplicable;
						}
						else
						{
							m_LinkTarget = LinkedObjectEnum.InterpubManualNotFound;
						}
					}
					break;
				case "DFPRM":
					if (isInterPublicationTargetAvailable("DFPRM", m_InterPublicationManualList, out m_isInterpublicationEnable))
					{
						m_LinkTarget = LinkedObjectEnum.DFPRM;
					}
					else
					{
						if (m_isInterpublicationEnable)
						{
							m_LinkTarget = LinkedObjectEnum.InterpubManualNotApplicable;
						}
						else
						{
							m_LinkTarget = LinkedObjectEnum.InterpubManualNotFound;
						}
					}
					break;
				case "MPD":
					if (isInterPublicationTargetAvailable("MPD", m_InterPublicationManualList, out m_isInterpublicationEnable))
					{
						m_LinkTarget = LinkedObjectEnum.MPD;
					}
					else
					{
						if (m_isInterpublicationEnable)
						{
							m_LinkTarget = LinkedObjectEnum.InterpubManualNotApplicable;
						}
						else
						{
							m_LinkTarget = LinkedObjectEnum.InterpubManualNotFound;
						}
					}
					break;
				// SB and ISB get the SB kind, which the constructor leaves unlinked and
				// ResolveLink does not handle.
				case "ISB":
				case "SB":
					m_LinkTarget = LinkedObjectEnum.SB;
					break;
				case "CN":
					m_LinkTarget = LinkedObjectEnum.FrenchAirworthinessDirectives;
					break;
				// Installation drawings link only when the publication contains an AIPC.
				case "INSTLDWG":
					if (MRO_CONTEXT.CurrentPublication.ContainsManual("AIPC"))
					{
						this.m_LinkTarget = LinkedObjectEnum.InstallationDrawing;
					}
					break;
				case "AD":
					m_LinkTarget = LinkedObjectEnum.AirworthinessDirectivesOrServiceInformationLetter;
					break;
				// A SIL gets its own kind only from a DFPRM manual; elsewhere it shares the kind
				// used for AD.
				case "SIL":
					if (ManualDTD == "DFPRM")
					{
						m_LinkTarget = LinkedObjectEnum.ServiceInformationLetter;
					}
					else
					{
						m_LinkTarget = LinkedObjectEnum.AirworthinessDirectivesOrServiceInformationLetter;
					}
					break;
				// ASR, NDT and MP references get the DataModule kind, which sits inside the
				// unlinked range.
				case "ASR":
				case "NDT":
				case "MP":
					m_LinkTarget = LinkedObjectEnum.DataModule;
					break;
				case "FRMFIM":
					if (MRO_CONTEXT.CurrentPublication.ContainsManual("FRMFIM"))
					{
						this.m_LinkTarget = LinkedObjectEnum.FRMFIM;
					}
					break;
				case "SWPM":
					if (MRO_CONTEXT.CurrentPublication.ContainsManual("SWPM"))
					{
						this.m_LinkTarget = LinkedObjectEnum.SWPM;
					}
					break;
				// Any other REFMAN, including an empty one, keeps the None set at the start.
				default:
					break;
			}
		}
	}
}
