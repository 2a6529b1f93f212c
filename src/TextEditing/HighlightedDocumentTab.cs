using Eto.Drawing;
using Eto.Forms;
using GmsManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace TextEditing
{
	internal partial class HighlightedDocumentTab : DocumentTab
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void KDHKDEBHHMHFHPOHAMIHDDOPEMEPFEILAPPI()
		{
			int startLine, endLine, column, endColumn;
			OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() || ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO, out startLine, out endLine, out column, out endColumn);
			// Matching only runs for an empty selection whose caret lies inside an existing line;
			// column may equal the line length (caret at line end).
			if (startLine != endLine || column != endColumn || startLine >= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count || HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[startLine].Length < column)
			{
				MFAEGBJFMDOIGGGBEGLBBMDMPDJOPDFCMHNC();
				return;
			}
			bool inComment;
			// Matching is abandoned when the scanner reports the caret position as not eligible,
			// for example inside a comment; an absent comments source is treated as an empty one.
			if (!WorkspaceCore.TextPassBase.GNEOPPMKBAELICAKJCJIJEJKPPLNHGKEFCKC(NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() == null ? new CommentsStruct() : OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[startLine], startLine, out inComment))
			{
				MFAEGBJFMDOIGGGBEGLBBMDMPDJOPDFCMHNC();
				return;
			}
			char klammer = column == HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[startLine].Length ? ' ' : HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[startLine][column];
			if (HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[startLine].Length == column || !GmsManager.Base.KlammerAufHash.Contains(klammer))
			{
				// Neither an opening bracket at the caret nor end of line: fall back to the
				// character just left of the caret, which must be a closing bracket. Both column
				// and endColumn shift so they stay equal.
				column--;
				endColumn--;
				if (column == -1)
				{
					MFAEGBJFMDOIGGGBEGLBBMDMPDJOPDFCMHNC();
					return;
				}
				klammer = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[startLine][column];
				if (HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[startLine].Length <= column || !GmsManager.Base.KlammerZuHash.Contains(klammer))
				{
					MFAEGBJFMDOIGGGBEGLBBMDMPDJOPDFCMHNC();
					return;
				}
			}
			MAMPNADBPLLPIAEPLCLMMCCOGPBKNHIECDNJ = new List<List<KlammerPositionUndEbeneStruct>>();
			bool fertig = false;
			int line = startLine;
			int ebene = 0;
			string zeile;
			char aufKlammer, zuKlammer;
			List<KlammerPositionUndEbeneStruct> klammern;
			if (GmsManager.Base.KlammerAufHash.Contains(klammer))
			{
				MAHPGLPMHCKPDKLJPGGDHOAIPMEANNENPILL = startLine;
				zeile = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[line];
				klammern = new List<KlammerPositionUndEbeneStruct>();
				WorkspaceCore.TextPassBase.BAIPJIIEBKHHILFDKBOPFHBKMPGFFJDDMFIM(zeile, FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI[line], AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG[line], column, out ebene, out klammern, out aufKlammer, out zuKlammer, out JANFMHHBEPLGCBHDOIPOLDNLFJONEKNMKFFB);
				MAMPNADBPLLPIAEPLCLMMCCOGPBKNHIECDNJ.Add(klammern);
				// The forward search stops at the last line or as soon as the nesting level
				// returns to zero, meaning the partner was found.
				fertig = line == HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1 || ebene == 0;
				line++;
				while (!fertig)
				{
					zeile = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[line];
					klammern = new List<KlammerPositionUndEbeneStruct>();
					if (zeile.Length > 0)
					{
						// Empty lines still get an empty list so the outer list keeps one entry
						// per scanned line.
						WorkspaceCore.TextPassBase.GFENDGFHMOOPNEBLFIEAKBLHIGJOHHNDMANM(zeile, FFINCFKOCBFKLMFKOGPBJGGOLKPFLEBEJCNI[line], AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG[line], 0, 0, aufKlammer, zuKlammer, ref ebene, ref klammern, ref JANFMHHBEPLGCBHDOIPOLDNLFJONEKNMKFFB);
					}
					MAMPNADBPLLPIAEPLCLMMCCOGPBKNHIECDNJ.Add(klammern);
					fertig = line == HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1 || ebene == 0;
					line++;
				}
				// Reaching the end without balancing the level means no partner exists, so the
				// collected pairs are discarded rather than highlighted partially.
				if (ebene != 0)
				{
					klammern = new List<KlammerPositionUndEbeneStruct>();
					MAMPNADBPLLPIAEPLCLMMCCOGPBKNHIECDNJ = new List<List<KlammerPositionUndEbeneStruct>>();
				}
				return;
			}
			// Only the prefix up to and including the closing bracket is scanned, so brackets
			// after the caret on this line are not counted.
			zeile = column == HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[line].Length - 1 ? HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[line] : HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[line].Substring(0, column + 1);
			klammern = new List<KlammerPositionUndEbeneStruct>();
			WorkspaceCore.TextPassBase.HIGJLKOLACJNJIFEDIDFCNGPLLHOOKJEGALI(zeile, out ebene, out klammern, out aufKlammer, out zuKlammer, out JANFMHHBEPLGCBHDOIPOLDNLFJONEKNMKFFB);
			MAMPNADBPLLPIAEPLCLMMCCOGPBKNHIECDNJ.Add(klammern);
			fertig = line == 0 || ebene == 0;
			line--;
			while (!fertig)
			{
				zeile = HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[line];
				klammern = new List<KlammerPositionUndEbeneStruct>();
				if (zeile.Length > 0)
				{
					WorkspaceCore.TextPassBase.DKEKOIPEPJGOMECBONPODGMCGHFBBOECHKBN(zeile, zeile.Length - 1, aufKlammer, zuKlammer, ref ebene, ref klammern, ref JANFMHHBEPLGCBHDOIPOLDNLFJONEKNMKFFB);
				}
				// Earlier lines are prepended, which keeps the per-line bracket lists in
				// top-to-bottom order while the search walks upwards.
				MAMPNADBPLLPIAEPLCLMMCCOGPBKNHIECDNJ.Insert(0, klammern);
				fertig = line == 0 || ebene == 0;
				line--;
			}
			// Same rule as the forward case: an unbalanced backward scan records no pairs.
			if (ebene != 0)
			{
				klammern = new List<KlammerPositionUndEbeneStruct>();
				MAMPNADBPLLPIAEPLCLMMCCOGPBKNHIECDNJ = new List<List<KlammerPositionUndEbeneStruct>>();
			}
			// line was decremented once past the last scanned line, so line + 1 is the first line
			// of the recorded range.
			MAHPGLPMHCKPDKLJPGGDHOAIPMEANNENPILL = line + 1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override ErrorType KLPJDBCFLLPLJLFEDJHDMJIDLOFMDAIKHCMC(KeyEventArgs a, bool atAnker, ref bool query_hinten)
		{
			try
			{
				base.KLPJDBCFLLPLJLFEDJHDMJIDLOFMDAIKHCMC(a, atAnker, ref query_hinten);
				DMIMDLJDDNKEHMCOFGFPDLKNMCKBONALCOPI = false;
				AKJLELJLOLLBNECNEJIFALEKBMMPKJFKKFKA = true;
				return ErrorType.none;
			}
			catch (Exception ex)
			{
				AppShell.ErrorLog.bdt(ex, "Error 14802", this, Severity.Normal);
				return ErrorType.EventError;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ErrorType PEGNJOIJLGNKHMFLMLJIJMFHGPLINCDNDMLJ(ref KeyEventArgs a, bool atAnker, ref bool c, ref bool e, ref bool f, ref bool g, ref int h, ref int i, bool m, ref string o)
		{
			try
			{
				if (LABNJJILCIPFGEJOPPINHNMDCJNLGCDFOFLA)
				{
					return ErrorType.none;
				}
				// Set before the base handler runs so the override called below sees a key press
				// in progress; it clears the flag again.
				DMIMDLJDDNKEHMCOFGFPDLKNMCKBONALCOPI = true;
				if (base.PEGNJOIJLGNKHMFLMLJIJMFHGPLINCDNDMLJ(ref a, atAnker, ref c, ref e, ref f, ref g, ref h, ref i, m, ref o) != ErrorType.none)
				{
					return ErrorType.EventError;
				}
				// Any key press invalidates the previous bracket highlighting and its start line
				// (-1 meaning none).
				MAMPNADBPLLPIAEPLCLMMCCOGPBKNHIECDNJ = new List<List<KlammerPositionUndEbeneStruct>>();
				MAHPGLPMHCKPDKLJPGGDHOAIPMEANNENPILL = -1;
				if (AKJLELJLOLLBNECNEJIFALEKBMMPKJFKKFKA)
				{
					KLPJDBCFLLPLJLFEDJHDMJIDLOFMDAIKHCMC(a, atAnker, ref g);
				}
				// Only Enter, Delete and BackSpace keep the follow-up flag set, so the next key
				// press handles it again.
				if (a.KeyEventRel != KeyEventRelEnum.Enter && a.KeyEventRel != KeyEventRelEnum.Delete && a.KeyEventRel != KeyEventRelEnum.BackSpace)
				{
					AKJLELJLOLLBNECNEJIFALEKBMMPKJFKKFKA = false;
				}
			}
			catch (Exception)
			{
				o = "Error 14803";
				return ErrorType.EventError;
			}
			return ErrorType.none;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void DOOLJIJAPNDFIACDBLBCEEFBODGMNIHKOHCC(MouseEventArgs a, int b, int c)
		{
			// Alt and Shift clicks are left to other handling; the caret is not moved here.
			if (a.Modifiers.HasFlag(Keys.Alt))
			{
				return;
			}
			if (a.Modifiers.HasFlag(Keys.Shift))
			{
				return;
			}
			base.DOOLJIJAPNDFIACDBLBCEEFBODGMNIHKOHCC(a, b, c);
			// The row is clamped into 0..Count; a value equal to Count (including an empty text)
			// means no valid line, so nothing is moved.
			b = MathBase.Max(MathBase.Min(GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count), 0);
			if (b >= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
			{
				return;
			}
			GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = b;
			EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = c;
			bool noName9;
			IOCIPIJHKKFOCPOPDCEGJCBHPJJFKHPMLDFM(b, c, out POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK, out GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, out MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM, out EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC, out noName9);
			// The resolved column is remembered as well, so later vertical movement can return to
			// it.
			KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GADMJDIENNHKFBCICKOFNINNPMFGMNANLLID(char a)
		{
			BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB().JOPHCBBOGCEFNCJDADMLABPMLINEHBNDNINB(a.ToString());
			BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB().JFJPCJGHJKIFBHEFGOJJAMEIEKANOFCGBDHF = false;
		}
	}
}
