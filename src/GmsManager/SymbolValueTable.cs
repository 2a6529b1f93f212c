/*
 * Rebuilds row layout data and decides, value by value, whether a table entry stays visible. Two
 * refresh methods run the same fixed sequence: build entries, update borders, index and
 * per-position counts, derive level types, then copy the counts from a field. A static filter
 * clears a flag that the caller set to true when a value matches its type's default or falls in a
 * range enabled on the settings object. The other members map a running index to a cell before
 * filtering, and search outward from the current position in blocks of 100 for the point where
 * visibility changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GmsManager;
namespace SymbolValues
{
	internal partial class SymbolValueTable: System.IDisposable
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void BBAECNEGMNGFABHANHMNJNCEACEHFIGKOKDM(ref double[][] borders, ref int[][] index, ref int[] VorkommenOriginal, int[][] entries, out bratezaLMUpLoEnum[] allLevelSosTypes)
		{
			IBDADGJLMLEAAJMIDOKEOLBEFGAEHPDEIEHN(ColumnRowsBoth.Row, NKKLLMHMJDFALHBCAECAGELGGBJCOAHDJCOJ, HEDKHKBGAJHABGBMIMJDLODPLKJKNMHANIOE, JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA, AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA, IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC);
			// Must run before level types are derived, since that step reads the index array
			// updated here.
			LIEEAFOBAOPLJDEGCEIHELDIKNBGJAOEFGPG(ref borders, ref index, ref VorkommenOriginal, ref JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL);
			allLevelSosTypes = NGMKMMEMMBCLNIMCLJEEBGCIOFDLJMNJCNKN(index, entries, false);
			// Replaces whatever the previous call wrote through the ref counts with a new array
			// copied from the field.
			VorkommenOriginal = CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC.ToArray<int>();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void JNDNFBOIAAEKINKDPFKGBFGLFIDCELJCGNKL(ref double[][] borders, ref int[][] index, ref int[][] entries, ref int[] levelSosNumber, ref bratezaLMUpLoEnum[] allLevelSosTypes)
		{
			// The row build result becomes the caller's entries, so the level types below see the
			// freshly built entries.
			entries = IBDADGJLMLEAAJMIDOKEOLBEFGAEHPDEIEHN(ColumnRowsBoth.Row, NKKLLMHMJDFALHBCAECAGELGGBJCOAHDJCOJ, HEDKHKBGAJHABGBMIMJDLODPLKJKNMHANIOE, JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA, AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA, IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC);
			LIEEAFOBAOPLJDEGCEIHELDIKNBGJAOEFGPG(ref borders, ref index, ref levelSosNumber, ref JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL);
			allLevelSosTypes = NGMKMMEMMBCLNIMCLJEEBGCIOFDLJMNJCNKN(index, entries, false);
			levelSosNumber = CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC.ToArray<int>();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bratezaLMUpLoEnum BCHDIKHNHJKJBODAGAOEIOGAPEPIDJMEOCOG(ColumnRowsBoth rowCol, bratezaLMUpLoEnum[] ALT, int entry, int k)
		{
			if(ALT == null)
			{
				return bratezaLMUpLoEnum.Level;
			}
			if(rowCol == ColumnRowsBoth.Col)
			{
				return ALT[entry];
			}
			if(rowCol == ColumnRowsBoth.Row)
			{
				return ALT[k];
			}
			return bratezaLMUpLoEnum.Level;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void HNDAKEGBFPNGKPLNLFHCOFMMOAJFALDFDOAH(object Settings1, double vk, bratezaLMUpLoEnum LMUpLo, Dictionary<bratezaLMUpLoEnum, double> DefaultValuesPerBratezaLMUpLo, ref bool highShow)
		{
			if(vk == DefaultValuesPerBratezaLMUpLo[LMUpLo])
			{
				highShow = false;
			}
			if(((ZALTARIA.GdxPage)Settings1).PPJFNFDOOOIHIFPLIBHACKJJLIOMJHJEOFKG && vk > ((ZALTARIA.GdxPage)Settings1).KDMDONNJEKCBPEEDLKIIFLPABFKJKEOIKKJC)
			{
				highShow = false;
			}
			if(((ZALTARIA.GdxPage)Settings1).DGCJCDGLECKAANOGIOGEBLDHGBNDDODACNDI && vk < ((ZALTARIA.GdxPage)Settings1).HODNPOIGFBCOKHHMJLEGEPBGMHMPKDPAPPOJ)
			{
				highShow = false;
			}
			// The third range is exclusive at both ends. For example, bounds 2 and 5 hide 3 but
			// keep 2 and 5.
			if(((ZALTARIA.GdxPage)Settings1).MOAPFDJKNNILFLOEDKMFGIAIBDBHBPBCEAPF && vk > ((ZALTARIA.GdxPage)Settings1).GNBPNGFEMFJBDLDKKELKNKHIDDENLCHCKPML && vk < ((ZALTARIA.GdxPage)Settings1).DOIIICJBNCOJEMPLKOAANCBBNFKACEDBMPCF)
			{
				highShow = false;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool EGKAKNBMHMHHOAFAOCDELHNAFAIELGHJCIHJ(bool replaceEpsilonsByZero, int nxOffset, int nyOffset, int[] EsIndex, SteuerungsDateiInformationenStruct RestoreActualSteuerungsDateiInformationen, ColumnRowsBoth RowCol, ref int Eindex, ref int levelEsIndex)
		{
			bool highShow = IMKGAJHCNPLICMOGAANOFBCONIDACCIAIIND(EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL, nxOffset, replaceEpsilonsByZero, Eindex, levelEsIndex);
			if(!highShow)
			{
				return highShow;
			}
			// Without epsilon replacement, the position comes from the EsIndex lookup instead of
			// the running counter.
			int itmp = replaceEpsilonsByZero ? Eindex : levelEsIndex;
			// Splits the flat position into a row using the width of the first row. For example,
			// width 5 and position 12 give row 2, and a width of 0 gives row 0.
			int simY = DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[0].Length != 0 ? itmp / DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[0].Length : 0;
			int locsim1 = MLMALEOONGDPEJJICCHPGNEPJPPCEFOBOMON != null ? MLMALEOONGDPEJJICCHPGNEPJPPCEFOBOMON[simY] : simY;
			// The flat position is reduced to a column offset, except when nyOffset is not
			// positive and the row map has at most one element. In that case the position is used
			// unchanged.
			int locsim2 = itmp - (nyOffset > 0 || MLMALEOONGDPEJJICCHPGNEPJPPCEFOBOMON == null || MLMALEOONGDPEJJICCHPGNEPJPPCEFOBOMON.Length > 1 ? simY * DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[0].Length : 0);
			double locsimContent = PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO[locsim1][locsim2];
			bratezaLMUpLoEnum locLmVknormal = BCHDIKHNHJKJBODAGAOEIOGAPEPIDJMEOCOG(simY);
			HNDAKEGBFPNGKPLNLFHCOFMMOAJFALDFDOAH(ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK, locsimContent, locLmVknormal, LMEMIEEAHENFMFMBMKFEJDEPCFFBDKGCLIFP, ref highShow);
			Eindex++;
			// The lookup is refreshed only while Eindex is still inside EsIndex, which avoids
			// reading past its end after the last entry.
			if(!replaceEpsilonsByZero && Eindex < EsIndex.Length)
			{
				levelEsIndex = EsIndex[Eindex];
			}
			return highShow;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private double[] MKMOKLOPMPLKGCDMEJIHPPMBPNIKDKCCDFNA(int levelpar, int areaRows, int levelNumber, int areaColumns, int levelEsIndex, int IndexChangeSyncExport)
		{
			// The range read receives null and a null list here, so this path neither passes extra
			// data nor needs any label output.
			List<int> dummyOutParameter=null;
			return JFEHPBENKBCIJOOLDELODPKPJJEECMGMOHDD(areaRows, levelNumber, IndexChangeSyncExport, levelpar, areaColumns, levelEsIndex, null, ref dummyOutParameter);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal int GFCFJHNAGJOALLKFKFBPAJBECANBNFHHIMDH(bool AddBorder)
		{
			if(PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO == null)
			{
				return NKKLLMHMJDFALHBCAECAGELGGBJCOAHDJCOJ;
			}
			if(AddBorder ? NKKLLMHMJDFALHBCAECAGELGGBJCOAHDJCOJ == JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA - 1 : NKKLLMHMJDFALHBCAECAGELGGBJCOAHDJCOJ == 0)
			{
				return NKKLLMHMJDFALHBCAECAGELGGBJCOAHDJCOJ;
			}
			bool onlyOnce = false;
			bool newSos = !Base.ShowCombinationsHash.Contains(NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ);
			bool LmVkequalsLmvkrel = false;
			int nx = EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL;
			int Eindex = AddBorder ? JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA - 1 : NKKLLMHMJDFALHBCAECAGELGGBJCOAHDJCOJ + 1;
			List<int> sosLabel = new List<int>();
			int[] consRowCol = null;
			List<double[]> Vknormal = new List<double[]>();
			List<int[]> indexSy = new List<int[]>();
			int addbar, nyPre, tmpPointer, ifoundSim;
			int[] lastcons;
			NAINCLBNNFAGKJEBAJDCLPHNDOGABGEJNLIB(DefinierterBereichEnum.DefinierterBereich, out addbar, out nyPre, out tmpPointer, out ifoundSim, ref Eindex, out lastcons);
			CCHIMCPAGKNMBCHJBCIFEPAOMGLCKCMCFDPM(ref lastcons, EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL, tmpPointer, addbar, ifoundSim, ifoundSim + 1, false, null, nyPre, ref nx, ref newSos, ref LmVkequalsLmvkrel, ref onlyOnce, ref consRowCol, ref indexSy, ref Vknormal);
			// An empty first vector means nothing was collected, so the result is 0 in both
			// directions.
			if(Vknormal[0].Length < 1)
			{
				return 0;
			}
			if(!newSos)
			{
				// A combination already in the show set is not scanned, and the outer limit in the
				// scan direction is returned.
				return AddBorder ? JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA - 1 : 0;
			}
			int nxOffset = AddBorder ? ifoundSim : Eindex;
			_ = BaseUni.SteuerungsDateiInformationen;
			ColumnRowsBoth rowCol;
			if(AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ.Contains(HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA))
			{
				rowCol = ColumnRowsBoth.Row;
			}
			else if(CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM.Contains(HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA))
			{
				rowCol = ColumnRowsBoth.Col;
			}
			else
			{
				rowCol = ColumnRowsBoth.None;
			}
			// For rows the level type depends on the position and is recomputed per cell below.
			// For columns it is fixed once from nx.
			bratezaLMUpLoEnum levelType = CJPLKDOBFNCPLFPCDMGLPINNIFDEKHAJOKCD(rowCol == ColumnRowsBoth.Row ? nxOffset : nx, rowCol);
			bool conSimMarkierung = true;
			// The start value's visibility is the reference state, and the scan looks for the
			// first cell that differs from it.
			HNDAKEGBFPNGKPLNLFHCOFMMOAJFALDFDOAH(ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK, Vknormal[0][0], levelType, LMEMIEEAHENFMFMBMKFEJDEPCFFBDKGCLIFP, ref conSimMarkierung);
			// Values are fetched in blocks of this many positions, so each range read covers at
			// most 100 cells.
			int scalefaktor = 100;
			int borderno = AddBorder ? nxOffset + 1 : nxOffset - 1;
			int lb = AddBorder ? NKKLLMHMJDFALHBCAECAGELGGBJCOAHDJCOJ + 1 : Eindex - 2;
			if(AddBorder ? nxOffset < JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA - 2 : nxOffset > 0)
			{
				nxOffset = borderno;
				while(AddBorder ? nxOffset < JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA : nxOffset >= 0)
				{
					// hb and anteil bound the block. Backward from 250 it reads 150 to 250, and
					// from 40 it reads 0 to 40.
					int hb = AddBorder ? nxOffset : MathBase.Max(nxOffset - scalefaktor, 0);
					int anteil = AddBorder ? MathBase.Min(nxOffset + scalefaktor, JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA) : nxOffset;
					// minus1 shifts d back to a table position when scanning backward. For
					// example, nxOffset 250 gives minus1 100, so d 0 maps to position 150.
					int minus1 = nxOffset < scalefaktor ? nxOffset : scalefaktor;
					double[] navec = JFEHPBENKBCIJOOLDELODPKPJJEECMGMOHDD(tmpPointer, addbar, nyPre, nx, hb, anteil, null, ref sosLabel);
					for(int d = AddBorder ? 0 : navec.Length - 1; AddBorder ? d < navec.Length : d >= 0; d += AddBorder ? 1 : -1)
					{
						bool localHighShow = true;
						int createDummyLineSosHighShowStop = nxOffset + d - (AddBorder ? 0 : minus1);
						if(rowCol == ColumnRowsBoth.Row)
						{
							levelType = CJPLKDOBFNCPLFPCDMGLPINNIFDEKHAJOKCD(createDummyLineSosHighShowStop, rowCol);
						}
						HNDAKEGBFPNGKPLNLFHCOFMMOAJFALDFDOAH(ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK, navec[d], levelType, LMEMIEEAHENFMFMBMKFEJDEPCFFBDKGCLIFP, ref localHighShow);
						if(localHighShow == conSimMarkierung)
						{
							continue;
						}
						// When the visible run reaches lb, the reference flips to hidden and the
						// scan continues rather than stopping there.
						if(conSimMarkierung && createDummyLineSosHighShowStop == lb)
						{
							conSimMarkierung = false;
							continue;
						}
						// A newly visible cell, or a change exactly at lb, is itself the border.
						if(localHighShow || createDummyLineSosHighShowStop == lb)
						{
							return createDummyLineSosHighShowStop;
						}
						// Otherwise the border is the last cell that still matched, one step back
						// toward the start. For example, a change found at 57 going forward
						// returns 56.
						return createDummyLineSosHighShowStop + (AddBorder ? -1 : 1);
					}
					nxOffset += AddBorder ? scalefaktor : -scalefaktor;
				}
			}
			// No change found in any block, so the limit in the scan direction is the border.
			return AddBorder ? JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA - 1 : 0;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bratezaLMUpLoEnum CJPLKDOBFNCPLFPCDMGLPINNIFDEKHAJOKCD(int levelNumber, ColumnRowsBoth spareParameter)
		{
			int[][] levelEntries;
			int locEntry = 0;
			if(spareParameter == ColumnRowsBoth.Row)
			{
				levelEntries = new int[AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ.Length][];
				for(int locLookAt = 0; locLookAt < AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ.Length; locLookAt++)
				{
					levelEntries[locLookAt] = new int[1];
					if(AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ[locLookAt] == HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA)
					{
						locEntry = locLookAt;
					}
				}
				IKANNMGCEKKDJNELEFEMBEOBKEOFEINAAIMO(AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ.Length, ColumnRowsBoth.Row, levelNumber, AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA, levelNumber, levelNumber, ref levelEntries);
			}
			else
			{
				levelEntries = new int[CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM.Length][];
				for(int lookSim = 0; lookSim < CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM.Length; lookSim++)
				{
					levelEntries[lookSim] = new int[1];
					if(CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM[lookSim] == HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA)
					{
						locEntry = lookSim;
					}
				}
				IKANNMGCEKKDJNELEFEMBEOBKEOFEINAAIMO(CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM.Length, ColumnRowsBoth.Col, EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL, CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM, HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF, EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL, EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL, ref levelEntries);
			}
			return BCHDIKHNHJKJBODAGAOEIOGAPEPIDJMEOCOG(levelEntries, 0, locEntry);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private int GAEAONDNPONHFOEOLJAEAKANDPBEMJBKOILI(int nenner, int zaehler, int locNenner, int locZaehler)
		{
			if(locNenner == locZaehler)
			{
				return nenner > 0 ? zaehler / nenner : 0;
			}
			int locY = nenner > 0 ? zaehler / nenner : 0;
			return zaehler - locY * nenner;
		}
	}
}
