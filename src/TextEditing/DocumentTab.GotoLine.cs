using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using GmsManager;
namespace TextEditing
{
	internal partial class DocumentTab : WorkspaceCore.TextPassBase
	{
		private void DDNJDPPPINONHHLCKMEIGFNANBNFIGIBCEGH(int lineIndex)
		{
			List<GmsManager.CodeFoldingPositionStruct> positions;
			// The first list is used while it has entries. Otherwise the second list is used.
			if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count > 0)
			{
				positions = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD;
			}
			else
			{
				positions = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC;
			}
			int firstIndex;
			int lastIndex;
			SearchAndReplace.BinarySearchCompare.IOGLHNGHNGHGBMIIJJHEEKAKBFFBJBGILEAI(positions, lineIndex, out firstIndex, out lastIndex, true, true);
			// A lastIndex of -1 or lower means no folding block covers the line.
			if (lastIndex <= -1)
			{
				return;
			}
			for (int index = firstIndex; index <= lastIndex; index++)
			{
				GmsManager.CodeFoldingPositionStruct position = positions[index];
				position.ExtendedTrue = true;
				position.IndirektEingeklapptTrue = false;
			}
			// The shown rows follow the opened folds before the jump scrolls and maps them, as after every other fold change.
			MFFMPLJFFNFAAFNDGFAJDIFPIEIPPLKKIOOL(true);
		}

		internal void LNHJLNMPLOMCHPKAKLCPELMMAEINFMBPPNJL(int lineIndex, int column, int length, string expectedText, bool focusEditor, bool selectMatch, bool expandFolding)
		{
			if (focusEditor)
			{
				DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
			}
			IIEFHJMCMNMFADJKOAFNLEJOLLPLCJMEABMA = null;
			if (expandFolding)
			{
				// Unfolding comes before the visible-line check, so the target line can be counted
				// among the shown lines.
				DDNJDPPPINONHHLCKMEIGFNANBNFIGIBCEGH(lineIndex);
			}
			int scrollLine = GmsManager.MathBase.Max(lineIndex - EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() / 2, 0);
			int[] visibleLines = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF;
			// Scrolls only when the target lies above the first entry of visibleLines or at or
			// beyond its second-to-last entry. With one entry or none, the view is never moved.
			if (visibleLines.Length > 1 && (lineIndex < visibleLines[0] || lineIndex >= visibleLines[visibleLines.Length - 2]))
			{
				EHJPGPBLFHDGDLBHACCENOFPFLKAIPMOLMJG(scrollLine);
			}
			// The clamp runs after the scroll step, so scrolling uses the requested index. A value
			// of -1 returns only after focus, unfolding and scrolling have already run.
			if (lineIndex >= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
			{
				lineIndex = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1;
			}
			else if (lineIndex == -1)
			{
				return;
			}
			POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = lineIndex;
			GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
			// A range past the line's end (an error just after its last character) ends at the
			// line's end, where the jump from the log puts the caret.
			length = GmsManager.MathBase.Min(length, GmsManager.MathBase.Max(HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[lineIndex].Length - column, 0));
			column = GmsManager.MathBase.Min(column, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[lineIndex].Length);
			// Accepts the position only if the range fits inside the line and, when expectedText
			// is given, the text there matches it ignoring case. Otherwise the three caret fields
			// are reset to 0.
			if (column + length <= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[lineIndex].Length
				&& (expectedText == null || HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[lineIndex].Substring(column, length).ToUpper() == expectedText.ToUpper()))
			{
				// With selectMatch the selection runs from column to column + length. Without it
				// both ends sit just after the match. Example: column 4, length 3 gives 4..7 when
				// selecting and 7..7 when not.
				MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = column + (selectMatch ? 0 : length);
				EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM + (selectMatch ? length : 0);
				KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = GmsManager.MathBase.Min(EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK].Length);
			}
			else
			{
				MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = 0;
				EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = 0;
				KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = 0;
			}
			int scrollValue = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Value;
			FMGENEJDPEBGPEHIKKECIDOKPGNCBDNFCILE(GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA);
			KCNNNEODNPGEMHHJHEPBKGIACNDIPFMJIJPG(FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() || ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO, ref scrollValue, true, true);
			DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.OBAMFAEIIAIOBANCEMMPOHKLGMCCHCKPEJKD = false;
			DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = false;
			// The counter is set to its maximum while disabled, then the counter is re-enabled.
			DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Counter = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.MaximumCounter;
			DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = true;
			GAFENBODCIPFPINIHNKEKBHJLMOJCPOICDBE();
		}

