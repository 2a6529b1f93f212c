/*
 * Commands acting on the active document: moving the caret to the start or end of a fold around
 * it, toggling a fold, flagging the current file's base file, plus small accessors and a tab-list
 * insert. The fold commands share one path. The active tab comes from
 * JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL, and its editor is looked up in
 * HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ by the tab's GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD key. The
 * caret line is then binary-searched in the editor's fold list for an index range. They return
 * quietly when there is no active tab, editor or fold list, and, like ShowBaseFile, log exceptions
 * instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Eto.Forms;

namespace WorkspaceCore
{
	internal partial class Workspace
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void OHLMHNOEHGMFNLDABGCINIGLDIIHKFNBIHIE()
		{
			try
			{
				if (this.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
				{
					return;
				}
				if (!this.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(this.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
				{
					return;
				}
				TextEditing.DocumentTab editor = this.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[this.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD];
				int currentLine = editor.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;
				// The GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD list wins whenever it has entries.
				// Otherwise MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC is used, and that list may be
				// null, hence the check below.
				List<GaldalorManager.CodeFoldingPositionStruct> foldings = (editor.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count > 0) ? editor.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD : editor.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC;
				if (foldings == null)
				{
					return;
				}
				int firstIndex;
				int lastIndex;
				SearchAndReplace.BinarySearchCompare.IOGLHNGHNGHGBMIIJJHEEKAKBFFBJBGILEAI(foldings, currentLine, out firstIndex, out lastIndex, false, true);
				// A lastIndex of -1 or less means no fold was found for the caret line, so the
				// caret stays where it is.
				if (lastIndex <= -1)
				{
					return;
				}
				for (int i = lastIndex; i >= firstIndex; i--)
				{
					GaldalorManager.CodeFoldingPositionStruct folding = foldings[i];
					// The i == firstIndex test makes the loop move the caret whenever firstIndex
					// is not above lastIndex, even if every fold in the range starts on or below
					// the caret line.
					if (folding.ZeilenNrStart < currentLine || i == firstIndex)
					{
						editor.LNHJLNMPLOMCHPKAKLCPELMMAEINFMBPPNJL(folding.ZeilenNrStart, 0, 0, null, true, false, false);
						return;
					}
				}
			}
			catch (Exception ex)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error G15707", GaldalorManager.Severity.Normal, true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void GKFECPELEILIBAPCPLLNNOIKBHIJNKHDOBAD()
		{
			try
			{
				if (this.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
				{
					return;
				}
				if (!this.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(this.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
				{
					return;
				}
				TextEditing.DocumentTab editor = this.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[this.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD];
				int currentLine = editor.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;
				List<GaldalorManager.CodeFoldingPositionStruct> foldings = (editor.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count > 0) ? editor.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD : editor.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC;
				if (foldings == null)
				{
					return;
				}
				int firstIndex;
				int lastIndex;
				SearchAndReplace.BinarySearchCompare.IOGLHNGHNGHGBMIIJJHEEKAKBFFBJBGILEAI(foldings, currentLine, out firstIndex, out lastIndex, false, true);
				if (lastIndex <= -1)
				{
					return;
				}
				for (int i = lastIndex; i >= firstIndex; i--)
				{
					GaldalorManager.CodeFoldingPositionStruct folding = foldings[i];
					if (folding.ZeilenNrStart >= currentLine)
					{
						continue;
					}
					// Together with the next test, only the fold at firstIndex may end exactly on
					// the caret line, and folds ending above it are skipped at every index.
					if (folding.ZeilenNrEnde <= currentLine && i != firstIndex)
					{
						continue;
					}
					if (folding.ZeilenNrEnde < currentLine)
					{
						continue;
					}
					// The column is the Length of the HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC entry
					// for the end line, placing the caret after its last character. An end line
					// beyond that list falls back to column 0.
					editor.LNHJLNMPLOMCHPKAKLCPELMMAEINFMBPPNJL(folding.ZeilenNrEnde, (folding.ZeilenNrEnde < editor.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count) ? editor.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[folding.ZeilenNrEnde].Length : 0, 0, null, true, false, false);
					return;
				}
			}
			catch (Exception ex)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error G15707", GaldalorManager.Severity.Normal, true);
			}
		}

		/// <summary>
		/// For the current tab's key, looks up an entry in ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC. A
		/// found entry gets its BGBFDACBIJAGADMJKPEMCPLAKJEKAMILCGBJ flag set and its
		/// EEIEENFGHJKFPDCMAPFHDEIBLMBDFAMANLGL member enabled; without an entry only an
		/// information box is shown. Failures are logged with critical severity.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ShowBaseFile()
		{
			try
			{
				if (this.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
				{
					return;
				}
				if (!this.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(this.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
				{
					MessageBox.Show(this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, "Error: there is no base file associated with the current file.", MessageBoxType.Information);
				}
				else
				{
					CompileResults.CompileFileInfo baseFile = this.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[this.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD];
					baseFile.BGBFDACBIJAGADMJKPEMCPLAKJEKAMILCGBJ = true;
					baseFile.EEIEENFGHJKFPDCMAPFHDEIBLMBDFAMANLGL.Enabled = true;
				}
			}
			catch (Exception ex)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error creating dump file of base file.", GaldalorManager.Severity.critical);
			}
		}

		/// <summary>
		/// Wraps ToggleFolding in an event-handler signature so it can be attached to an event;
		/// sender and e are ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ENNELJPMKGOIPFCMAKNCALAEOGPMFDCFHJEG(object sender, EventArgs e)
		{
			this.ToggleFolding();
		}

		/// <summary>
		/// Toggles the fold at lastIndex of the caret line's range, refreshes the shown rows and
		/// puts the caret at the end of that fold's start line.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ToggleFolding()
		{
			try
			{
				if (this.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
				{
					return;
				}
				if (!this.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(this.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
				{
					return;
				}
				TextEditing.DocumentTab editor = this.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[this.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD];
				int currentLine = editor.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;
				List<GaldalorManager.CodeFoldingPositionStruct> foldings = (editor.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count > 0) ? editor.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD : editor.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC;
				if (foldings == null)
				{
					return;
				}
				int firstIndex;
				int lastIndex;
				SearchAndReplace.BinarySearchCompare.IOGLHNGHNGHGBMIIJJHEEKAKBFFBJBGILEAI(foldings, currentLine, out firstIndex, out lastIndex, false, true);
				if (lastIndex > -1)
				{
					GaldalorManager.CodeFoldingPositionStruct folding = foldings[lastIndex];
					// The fold is flipped when it is expanded or when the
					// GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD list is in use. The else branch
					// therefore only runs on a collapsed fold of the
					// MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC list.
					if (folding.ExtendedTrue || editor.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count != 0)
					{
						foldings[lastIndex].ExtendedTrue = !foldings[lastIndex].ExtendedTrue;
						// The folds nested in the toggled one are hidden or shown with it, as the margin's toggle does for the code folds.
						if (foldings == editor.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC)
						{
							editor.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.KNECLHJOMMEDNABOCLMIKDCACLKNEOKMAHIA.UpdateIndirectlyCollapsed(foldings, lastIndex);
						}
					}
					else
					{
						// Each fold of the range, e.g. indices 2, 3 and 4 for firstIndex 2 and
						// lastIndex 4, is expanded and its indirect-collapse flag cleared before
						// UpdateIndirectlyCollapsed runs for it. This opens the collapsed fold
						// together with the other folds of its range.
						for (int i = firstIndex; i <= lastIndex; i++)
						{
							foldings[i].ExtendedTrue = true;
							foldings[i].IndirektEingeklapptTrue = false;
							editor.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.KNECLHJOMMEDNABOCLMIKDCACLKNEOKMAHIA.UpdateIndirectlyCollapsed(foldings, i);
						}
					}
					// The shown rows follow the new fold state before the caret move maps them, as after every other fold change.
					editor.MFFMPLJFFNFAAFNDGFAJDIFPIEIPPLKKIOOL(true);
					// The caret goes after the last character of the toggled fold's start line, or
					// to column 0 when that line index lies beyond the line list.
					editor.LNHJLNMPLOMCHPKAKLCPELMMAEINFMBPPNJL(folding.ZeilenNrStart, (folding.ZeilenNrStart < editor.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count) ? editor.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[folding.ZeilenNrStart].Length : 0, 0, null, true, false, false);
				}
				// This runs even when no fold range was found, so
				// PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG is enabled by every call that gets past the
				// null checks.
				editor.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
			}
			catch (Exception ex)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error G15707", GaldalorManager.Severity.Normal, true);
			}
		}

		/// <summary>
		/// Has an empty body, so attaching it to an event gives that event no effect.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void IgnoreEvent(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Returns the BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN combo box of the same search bar that
		/// NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ComboBox GetMainComboBox()
		{
			return this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SearchAndReplace.SearchBar NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG()
		{
			return this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB;
		}

		/// <summary>
		/// Scans the tab list from the end for the last tab whose
		/// LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP key equals key; a null key matches tabs whose
		/// LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP is null. If the match is the last tab or nothing
		/// matches, entry is appended. Example: keys a, b, a with key a matches index 2, the last,
		/// so entry is added; key b matches index 1, and entry goes to
		/// PKBKIAGJGIEJOCHKDHELNCFNBMDKJOFOFFBF with index 2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InsertAfterKey(TabStrips.TabStrip.StripTab entry, string key)
		{
			for (int i = this.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count - 1; i >= 0; i--)
			{
				bool matches;
				if (this.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[i].LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP == null)
				{
					matches = key == null;
				}
				else
				{
					matches = key == this.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[i].LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD;
				}
				if (matches)
				{
					if (i >= this.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count - 1)
					{
						this.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Add(entry);
					}
					else
					{
						this.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.PKBKIAGJGIEJOCHKDHELNCFNBMDKJOFOFFBF(i + 1, entry);
					}
					return;
				}
			}
			this.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Add(entry);
		}
	}
}
