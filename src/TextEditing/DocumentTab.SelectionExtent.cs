using System;
using System.Text;

namespace TextEditing {
	internal partial class DocumentTab : WorkspaceCore.TextPassBase {
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void PBDDNCIPFPDFJFMMGPEMIFJMCODGMNMKOFEO(bool secondary, string[] lines, int startRow, int row, out int endRow, int startColumn, int column, out int endColumn, bool keepSelection) {
			int selectionStartRow;
			int selectionEndRow;
			int selectionStartColumn;
			int selectionEndColumn;
			endRow = row;
			endColumn = column;
			// With one line or none, the end column moves forward by the last line's length from
			// the current column. With several lines, the end is just that last line's length. For
			// example, column 4 with a single line "ab" gives 6.
			if (lines.Length <= 1)
				endColumn = endColumn + (lines.Length == 0 ? 0 : lines[lines.Length - 1].Length);
			else
				endColumn = lines[lines.Length - 1].Length;
			OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(secondary, out selectionStartRow, out selectionEndRow, out selectionStartColumn, out selectionEndColumn);
			// When lines were added or removed, or the selection is being kept, the end is taken
			// directly from the selection.
			if (EKGHLKIPIOCHPJBAIADFLHMOCIENBGGDEHHK != 0 || GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL != 0 || keepSelection) {
				endRow = selectionEndRow;
				endColumn = selectionEndColumn;
			} else {
				// Otherwise the end column is never allowed to fall short of the selection's end.
				endColumn = GmsManager.MathBase.Max(endColumn, selectionEndColumn);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ExpandSelection(Eto.Forms.KeyEventRelEnum key, ref int startRow, ref int endRow, ref int startColumn, ref int endColumn, bool secondary) {
			int selectionStartRow;
			int selectionEndRow;
			int selectionStartColumn;
			int selectionEndColumn;
			OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(secondary, out selectionStartRow, out selectionEndRow, out selectionStartColumn, out selectionEndColumn);
			// A secondary selection takes the smallest start and largest end of each coordinate
			// separately, so it behaves as a rectangle.
			if (secondary) {
				startRow = GmsManager.MathBase.Min(startRow, selectionStartRow);
				endRow = GmsManager.MathBase.Max(endRow, selectionEndRow);
				startColumn = GmsManager.MathBase.Min(startColumn, selectionStartColumn);
				endColumn = GmsManager.MathBase.Max(endColumn, selectionEndColumn);
				return;
			}
			// The start position is taken from the selection only when the selection starts on an
			// earlier row.
			if (startRow > selectionStartRow) {
				startRow = selectionStartRow;
				startColumn = selectionStartColumn;
			}
			// If the selection ends on a later row, its end is used and the Backspace adjustment
			// below is skipped.
			if (endRow < selectionEndRow) {
				endRow = selectionEndRow;
				endColumn = selectionEndColumn;
				return;
			}
			// When Backspace is pressed and the start row does not change, the start column is
			// moved to the selection's start column.
			if (key == Eto.Forms.KeyEventRelEnum.BackSpace)
				startColumn = selectionStartColumn;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void JLLPOEKEMKNPPEKHKEHBDHPHPNNFCNPBEIGL(int startRow, ref int endRow, int startColumn, ref int endColumn, Eto.Forms.KeyEventRelEnum key, bool secondary, bool replaying, GmsManager.ReplaceType replaceType, bool grouped, out bool handled) {
			bool canUndo = false;
			bool restartTimer = false;
			int position = IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM;
			int counter = 0;
			JLLPOEKEMKNPPEKHKEHBDHPHPNNFCNPBEIGL(startRow, ref endRow, startColumn, ref endColumn, key, secondary, replaying, replaceType, grouped, out handled, ref canUndo, ref restartTimer, ref position, ref counter, true);
			// Both controls are switched on or off once, based on what the full overload reported.
			KPPAIDINALLEDKFODGALCKHEFNGBAOKNMDPJ.Enabled = restartTimer;
			DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = canUndo;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal virtual void JLLPOEKEMKNPPEKHKEHBDHPHPNNFCNPBEIGL(int startRow, ref int endRow, int startColumn, ref int endColumn, Eto.Forms.KeyEventRelEnum key, bool secondary, bool replaying, GmsManager.ReplaceType replaceType, bool grouped, out bool handled, ref bool canUndo, ref bool restartTimer, ref int position, ref int counter, bool refresh) {
			IAANPIMJBPBFBFIIKLEDJHCBKFNIBCONINDG(true);
			handled = false;
			int savedPosition = IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM;
			// When this flag is set, the method exits with no change, and the flag passed true at
			// the start is set back to false.
			if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP) {
				IAANPIMJBPBFBFIIKLEDJHCBKFNIBCONINDG(false);
				return;
			}
			// For replace-all kinds of edits these row updates are left out, both here and after
			// the edit.
			if (!GmsManager.Base.ReplaceAllTypes.Contains(replaceType)) {
				FMGENEJDPEBGPEHIKKECIDOKPGNCBDNFCILE(endRow, ref canUndo, ref position, refresh);
				FMGENEJDPEBGPEHIKKECIDOKPGNCBDNFCILE(startRow, ref canUndo, ref position, refresh);
			}
			// For ReplaceTab both columns are forced to 0, so the edit covers whole rows.
			if (replaceType == GmsManager.ReplaceType.ReplaceTab) {
				startColumn = 0;
				endColumn = 0;
			}
			// Secondary edits and ReplaceTab edits go through a separate path and are reported as
			// handled; the join branches below never set handled.
			if (secondary || replaceType == GmsManager.ReplaceType.ReplaceTab) {
				handled = true;
				DIAMODBDICKNEAHDGNPODIGAIEECKJKBGHPG(startRow, endRow, startColumn, endColumn, key, replaying, replaceType, grouped, refresh);
			} else if (startRow == endRow && key == Eto.Forms.KeyEventRelEnum.BackSpace && startColumn == endColumn && startColumn == 0) {
				if (startRow > 0) {
					// The caret moves to where the previous line ended, before the join makes that
					// line longer.
					MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[startRow - 1].Length;
					KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
					EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
					// A replayed edit is not logged again, so redoing it does not add a second
					// undo entry.
					if (!replaying)
						KCONKCOEDLBLHBOBFEHCHIIGKCFNNEIIFDJL(grouped, replaceType, GmsManager.EditType.Deleted, startRow - 1, MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM, "\r", "", refresh);
					POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK--;
					GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
					// Each line's length has to be read before it is concatenated; afterwards the
					// old boundary can no longer be found.
					HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[startRow - 1] = new StringBuilder(HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[startRow - 1] + HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[startRow]).ToString();
					// The lower line is removed only after its text has been added to the line
					// above, so its content is never lost.
					HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.GOLOBIJHBIPPHIAINLGFFPNPPFBCJJDGELED(startRow);
					// This counter rises by one for each line removed; further down it is
					// subtracted from the first counter to give the net change in line count.
					GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL++;
				}
			} else if (startRow == endRow && key == Eto.Forms.KeyEventRelEnum.Delete && startColumn == endColumn && startColumn == HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[startRow].Length) {
				// On the last line there is no next line, so the key does nothing.
				if (endRow < HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1) {
					// The reported range is moved to the start of the next row so that the undo
					// record and the display refresh cover both joined lines.
					endRow = endRow + 1;
					endColumn = 0;
					if (!replaying)
						KCONKCOEDLBLHBOBFEHCHIIGKCFNNEIIFDJL(grouped, replaceType, GmsManager.EditType.Deleted, startRow, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[startRow].Length, "\r", "", refresh);
					HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[startRow] = new StringBuilder(HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[startRow] + HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[startRow + 1]).ToString();
					HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.GOLOBIJHBIPPHIAINLGFFPNPPFBCJJDGELED(startRow + 1);
					GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL++;
				}
			} else if (endRow == startRow) {
				FFBJPJNNFOGFBBOHGOFIPBHBGEFGKMBEKCND(startRow, endRow, startColumn, endColumn, key, replaying, replaceType, grouped, refresh);
			} else {
				FJIPCMAIJFDHGFKMAICLABFNLAOMJFCDBILP(savedPosition, startRow, endRow, startColumn, endColumn, key, replaying, replaceType, grouped, refresh);
			}
			if (!replaying) {
				EIOALJMGFNNKCJAPAAAAGPFALNEGOJFABJNI = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count;
				if (!GmsManager.Base.ReplaceAllTypes.Contains(replaceType)) {
					FMGENEJDPEBGPEHIKKECIDOKPGNCBDNFCILE(GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, ref canUndo, ref position, refresh);
					KCNNNEODNPGEMHHJHEPBKGIACNDIPFMJIJPG(secondary, ref counter, refresh);
				}
				restartTimer = true;
				DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.OBAMFAEIIAIOBANCEMMPOHKLGMCCHCKPEJKD = true;
				canUndo = true;
			}
			// Return early, without widening the selection or recording anything, when the flag is
			// set and the line count is at or below the stored threshold.
			if (FCFPPNHDCDNFOPOGKBFJPHMCOMCIFCLAKIEC && HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count <= MGHMMMKIHFLHGDFKFNICEBOMKLMHOBLDLJIM) {
				IAANPIMJBPBFBFIIKLEDJHCBKFNIBCONINDG(false);
				return;
			}
			try {
				// The selection is widened only for live edits; a replay keeps the range it was
				// given.
				if (!replaying)
					ExpandSelection(key, ref startRow, ref endRow, ref startColumn, ref endColumn, secondary);
				// The accumulated removed text is split on '\r' into lines, and the inserted text
				// is a single empty line, because a delete only removes text.
				string[] removedLines = OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ.ToString().Split(new char[] { '\r' });
				string[] insertedLines = new string[] { string.Empty };
				int anchorRow = endRow;
				int anchorColumn = endColumn;
				// A non-zero result stops the method here, before the four record lists are
				// updated or the state is reset.
				if (OHHNIOFAELICEFIBJEGJKELOILBNIMKLIKCD(secondary, startRow, endRow, anchorRow, startColumn, endColumn, anchorColumn, removedLines, insertedLines, EKGHLKIPIOCHPJBAIADFLHMOCIENBGGDEHHK - GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, true) != 0) {
					IAANPIMJBPBFBFIIKLEDJHCBKFNIBCONINDG(false);
					return;
				}
				// The same change is written into four separate records so they all stay in step
				// with one another.
				CommentFoldingAnalyzer.IALCPNBMPELPKAHAKEGCDJOOBFAJPEOKAAJJ(this, ref DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD, removedLines, insertedLines, GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, EKGHLKIPIOCHPJBAIADFLHMOCIENBGGDEHHK - GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, startRow, endRow, anchorRow, startColumn, endColumn, anchorColumn, secondary);
				CommentFoldingAnalyzer.IALCPNBMPELPKAHAKEGCDJOOBFAJPEOKAAJJ(this, ref DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC, removedLines, insertedLines, GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, EKGHLKIPIOCHPJBAIADFLHMOCIENBGGDEHHK - GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, startRow, endRow, anchorRow, startColumn, endColumn, anchorColumn, secondary);
				CommentFoldingAnalyzer.IALCPNBMPELPKAHAKEGCDJOOBFAJPEOKAAJJ(this, ref BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD, removedLines, insertedLines, GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, EKGHLKIPIOCHPJBAIADFLHMOCIENBGGDEHHK - GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, startRow, endRow, anchorRow, startColumn, endColumn, anchorColumn, secondary);
				CommentFoldingAnalyzer.IALCPNBMPELPKAHAKEGCDJOOBFAJPEOKAAJJ(this, ref BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC, removedLines, insertedLines, GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, EKGHLKIPIOCHPJBAIADFLHMOCIENBGGDEHHK - GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, startRow, endRow, anchorRow, startColumn, endColumn, anchorColumn, secondary);
				if (!GmsManager.Base.ReplaceAllTypes.Contains(replaceType))
					ICNKMHPMOJCPGIDENDIIDAHBNODMHFNANONM(refresh);
				if (!refresh || GmsManager.Base.ReplaceAllTypes.Contains(replaceType)) {
					restartTimer = true;
				} else {
					// Turning the timer off and then on restarts its interval from now rather than
					// letting it fire early.
					KPPAIDINALLEDKFODGALCKHEFNGBAOKNMDPJ.Enabled = false;
					KPPAIDINALLEDKFODGALCKHEFNGBAOKNMDPJ.Enabled = true;
					DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
					LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.Invalidate();
				}
				// The buffers for the pending edit are cleared only after they have been recorded,
				// so the next edit starts with nothing left over.
				IJJFIKBOBNBOJKNGGDLPDBCCJJPDELFPLPIK = 0;
				PFCBPLBGJPJICBIBJDGJEJIBBLEAPIDIMMOM = 0;
				OIOOCKAFCLAGBHDFHJKKEMJBNNPIDFIEGFBA = "";
				JPLBLMLEKHGOLLCDIOCLDMJIEEIHBNLGHPHJ = "";
				KLCJMEBLHJIIPEMBPIGEPBKEELODCDBOGIPM = "";
				OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ = new StringBuilder();
				EKGHLKIPIOCHPJBAIADFLHMOCIENBGGDEHHK = 0;
				GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL = 0;
				PACAGHIEAKPMIGKNGPEAEKOKLPJPLNAFAIGI = false;
			} catch (Exception ex) {
				// If any step fails, the error is logged and the flag is still reset, so the
				// editor does not remain in its busy state.
				AppShell.ErrorLog.bdt(ex, "Error 1004ml", this, GmsManager.Severity.Normal);
				IAANPIMJBPBFBFIIKLEDJHCBKFNIBCONINDG(false);
				return;
			}
			IAANPIMJBPBFBFIIKLEDJHCBKFNIBCONINDG(false);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB(string text, int startRow, int endRow, int startColumn, int endColumn, bool secondary, bool replaying, GmsManager.ReplaceType replaceType, bool grouped, out bool handled, bool insertMode) {
			bool canUndo = false;
			bool restartTimer = false;
			int position = IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM;
			int counter = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Value;
			return MNBKKJCFPADAKEHKBGCPKGNDGOCDHPKMNMCB(text, startRow, endRow, startColumn, endColumn, secondary, replaying, replaceType, grouped, out handled, insertMode, ref canUndo, ref restartTimer, ref position, ref counter, true);
		}
	}
}
