using System;
using System.Linq;
using System.Runtime.CompilerServices;

using GmsManager;

namespace TextEditing {
	internal partial class DocumentTab : WorkspaceCore.TextPassBase {

		[MethodImpl(MethodImplOptions.NoInlining)]
		private int FindParagraphStart(int lineIndex) {
			// The index is clamped to Count so a cursor past the last line still scans from the
			// end.
			lineIndex = GmsManager.MathBase.Min(lineIndex, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count);
			int line = lineIndex - 1;
			while (line >= 0) {
				// Only lines above the given index are tested, so the start is the line after the
				// nearest whitespace-only line above, or 0 if there is none. For example, with
				// lines "a", "", "b", "c" and index 3, the result is 2.
				if (HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[line].Trim().Length == 0) {
					return GmsManager.MathBase.Min(line + 1, lineIndex);
				}
				line--;
			}
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private int FindParagraphEnd(int lineIndex) {
			// The index is clamped into 0..Count-1 before scanning downward.
			lineIndex = GmsManager.MathBase.Max(GmsManager.MathBase.Min(lineIndex, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1), 0);
			int line = lineIndex + 1;
			while (line < HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count) {
				if (HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[line].Trim().Length == 0) {
					// The end is the line before the next whitespace-only line, never before the
					// given index. If no blank line follows, the last line is used.
					return GmsManager.MathBase.Max(line - 1, lineIndex);
				}
				line++;
			}
			return HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AGGPNPHPEKLDMIODDINPODCHDHJBLNNMAFKO(int lineIndex, out int startLine, out int endLine, out int endColumn) {
			startLine = FindParagraphStart(lineIndex);
			endLine = FindParagraphEnd(lineIndex);
			endColumn = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[endLine].Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void MarkCurrentParagraph() {
			// Marking is skipped while that collection holds any entries.
			if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count > 0) {
				return;
			}
			int startLine;
			int endLine;
			int endColumn;
			AGGPNPHPEKLDMIODDINPODCHDHJBLNNMAFKO(POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK, out startLine, out endLine, out endColumn);
			// Widens the mark one line upward so it also covers the blank separator above the
			// paragraph, unless the paragraph starts at line 0.
			if (startLine > 0) {
				startLine--;
			}
			JJJNAKIFPMJBEGBOELKLINEMHBGLKBDBEIAA(startLine, endLine);
			this.MFFMPLJFFNFAAFNDGFAJDIFPIEIPPLKKIOOL(true);
			DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.NPFBNIBIJBHLAJNJKCKKECFOCJGDDKNOJBGB = true;
			DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NLGDBNCJMMDGCPNHMKLFFNHFEBKLPEMOMGKK(object sender, System.EventArgs args) {
			try {
				MarkCurrentParagraph();
			} catch (Exception er1081) {
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(er1081, "Error ZB1081", Severity.Normal);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DeleteCurrentParagraph(ref bool changed, ref bool refresh, ref int line, ref int column, bool undo) {
			if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP) {
				return;
			}
			int startLine;
			int endLine;
			int endColumn;
			AGGPNPHPEKLDMIODDINPODCHDHJBLNNMAFKO(POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK, out startLine, out endLine, out endColumn);
			JLLPOEKEMKNPPEKHKEHBDHPHPNNFCNPBEIGL(startLine, ref endLine, 0, ref endColumn, Eto.Forms.KeyEventRelEnum.Delete, false, false, GmsManager.ReplaceType.none, false, out bool handled, ref changed, ref refresh, ref line, ref column, undo);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CutCurrentParagraph(ref bool changed, ref bool refresh, ref int line, ref int column, bool undo) {
			int startLine;
			int endLine;
			int endColumn;
			AGGPNPHPEKLDMIODDINPODCHDHJBLNNMAFKO(POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK, out startLine, out endLine, out endColumn);
			// The selection is pointed at the whole paragraph before the call, so the call acts on
			// the paragraph rather than the prior selection. The paragraph is deleted only after
			// that.
			POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = startLine;
			GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = endLine;
			MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = 0;
			KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = endColumn;
			JIGKFAKCPEMJFFMMEEIBMEMAPEDAIFKGBBIN(false, true, true);
			if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP) {
				return;
			}
			JLLPOEKEMKNPPEKHKEHBDHPHPNNFCNPBEIGL(startLine, ref endLine, 0, ref endColumn, Eto.Forms.KeyEventRelEnum.Delete, false, false, GmsManager.ReplaceType.none, false, out bool handled, ref changed, ref refresh, ref line, ref column, undo);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CopyCurrentParagraph(ref bool changed, ref bool refresh, ref int line, ref int column, bool undo) {
			// The selection fields are saved here and restored after the call, so copying leaves
			// the user's selection as it was.
			int oldStartLine = POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
			int oldEndLine = GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA;
			int oldStartColumn = MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
			int oldColumn = EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;
			int oldEndColumn = KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
			int startLine;
			int endLine;
			int endColumn;
			AGGPNPHPEKLDMIODDINPODCHDHJBLNNMAFKO(POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK, out startLine, out endLine, out endColumn);
			POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = startLine;
			GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = endLine;
			MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = 0;
			KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = endColumn;
			JIGKFAKCPEMJFFMMEEIBMEMAPEDAIFKGBBIN(false, false, true);
			POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = oldStartLine;
			GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = oldEndLine;
			MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = oldStartColumn;
			EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = oldColumn;
			KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = oldEndColumn;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private int FindPreviousNonEmptyLine(int lineIndex) {
			lineIndex = GmsManager.MathBase.Min(lineIndex, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count);
			int line = lineIndex - 1;
			while (line >= 0) {
				if (HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[line].Trim().Length > 0) {
					return line;
				}
				line--;
			}
			// Returns -1 when no non-empty line lies above the index.
			return -1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private int AAHCMBCEEFBFGEGJBAMHPGEBEHEJGAHHDDME(int lineIndex) {
			lineIndex = GmsManager.MathBase.Max(GmsManager.MathBase.Min(lineIndex, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1), 0);
			int line = lineIndex + 1;
			while (line < HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count) {
				if (HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[line].Trim().Length > 0) {
					return line;
				}
				line++;
			}
			// Returns Count when no non-empty line lies below the index.
			return HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BOGHKHFBCBLNJLDOEKHOBGHIMOKONHMMKJBC(object sender, System.EventArgs args) {
			try {
				if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP) {
					return;
				}
				bool changed = false;
				bool refresh = false;
				int line = NGNNPFBHFGFFNMFCHLIHJFCGGDBCIOGMHKEB().Value;
				int column = DCFLIKIGKINEBFKMECALDKIICPLPNCJEDKCK().Value;
				BOGHKHFBCBLNJLDOEKHOBGHIMOKONHMMKJBC(POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK, ref changed, ref refresh, ref line, ref column, true);
			} catch (Exception er1082) {
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(er1082, "Error ZB1082", Severity.Normal);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void JMIPOLKMKADHHJDIKGBMFBMIONAHMIDLFKHP(object sender, System.EventArgs args) {
			try {
				if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP) {
					return;
				}
				bool changed = false;
				bool refresh = false;
				int line = NGNNPFBHFGFFNMFCHLIHJFCGGDBCIOGMHKEB().Value;
				int column = DCFLIKIGKINEBFKMECALDKIICPLPNCJEDKCK().Value;
				JMIPOLKMKADHHJDIKGBMFBMIONAHMIDLFKHP(ref changed, ref refresh, ref line, ref column, true);
			} catch (Exception er1083) {
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(er1083, "Error ZB1083", Severity.Normal);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BOGHKHFBCBLNJLDOEKHOBGHIMOKONHMMKJBC(int lineIndex, ref bool changed, ref bool refresh, ref int line, ref int column, bool undo) {
			if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP) {
				return;
			}
			int oldColumn = MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
			int startLine;
			int endLine;
			int endColumn;
			AGGPNPHPEKLDMIODDINPODCHDHJBLNNMAFKO(lineIndex, out startLine, out endLine, out endColumn);
			// If there is no non-empty line above the paragraph, it is already first and nothing
			// is moved.
			int previousLine = FindPreviousNonEmptyLine(startLine);
			if (previousLine < 0) {
				return;
			}
			if (endLine < HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1) {
				endColumn = 0;
			}
			int previousStart;
			int previousEnd;
			int previousEndColumn;
			AGGPNPHPEKLDMIODDINPODCHDHJBLNNMAFKO(previousLine, out previousStart, out previousEnd, out previousEndColumn);
			// The previous block runs down to the one empty line left above the current block, so the
			// empty lines closing it (the caret's, when a block is moved down from it) are not dropped.
			previousEnd = startLine - 2;
			// The replacement text is the current paragraph, one empty line, then the previous
			// paragraph, joined with "\r". For example, with the previous paragraph on lines 2–3
			// and the current one on lines 5–6, the range from line 2 onward is rewritten as lines
			// 5, 6, an empty line, 2, 3.
			string text = string.Join("\r", HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.CBNFICNBKDHNHPMBKDFDDHOABJPHAAKGAFBH(startLine, endLine - startLine + 1)) + (endLine < HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1 ? "\r\r" : "\r\r") + string.Join("\r", HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.CBNFICNBKDHNHPMBKDFDDHOABJPHAAKGAFBH(previousStart, previousEnd - previousStart + 1));
			// When the paragraph is not at the end of the list, the replaced range runs to the
			// start of the line after it. That line is the blank separator, and the "\r" appended
			// below restores it so the paragraph after it stays separate.
			if (endLine < HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1) {
				endLine++;
				endColumn = 0;
			}
			if (endLine < HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1) {
				text += "\r";
			} else {
				endLine = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1;
				endColumn = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1].Length;
			}
			KGHELKCNLNHDGPPGJBGPIIHGCPGJGGOBOLIN(false);
			MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB(text, previousStart, endLine, 0, endColumn, false, false, GmsManager.ReplaceType.none, false, out bool handled, false, ref changed, ref refresh, ref line, ref column, undo);
			// The cursor keeps its offset within the moved paragraph. In the example above, a
			// cursor on line 6 (offset 1) lands on line 2 + 1 = 3.
			POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = previousStart + (lineIndex - startLine);
			GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
			// The column saved before the edit is restored, and the selection collapses to a caret
			// at that position.
			MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = oldColumn;
			KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
			EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
		}
	}
}
