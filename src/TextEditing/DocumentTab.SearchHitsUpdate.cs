using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace TextEditing
   {
#region TEILUNG  GMSMANAGER

internal partial class DocumentTab : WorkspaceCore.TextPassBase
	{
    /// <summary>
    /// Updates the stored hits of the current file after an edit. Entries are moved by line,
    /// deleted, split when their hits end up on different lines, or merged into an entry that
    /// already exists for the target line. Hit numbers in the shared list are then renumbered.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
	internal void HAOFOCDBPNDHPPOKEMNMCKPKMMFKBCBEEDHF( bool Check, int  StartZeile,int   Zeile,int   LaengeSuchText,int  SuchTextPosition, int  SuchTextAnzahl, int  SuchTextStartEndeAnzahl, string[] Vergleich,string[] VglCmd,  int ZeilenUnterschied )
		{
			if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG ().LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM == null)
				return;
			if (!LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG ().LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM.ContainsKey (LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC))
				return;

			List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse> wdhList = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG ().LAKGEIKPHFMFMAJBFOBDPMMICCMGHPOADNAM [LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC];
			List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse> NumList = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG ().FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL;
			if (wdhList == null || wdhList.Count == 0)
				return;

			string SuchText = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG ().LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB.ToUpper ();
			int SuchWortLaenge = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG ().LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB.Length;
			bool OhneZusatzInfo = wdhList [0].AdditionalInformation == null;
			int MinIndex = int.MaxValue;

			int VglErgebnis1, VglErgebnis2, VglErgebnis3, VglErgebnis4;
			DJMMHGMBICEDJNNPODAKCALFDICDIPKHLLGE (Vergleich, VglCmd, out VglErgebnis1, out VglErgebnis2, out VglErgebnis3, out VglErgebnis4);

			int StartIndex = NumList.IndexOf (wdhList [0]);
			int AnzahlVorher = wdhList.Count;

			// The loop starts at the first entry the search finds for StartZeile, floored at 0.
			// The index is clamped so that a negative result from the search still starts the loop
			// at the beginning.
			for (int zWdh = GmsManager.MathBase.Max (SearchAndReplace.BinarySearchCompare.CKCGAPMLKPNOLIMAAHOPFGBKNLKEAHBONPML (wdhList, StartZeile, 0, wdhList.Count - 1), 0); zWdh < wdhList.Count; zWdh++) {
				GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse wdhListDaten = wdhList [zWdh];
				// The hit number is reset from the entry's position in this file's list. NumList
				// is expected to hold this file's entries in a row starting at StartIndex.
				wdhListDaten.SuchWortNummer = StartIndex + zWdh;

				// Zeilen innerhalb des geloeschten Bereichs entfernen
				if (wdhListDaten.SuchWortZeile > StartZeile && wdhListDaten.SuchWortZeile < StartZeile + GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL) {
					// Each entry is removed from both lists so they stay in step. zWdh is then
					// decremented so that the entry moved into this slot is not skipped.
					NumList.Remove (wdhList [zWdh]);
					wdhList.Remove (wdhList [zWdh]);
					MinIndex = GmsManager.MathBase.Min (zWdh, MinIndex);
					zWdh--;
					continue;
				}

				// Lines that are not the edited start line, the end of the deleted range, or the
				// checked range are only moved by whole lines. Their columns cannot change.
				if (wdhListDaten.SuchWortZeile != StartZeile + GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL
				    && wdhListDaten.SuchWortZeile != StartZeile
				    && !(Check && wdhListDaten.SuchWortZeile >= StartZeile && wdhListDaten.SuchWortZeile <= Zeile)) {
					if (wdhListDaten.SuchWortZeile >= StartZeile + GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL) {
						int ZeilenVerschiebung, SpaltenVerschiebung;
						WorkspaceCore.TextPassBase.FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO (StartZeile, Zeile, LaengeSuchText, SuchTextPosition, SuchTextAnzahl, SuchTextStartEndeAnzahl, GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, ZeilenUnterschied, VglErgebnis3, VglErgebnis1, VglErgebnis4, VglErgebnis2, Check, false, wdhListDaten.SuchWortZeile, 0, SuchWortLaenge, out ZeilenVerschiebung, out SpaltenVerschiebung);
						wdhListDaten.SuchWortZeile += ZeilenVerschiebung;
					}
					continue;
				}

				List<int> ZeilenListe = new List<int> ();
				// The positions are walked backwards so that RemoveAt(zPos) does not shift
				// positions that have not been visited yet. For the same reason, ZeilenListe is
				// filled from the last position to the first.
				for (int zPos = wdhListDaten.SuchWortPositionenStart.Count - 1; zPos >= 0; zPos--) {
					int SpalteStart, SpalteEnde, ZeilenDelta, SpaltenDelta;
					if (OhneZusatzInfo) {
						SpalteStart = wdhListDaten.SuchWortPositionenStart [zPos];
						SpalteEnde = SpalteStart + SuchWortLaenge;
					} else {
						// When extra info is present, the stored start appears to be an end
						// position. The word length is subtracted to get the start column, and the
						// move is checked first.
						int SuchSpalte = wdhListDaten.SuchWortPositionenStart [zPos] - SuchWortLaenge;
						int SuchZeile = wdhListDaten.SuchWortZeile;
						GmsManager.ErhoehenLoeschenEnum Vorpruefung = WorkspaceCore.TextPassBase.FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO (StartZeile, Zeile, LaengeSuchText, SuchTextPosition, SuchTextAnzahl, SuchTextStartEndeAnzahl, GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, ZeilenUnterschied, VglErgebnis3, VglErgebnis1, VglErgebnis4, VglErgebnis2, Check, false, wdhListDaten.SuchWortZeile, SuchSpalte, SuchSpalte, out ZeilenDelta, out SpaltenDelta);
						SuchZeile += ZeilenDelta;
						SuchSpalte += SpaltenDelta;
						// Only the checked span is used when the word is still there after the
						// move, compared without regard to case and inside the line bounds.
						// Otherwise the span runs from column 0 up to the stored position.
						if (Vorpruefung != GmsManager.ErhoehenLoeschenEnum.Loeschen
						    && SuchZeile < HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count
						    && SuchSpalte < HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC [SuchZeile].Length
						    && SuchSpalte >= 0
						    && SuchSpalte + SuchWortLaenge <= HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC [SuchZeile].Length
						    && HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC [SuchZeile].Substring (SuchSpalte, SuchWortLaenge).ToUpper () == SuchText) {
							// SpaltenDelta is subtracted so the span given to the final check is
							// in the columns before the move.
							SpalteStart = SuchSpalte - SpaltenDelta;
							SpalteEnde = SuchSpalte - SpaltenDelta + SuchWortLaenge;
						} else {
							SpalteStart = 0;
							SpalteEnde = wdhListDaten.SuchWortPositionenStart [zPos];
						}
					}

					GmsManager.ErhoehenLoeschenEnum Ergebnis = WorkspaceCore.TextPassBase.FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO (StartZeile, Zeile, LaengeSuchText, SuchTextPosition, SuchTextAnzahl, SuchTextStartEndeAnzahl, GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, ZeilenUnterschied, VglErgebnis3, VglErgebnis1, VglErgebnis4, VglErgebnis2, Check, false, wdhListDaten.SuchWortZeile, SpalteStart, SpalteEnde, out ZeilenDelta, out SpaltenDelta);
					if (Ergebnis == GmsManager.ErhoehenLoeschenEnum.Loeschen) {
						wdhListDaten.SuchWortPositionenStart.RemoveAt (zPos);
						// Info is removed per position only when it is a parallel list. A count of
						// 1 is treated as one value shared by all positions.
						if (wdhListDaten.AdditionalInformation != null && wdhListDaten.AdditionalInformation.Count > 1)
							wdhListDaten.AdditionalInformation.RemoveAt (zPos);
						if (wdhListDaten.SuchTextLaenge.Count > 1)
							wdhListDaten.SuchTextLaenge.RemoveAt (zPos);
					} else if (Ergebnis == GmsManager.ErhoehenLoeschenEnum.ErhoeheZeileSpalte) {
						wdhListDaten.SuchWortPositionenStart [zPos] += SpaltenDelta;
						ZeilenListe.Add (wdhListDaten.SuchWortZeile + ZeilenDelta);
					} else if (ZeilenListe.Count > 0) {
						ZeilenListe.Add (wdhListDaten.SuchWortZeile);
					}
				}

				// The line shift is added after the positions are checked. The check above must
				// see the old line number.
				if (wdhListDaten.SuchWortZeile > Zeile && ZeilenUnterschied != 0)
					wdhListDaten.SuchWortZeile += ZeilenUnterschied;

				if (wdhListDaten.SuchWortPositionenStart.Count == 0) {
					NumList.Remove (wdhList [zWdh]);
					wdhList.Remove (wdhList [zWdh]);
					MinIndex = GmsManager.MathBase.Min (zWdh, MinIndex);
					zWdh--;
					continue;
				}

				// Nothing was moved, or every moved hit is still on this entry's own line, so
				// there is nothing to split.
				if (ZeilenListe.Count <= 0)
					continue;
				if (ZeilenListe [0] == ZeilenListe [ZeilenListe.Count - 1] && wdhListDaten.SuchWortZeile == ZeilenListe [0])
					continue;

				List<int> AltPositionen = wdhListDaten.SuchWortPositionenStart;
				List<GmsManager.DeclDefEnum> AltInfo = wdhListDaten.AdditionalInformation;
				List<int> AltLaenge = wdhListDaten.SuchTextLaenge;

				List<int> RestPositionen = new List<int> ();
				List<int> RestLaengen = new List<int> ();
				List<GmsManager.DeclDefEnum> RestInfo = AltInfo != null ? new List<GmsManager.DeclDefEnum> () : AltInfo;
				List<int> ErstePositionen = new List<int> ();
				List<int> ErsteLaengen = new List<int> ();
				List<GmsManager.DeclDefEnum> ErsteInfo = AltInfo != null ? new List<GmsManager.DeclDefEnum> () : AltInfo;

				int zEintrag = 0;
				// ZeilenListe[0] is the target line of the last position. Hits that share it go to
				// "Erste", and all others go to "Rest". AltPositionen.Count - 1 - zEintrag maps
				// the reverse order back to the stored index.
				foreach (int ZeilenNr in ZeilenListe) {
					if (ZeilenNr != ZeilenListe [0]) {
						RestPositionen.Add (AltPositionen [AltPositionen.Count - 1 - zEintrag]);
						if (AltInfo != null && AltInfo.Count > 1)
							RestInfo.Add (AltInfo [AltInfo.Count - 1 - zEintrag]);
						if (AltLaenge.Count > 1)
							RestLaengen.Add (AltLaenge [AltLaenge.Count - 1 - zEintrag]);
					} else {
						ErstePositionen.Add (AltPositionen [AltPositionen.Count - 1 - zEintrag]);
						if (AltInfo != null && AltInfo.Count > 1)
							ErsteInfo.Add (AltInfo [AltInfo.Count - 1 - zEintrag]);
						if (AltLaenge.Count > 1)
							ErsteLaengen.Add (AltLaenge [AltLaenge.Count - 1 - zEintrag]);
					}
					zEintrag++;
				}

				BBCCEPGPKPCGHBKKCDLJJEMNADOAFPCINKGG (ref RestPositionen, ref RestLaengen, ref RestInfo);
				BBCCEPGPKPCGHBKKCDLJJEMNADOAFPCINKGG (ref ErstePositionen, ref ErsteLaengen, ref ErsteInfo);

				int ZielIndex;
				// The last recorded hit stayed on the entry's own line. The hits moved to
				// ZeilenListe[0] are then merged into an existing entry for that line, or a new
				// entry is added after this one.
				if (ZeilenListe [ZeilenListe.Count - 1] == wdhListDaten.SuchWortZeile) {
					if (OFPBIEFNNFPAFJFAGEAKNBNINDNGJEHCIOAE (StartZeile, Zeile, LaengeSuchText, SuchTextPosition, SuchTextAnzahl, SuchTextStartEndeAnzahl, GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, ZeilenUnterschied, VglErgebnis3, VglErgebnis1, VglErgebnis4, VglErgebnis2, Check, zWdh, wdhList, ZeilenListe [0], out ZielIndex)) {
						wdhList [ZielIndex].SuchWortPositionenStart.AddRange (ErstePositionen);
						if (wdhList [ZielIndex].SuchTextLaenge.Count > 1)
							wdhList [ZielIndex].SuchTextLaenge.AddRange (ErsteLaengen);
						if (wdhList [ZielIndex].AdditionalInformation != null && ErsteInfo != null)
							wdhList [ZielIndex].AdditionalInformation.AddRange (ErsteInfo);
						BBCCEPGPKPCGHBKKCDLJJEMNADOAFPCINKGG (ref wdhList [ZielIndex].SuchWortPositionenStart, ref wdhList [ZielIndex].SuchTextLaenge, ref wdhList [ZielIndex].AdditionalInformation);

						wdhListDaten.SuchWortPositionenStart = RestPositionen;
						wdhListDaten.SuchTextLaenge = AltLaenge.Count > 1 ? RestLaengen : AltLaenge;
						wdhListDaten.AdditionalInformation = AltInfo != null && AltInfo.Count > 1 ? RestInfo : AltInfo;
					} else {
						// Inserting at the same index in both lists keeps NumList and wdhList
						// aligned. zWdh is then incremented so the new entry is not handled again
						// in this pass.
						GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse NeuerEintrag = new GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse (
							StartIndex + zWdh + 1,
							wdhListDaten.VerzeichnisDateiName,
							ZeilenListe [0],
							ErstePositionen,
							AltLaenge.Count > 1 ? ErsteLaengen : AltLaenge,
							AltInfo != null && AltInfo.Count > 1 ? ErsteInfo : AltInfo,
							HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC [ZeilenListe [0]]);

						if (StartIndex + zWdh + 1 < NumList.Count)
							NumList.Insert (StartIndex + zWdh + 1, NeuerEintrag);
						else
							NumList.Add (NeuerEintrag);

						if (zWdh + 1 < wdhList.Count)
							wdhList.Insert (zWdh + 1, NeuerEintrag);
						else
							wdhList.Add (NeuerEintrag);

						wdhListDaten.SuchWortPositionenStart = RestPositionen;
						wdhListDaten.SuchTextLaenge = AltLaenge.Count > 1 ? RestLaengen : AltLaenge;
						wdhListDaten.AdditionalInformation = AltInfo != null && AltInfo.Count > 1 ? RestInfo : AltInfo;
						MinIndex = GmsManager.MathBase.Min (ZeilenListe [0], MinIndex);
						zWdh++;
					}
					continue;
				}

				// When all moved hits share one line, they are treated as the part that moves
				// away, and the current entry keeps nothing of them.
				if (RestPositionen.Count == 0) {
					RestPositionen = ErstePositionen;
					ErstePositionen = new List<int> ();
					if (AltLaenge.Count > 1) {
						RestLaengen = ErsteLaengen;
						ErsteLaengen = new List<int> ();
					}
					if (RestInfo != null) {
						RestInfo = ErsteInfo;
						ErsteInfo = new List<GmsManager.DeclDefEnum> ();
					}
				}

				if (OFPBIEFNNFPAFJFAGEAKNBNINDNGJEHCIOAE (StartZeile, Zeile, LaengeSuchText, SuchTextPosition, SuchTextAnzahl, SuchTextStartEndeAnzahl, GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL, ZeilenUnterschied, VglErgebnis3, VglErgebnis1, VglErgebnis4, VglErgebnis2, Check, zWdh, wdhList, ZeilenListe [0], out ZielIndex)) {
					wdhList [ZielIndex].SuchWortPositionenStart.AddRange (RestPositionen);
					if (wdhList [ZielIndex].SuchTextLaenge.Count > 1)
						wdhList [ZielIndex].SuchTextLaenge.AddRange (RestLaengen);
					if (wdhList [ZielIndex].AdditionalInformation != null && RestInfo != null)
						wdhList [ZielIndex].AdditionalInformation.AddRange (RestInfo);
					BBCCEPGPKPCGHBKKCDLJJEMNADOAFPCINKGG (ref wdhList [ZielIndex].SuchWortPositionenStart, ref wdhList [ZielIndex].SuchTextLaenge, ref wdhList [ZielIndex].AdditionalInformation);

					wdhListDaten.SuchWortPositionenStart = ErstePositionen;
					wdhListDaten.SuchTextLaenge = AltLaenge.Count > 1 ? ErsteLaengen : AltLaenge;
					wdhListDaten.AdditionalInformation = AltInfo != null && AltInfo.Count > 1 ? ErsteInfo : AltInfo;
				} else {
					// If every hit goes to one line, the new entry takes the current slot. The old
					// entry is removed below, which makes this a move rather than a split.
					int EinfuegeIndex = ZeilenListe [0] == ZeilenListe [ZeilenListe.Count - 1] ? zWdh : zWdh + 1;
					GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse NeuerEintrag = new GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse (
						StartIndex + EinfuegeIndex,
						wdhListDaten.VerzeichnisDateiName,
						ZeilenListe [0],
						RestPositionen,
						AltLaenge.Count > 1 ? RestLaengen : AltLaenge,
						AltInfo != null && AltInfo.Count > 1 ? RestInfo : AltInfo,
						HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC [ZeilenListe [0]]);

					if (StartIndex + EinfuegeIndex < NumList.Count)
						NumList.Insert (StartIndex + EinfuegeIndex, NeuerEintrag);
					else
						NumList.Add (NeuerEintrag);

					if (EinfuegeIndex < wdhList.Count)
						wdhList.Insert (EinfuegeIndex, NeuerEintrag);
					else
						wdhList.Add (NeuerEintrag);

					MinIndex = GmsManager.MathBase.Min (ZeilenListe [0], MinIndex);
					zWdh++;
				}

				// The old entry is now empty because all its hits were handed on. It is removed,
				// and zWdh is decremented to make up for it.
				if (ZeilenListe [0] == ZeilenListe [ZeilenListe.Count - 1]) {
					wdhList.Remove (wdhListDaten);
					NumList.Remove (wdhListDaten);
					MinIndex = ZeilenListe [0];
					zWdh--;
				}
			}

			// Nummerierung der Gesamtliste anpassen
			if (NumList.Count > 0 && NumList.Count != wdhList.Count && NumList [0].AdditionalInformation != null) {
				int Nummer = StartIndex + wdhList.Count;
				for (int zNum = StartIndex; zNum < NumList.Count; zNum++) {
					if (NumList [zNum].VerzeichnisDateiName != LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC)
						NumList [zNum].SuchWortNummer = Nummer++;
				}
			} else if (AnzahlVorher != wdhList.Count) {
				for (int zNum = StartIndex + wdhList.Count; zNum < NumList.Count; zNum++)
					NumList [zNum].SuchWortNummer = zNum;
			}

			// A MinIndex below int.MaxValue means an entry was removed or added, so the change
			// flag is set and the results panel's row order, built for the old list, is built
			// again by the column it is sorted by.
			if (MinIndex < int.MaxValue)
			{
				DFFJHKFKHIJEIEAJGCBBPCHFIAKIGFGOLPIO = true;
				LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.SortSearchResults(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL, LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.sortColumn, true);
			}
		}
	}
#endregion TEILUNG  GMSMANAGER
	}