		internal void OHCPBAHKAJAHEEKPIHJFEGICNKMBFONDMJAF(int lineIndex, int column, int length, bool focusEditor)
		{
			// lineIndex must be a valid index here, because it is read before the clamping done
			// inside the jump.
			string lineText = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[lineIndex];
			if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG().EMCANNJCPMBFLMKJGOHJNGCPIHADHHCIEFOO == null)
			{
				LNHJLNMPLOMCHPKAKLCPELMMAEINFMBPPNJL(lineIndex, column, length, null, focusEditor, true, true);
			}
			else
			{
				HashSet<string> keywords = new HashSet<string>(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG().EMCANNJCPMBFLMKJGOHJNGCPIHADHHCIEFOO, StringComparer.InvariantCultureIgnoreCase);
				string word = "";
				// If the range runs past the line end, word stays empty and the keyword lookup is
				// made with it.
				if (column + length < lineText.Length)
				{
					word = lineText.Substring(column, length);
				}
				else if (column + length == lineText.Length)
				{
					word = lineText.Substring(column);
				}
				// Only a known keyword is passed on as expectedText, so the jump checks that it is
				// still at that position. Any other word is jumped to without a text check.
				if (keywords.Contains(word))
				{
					LNHJLNMPLOMCHPKAKLCPELMMAEINFMBPPNJL(lineIndex, column, length, word, focusEditor, true, true);
				}
				else
				{
					LNHJLNMPLOMCHPKAKLCPELMMAEINFMBPPNJL(lineIndex, column, length, null, focusEditor, true, true);
				}
			}
			DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = true;
			DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
		}

		internal void PMBEEFHOJFJAFDOCLLBBOGHGFPONDBOEHJAK(int lineIndex, int startColumn, int endColumn)
		{
			// endColumn is inclusive. Start 2 and end 5 give length 4. The caret is placed after
			// the range and nothing is selected.
			LNHJLNMPLOMCHPKAKLCPELMMAEINFMBPPNJL(lineIndex, startColumn, endColumn - startColumn + 1, null, true, false, true);
			DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.CDHIAHEKCGIHKACJGIBDJEAMCCEOMNIBCIOK = 3;
			DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Stop();
			DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.KHNBLKEDBMAABOLKLNECKOEOMCCKHHFAKOEC = 0;
			DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Start();
		}

		/// <summary>
		/// Returns noError for a null array, a line outside the array, or no range at the column.
		/// </summary>
		internal GmsManager.FixedNormalErrorType GAOFJCFPBMCKOFMEDKMFKDLEBPLBNNBPNBEG(int lineIndex, int column, StaticCpForProGui.RangeList<GmsManager.FixedNormalErrorType>[] errorLines)
		{
			if (errorLines == null || lineIndex < 0 || lineIndex >= errorLines.Length)
			{
				return GmsManager.FixedNormalErrorType.noError;
			}
			int rangeIndex = errorLines[lineIndex].IndexOf(column);
			if (rangeIndex == -1)
			{
				return GmsManager.FixedNormalErrorType.noError;
			}
			StaticCpForProGui.MinMax<GmsManager.FixedNormalErrorType> range = errorLines[lineIndex][rangeIndex];
			// The found range is checked again. A column outside its inclusive bounds counts as no
			// error.
			if (range.Min > column || range.Max < column)
			{
				return GmsManager.FixedNormalErrorType.noError;
			}
			return range.Information;
		}

		/// <summary>
		/// lineIndex is not range-checked here. The entry must already exist in errorLines.
		/// </summary>
		internal void GKNIMCHLHFLECDAOHOADELFILOPJLBMOCPNL(int lineIndex, int startColumn, int endColumn, GmsManager.FixedNormalErrorType errorType, ref StaticCpForProGui.RangeList<GmsManager.FixedNormalErrorType>[] errorLines)
		{
			if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CLLMOAMAJLGNAPIAAIBEEIEECNMNCNKPDGAJ)
			{
				return;
			}
			errorLines[lineIndex].Add(startColumn, endColumn, errorType);
		}

		/// <summary>
		/// Replaces the error markup of entries firstIndex..lastIndex with empty collections. If
		/// the flag is set, the loop stops early and later entries keep their old markup.
		/// </summary>
		internal void GKNIMCHLHFLECDAOHOADELFILOPJLBMOCPNL(int[] lineNumbers, int firstIndex, int lastIndex, bool reset, List<string> AlleZeilenFuerPaintVorbereitung, ref StaticCpForProGui.RangeList<GmsManager.FixedNormalErrorType>[] errorLines)
		{
			lastIndex = GmsManager.MathBase.Min(lineNumbers.Length - 1, lastIndex);
			for (int index = firstIndex; index <= lastIndex; index++)
			{
				if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CLLMOAMAJLGNAPIAAIBEEIEECNMNCNKPDGAJ)
				{
					return;
				}
				errorLines[index] = new StaticCpForProGui.RangeList<GmsManager.FixedNormalErrorType>();
			}
		}

		internal void GIEJPPMJBLHHALKJEPPCPBDMJALANNIEACLD(int[] lineNumbers, int startLine, int endLine, int startColumn, int endColumn, WorkspaceCore.PaintTypes.PaintType style, bool mark, List<string> AlleZeilenFuerPaintVorbereitung, ref StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] backgroundStyles, ref StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] textStyles, ref StaticCpForProGui.RangeList<GmsManager.FixedNormalErrorType>[] errorLines)
		{
			// The loop below stops at the first entry above endLine, so lineNumbers must be
			// ascending. When startLine is not found, the result is moved one entry forward.
			int firstIndex = SearchAndReplace.BinarySearchCompare.ODDIICDFODMMBFDFHHDEHCCHKPKOGEDMKANM(lineNumbers, startLine, 0, lineNumbers.Length - 1, false);
			if (firstIndex < lineNumbers.Length && lineNumbers[firstIndex] != startLine)
			{
				firstIndex++;
			}
			for (int index = firstIndex; (index < lineNumbers.Length) && (lineNumbers[index] <= endLine); index++)
			{
				if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CLLMOAMAJLGNAPIAAIBEEIEECNMNCNKPDGAJ)
				{
					return;
				}
				int fromColumn = index == firstIndex ? startColumn : 0;
				int toColumn = lineNumbers[index] == endLine ? GmsManager.MathBase.Min(endColumn, AlleZeilenFuerPaintVorbereitung[index].Length) : AlleZeilenFuerPaintVorbereitung[index].Length;
				// toColumn is exclusive, so the stored range ends at toColumn - 1. Example: column
				// 4 with endColumn 7 styles columns 4..6.
				textStyles[index].Add(fromColumn, toColumn - 1, style);
				// Background markup is added only if the style has no entry or its background
				// differs from the general font background.
				if (!DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GetFontInformation().ContainsKey(style) || (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GetFontInformation()[style].BackgroundColor != GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontGeneral.BackgroundColor))
				{
					backgroundStyles[index].Add(fromColumn, toColumn - 1, style);
				}
			}
		}

		internal void CBPCLLDEJJKOIALLBEAJPOOHGPKECOBJCHKI(int[] lineNumbers, int startIndex, int endIndex, int startColumn, int endColumn, WorkspaceCore.PaintTypes.PaintType style, List<string> AlleZeilenFuerPaintVorbereitung, ref StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] styles)
		{
			endColumn = startIndex == endIndex ? GmsManager.MathBase.Min(AlleZeilenFuerPaintVorbereitung[startIndex].Length, endColumn) : endColumn;
			int lastIndex = GmsManager.MathBase.Min(lineNumbers.Length - 1, endIndex);
			lastIndex = GmsManager.MathBase.Min(lastIndex, styles.Length - 1);
			for (int index = startIndex; index <= lastIndex; index++)
			{
				int fromColumn = index == startIndex ? startColumn : 0;
				int toColumn = index == endIndex ? GmsManager.MathBase.Min(endColumn, AlleZeilenFuerPaintVorbereitung[index].Length) : AlleZeilenFuerPaintVorbereitung[index].Length;
				if ((LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL != null) && LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CLLMOAMAJLGNAPIAAIBEEIEECNMNCNKPDGAJ)
				{
					return;
				}
				styles[index].Add(fromColumn, toColumn - 1, style);
			}
		}

		internal void HBIMADDPNPCKPPMLAHEJHOJMHIDFBEPCBNAD(string text, int lineIndex)
		{
		}

		internal void CABMAGKPDFELABHIBBHGBFCOIHPEAAKGPHFE(int[] lineNumbers, int line, int column, int length, List<string> AlleZeilenFuerPaintVorbereitung, ref StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] backgroundStyles, ref StaticCpForProGui.RangeList<WorkspaceCore.PaintTypes.PaintType>[] textStyles, ref StaticCpForProGui.RangeList<GmsManager.FixedNormalErrorType>[] errorLines)
		{
			// column + length is passed as the exclusive end column, so exactly length characters
			// are marked.
			GIEJPPMJBLHHALKJEPPCPBDMJALANNIEACLD(lineNumbers, line, line, column, (column + length), WorkspaceCore.PaintTypes.PaintType.anlagenZugriff, true, AlleZeilenFuerPaintVorbereitung, ref backgroundStyles, ref textStyles, ref errorLines);
		}
	}
}
