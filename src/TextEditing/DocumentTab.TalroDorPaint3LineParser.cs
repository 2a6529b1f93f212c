namespace TextEditing {
using GmsManager;
using EditorViews;
using WorkspaceCore;
using AppShell;
using SearchAndReplace;
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO.MemoryMappedFiles;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Management;
internal partial class DocumentTab : TextPassBase {


[MethodImpl(MethodImplOptions.NoInlining)]
internal void NLIACHJADCCMEEHNDMPLNHPMHNLCFGFNDPAK(
int[] LinienNr,
int Page,
List<string> AlleZeilenFuerPaintVorbereitung,
ref StaticCpForProGui.RangeList<PaintTypes.PaintType>[] PaintPositionen,
ref StaticCpForProGui.RangeList<PaintTypes.PaintType>[] PaintPositionenZusatz,
ref StaticCpForProGui.RangeList<FixedNormalErrorType>[] FehlerTypen
) {

	if (MBCAFOCNKBPCAOGHDBMKGPHIMIKDHOCLPLFG != null) {
		// Stops at the first line number beyond HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC. Entries of
		// MBCAFOCNKBPCAOGHDBMKGPHIMIKDHOCLPLFG are matched by position i, not by line number.
		for (int i = 0; i < LinienNr.Length && LinienNr[i] < HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count; ++i) {
			if (i >= 0 && i < LinienNr.Length) {
			int Zeile = LinienNr[i];
				if (MBCAFOCNKBPCAOGHDBMKGPHIMIKDHOCLPLFG[i] != null) {
					for (int Spalte = 0; Spalte < MBCAFOCNKBPCAOGHDBMKGPHIMIKDHOCLPLFG[i].Count; Spalte++) {
						JOMDCGNBHBKLDKLADBPLNFCOAJFIGOADDBOJ(
							LinienNr,
							Zeile,
							Spalte,
							MBCAFOCNKBPCAOGHDBMKGPHIMIKDHOCLPLFG[i],
							AlleZeilenFuerPaintVorbereitung,
							ref PaintPositionen,
							ref PaintPositionenZusatz,
							ref FehlerTypen);
						
					}}}}
	}}
		[MethodImpl(MethodImplOptions.NoInlining)]
private List<DeklarationsInformationenStruct> ACNHFPBHGEBFAPBCNNIOPONMLHHLBNLAAEOL(int[] AktuellerWiederholungsBereich) {
	// An empty range yields an empty list without any lookup.
	if (AktuellerWiederholungsBereich.Length == 0) {
		return new List<DeklarationsInformationenStruct>();
	}

	var  LogischerStartBereich= new List<DeklarationsInformationenStruct>();

	 int Zeile,Dummy;
	BinarySearchCompare.OBOIPPFPHNGJANOBGDIFOIMHHIPLLNIMGGGP(HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF,AktuellerWiederholungsBereich[0],
		out Zeile,out Dummy,true);
	int RechterInnererBereich;
	BinarySearchCompare.OBOIPPFPHNGJANOBGDIFOIMHHIPLLNIMGGGP(HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF,AktuellerWiederholungsBereich[AktuellerWiederholungsBereich.Length-1],
		out RechterInnererBereich,out Dummy,false);




	// A -1 from the lookup is treated as the first entry.
	if (Zeile==-1) {Zeile=(0);}
	  for (int s = (Zeile); s <= (Dummy); s++) {
	  	if ((s < HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.Count)) {
			var SystemDeklarationen = HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[s];
			{var LinkerInnererBereich = 0;
			 int s2;
			BinarySearchCompare.IDFNDBCLOMLJJBBHFOJKNAMBBNILAKALJFBN(SystemDeklarationen,AktuellerWiederholungsBereich[0],
				out LinkerInnererBereich,out s2,true);
			BinarySearchCompare.IDFNDBCLOMLJJBBHFOJKNAMBBNILAKALJFBN(SystemDeklarationen,AktuellerWiederholungsBereich[AktuellerWiederholungsBereich.Length-1],
				out RechterInnererBereich,out s2,false);




			if (LinkerInnererBereich==-1) {LinkerInnererBereich=(0);}
			// Clamped to the last index. An empty list gives -1, so nothing is added.
			if (s2>=SystemDeklarationen.DeklarationsInformationenListe.Count) {
				s2=(SystemDeklarationen.DeklarationsInformationenListe.Count-1);}
			for (int t = LinkerInnererBereich; t <= s2; ++t) {
				LogischerStartBereich.Add(SystemDeklarationen.DeklarationsInformationenListe[t]);
			}}
		}
	}


	return LogischerStartBereich;
}

[MethodImpl(MethodImplOptions.NoInlining)]
	private void KHPOPFBAFKAKKCJPEKOHFBBMDGGDMHDKOHKG(
int[] AfterInsertLines,
List<string> AlleZeilenFuerPaintVorbereitung,
ref StaticCpForProGui.RangeList<PaintTypes.PaintType>[] PaintPositionen,
ref StaticCpForProGui.RangeList<PaintTypes.PaintType>[] PaintPositionenZusatz,
ref StaticCpForProGui.RangeList<FixedNormalErrorType>[] FehlerTypen

) {

	// The loop ends at the first line number beyond either list instead of skipping it. Text is
	// looked up by position i, folds by line number Zeile.
	for (int i = 0; i < AfterInsertLines.Length && AfterInsertLines[i] < HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count && AfterInsertLines[i] < AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG.Count; ++i) {
if (i >= 0 && i < AfterInsertLines.Length) {
	int Zeile = AfterInsertLines[i];
	var fs = AIIMHKOONIEAMEACCKGJBGNBMEMNCJKCKKLG[Zeile];
		for (int j = 0; j < fs.Count; ++j) {
			var f2 = fs[j];
				GIEJPPMJBLHHALKJEPPCPBDMJALANNIEACLD(AfterInsertLines,
Zeile,
Zeile,
f2.Item1,
GmsManager.MathBase.Min(AlleZeilenFuerPaintVorbereitung[i].Length, f2.Item2 + 1),
PaintTypes.PaintType.SectionType,
false,
AlleZeilenFuerPaintVorbereitung,
ref PaintPositionen,
ref PaintPositionenZusatz,
ref FehlerTypen
);
		}
		}
		}
}

	[MethodImpl(MethodImplOptions.NoInlining)]private int FehlerMelden(EditorCanvas Information, Exception ex, int Line) 	{
		// Only the first error per Information is stored and logged; later calls just return Line.
		// A Line of 0 leaves the field at 0, so the next call still logs.
		if (Information.CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM == 0) {
			Information.CPJPCFOFFIOMIDDCJFHMBAGNDOOAJKIJGEPM = Line;
			ErrorLog.bdv(ex, "Error B" + Line, this, Severity.Normal, false);
		}
		return Line;}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal int[] SichtbareZeilenRueckwaerts(EditorCanvas pp, int Page, int MaxZeilen) {
		int CodeFoldingStart;
		var LineNrCodeFoldingEnd = FCDJLIGBDBIHCNPGBBCIFEAEELFCICAPNKEN(pp, Page, out CodeFoldingStart);
		var IndirekteCodeFolding = CodeFoldingStart < pp.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC.Count && CodeFoldingStart >= 0 ? pp.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC[CodeFoldingStart].ZeilenNrStart : -1;
		var LnPage = new List<int> { LineNrCodeFoldingEnd };
		try {
		while (true) {
			LineNrCodeFoldingEnd--;
			// The stop test runs before each add, so the result holds at most MaxZeilen + 1 lines
			// in descending order. Start 10 with MaxZeilen 2 gives 10, 9, 8.
			if (LineNrCodeFoldingEnd < 0 || LnPage.Count > MaxZeilen) {
				return LnPage.ToArray();
			}
			if (IndirekteCodeFolding != LineNrCodeFoldingEnd) {
				LnPage.Add(LineNrCodeFoldingEnd);
				continue;
			}
			LnPage.Add(LineNrCodeFoldingEnd);
			// Only a fold not marked ExtendedTrue moves the position to its ZeilenNrEnde.
			if (!pp.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC[CodeFoldingStart].ExtendedTrue) {
				LineNrCodeFoldingEnd = pp.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC[CodeFoldingStart].ZeilenNrEnde;
			}
			while (--CodeFoldingStart >= 0 && pp.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC[CodeFoldingStart].IndirektEingeklapptTrue) {
			}
			IndirekteCodeFolding = CodeFoldingStart < pp.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC.Count && CodeFoldingStart >= 0 ? pp.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC[CodeFoldingStart].ZeilenNrStart : -1;

		}
		} catch (Exception ex) {
			ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "TB1098", Severity.Normal, false);
			return LnPage.ToArray();
		}
	}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int[] SichtbareZeilenVorwaerts(
EditorCanvas pp,
int Page,
int MaxZeilen,
ref int ListIntMaxLines) 	{
			// Raising the limit first lets the result hold up to MaxZeilen + 2 lines. With
			// MaxZeilen 2, the stop test only fires once the count exceeds 3, so the start line
			// plus three more are kept.
			MaxZeilen++;
			int CodeFoldingEnde;
			var LineNrCodeFoldingStart = FCDJLIGBDBIHCNPGBBCIFEAEELFCICAPNKEN(pp, Page, out CodeFoldingEnde);
			int CodeFoldingIndex = CodeFoldingEnde + 1;

			// Folds come from GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD whenever it has entries,
			// otherwise from MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC.
			var defcfl = pp.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count > 0 ? pp.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD : pp.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC;
			int IndirekteCodeFolding = CodeFoldingIndex < defcfl.Count && CodeFoldingIndex >= 0 ? defcfl[CodeFoldingIndex].ZeilenNrStart : -1;

			var ListInt = new List<int> { LineNrCodeFoldingStart };
			try {
			while (true) {
				LineNrCodeFoldingStart++;
				if (LineNrCodeFoldingStart >= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count || ListInt.Count > MaxZeilen) {
					// Reports the Length of the first line not taken, or 0 when the text ran out.
					ListIntMaxLines = LineNrCodeFoldingStart >= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count ? 0 : HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[LineNrCodeFoldingStart].Length;
					return ListInt.ToArray();
				}
				if (IndirekteCodeFolding > LineNrCodeFoldingStart) {
					ListInt.Add(LineNrCodeFoldingStart);
					continue;
				}
				if (CodeFoldingIndex >= defcfl.Count || defcfl[CodeFoldingIndex].ExtendedTrue) {
					ListInt.Add(LineNrCodeFoldingStart);
				} else {
					if (IndirekteCodeFolding == LineNrCodeFoldingStart) {
						ListInt.Add(LineNrCodeFoldingStart);
					}
					// A collapsed fold contributes at most its start line. Jumping to ZeilenNrEnde
					// makes the next increment resume after it.
					LineNrCodeFoldingStart = defcfl[CodeFoldingIndex].ZeilenNrEnde;
				}
				// The post-increment advances the index on every pass, even when the test fails.
				// Following folds flagged IndirektEingeklapptTrue are passed over, and their end
				// lines extend the jump.
				while (CodeFoldingIndex++ < defcfl.Count - 1 && defcfl[CodeFoldingIndex].IndirektEingeklapptTrue) {
					LineNrCodeFoldingStart = MathBase.Max(LineNrCodeFoldingStart, defcfl[CodeFoldingIndex].ZeilenNrEnde);
				}
				// The max keeps the marker from falling behind the current line. With no next fold
				// (-1), or one starting earlier, the next line goes straight to the fold check.
				IndirekteCodeFolding = MathBase.Max(LineNrCodeFoldingStart, CodeFoldingIndex < defcfl.Count && CodeFoldingIndex >= 0 ? defcfl[CodeFoldingIndex].ZeilenNrStart : -1);
			}
			} catch (Exception ex) {
				// Any failure is logged, and the lines gathered so far are returned instead of the
				// exception.
				ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "TB1099", Severity.Normal, false);
				return ListInt.ToArray();
			}
}
}
}
