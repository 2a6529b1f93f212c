namespace TextEditing
{
	internal partial class DeclarationRecheck : WorkspaceCore.TextPassBase
	{
		/// <summary>
		/// Re-analyses one declaration group and records its new extent. The previous entries are
		/// snapshotted and the live list is cleared before analysis, so the analyser rebuilds the
		/// list from scratch. Every failure is logged and reported as Error instead of being
		/// thrown.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private GmsManager.ErhoeheAllesEndeNichts BLJIJEJKIIDAKBGLABBLFFHFIAOAGKDPEHHN(GmsManager.ErneutUeberpruefEnum pruefung, ref GmsManager.DeklarationsSystemNameUndDeklarationenStruct systemName, GmsManager.DeklarationsInformationenStruct information, int index, ref int ergebnis)
		{
			SourceAnalysis.DeclarationAnalyzer analyse = new SourceAnalysis.DeclarationAnalyzer();
			// The snapshot must be taken before the next line clears the list, because the merge
			// step further down receives it as the previous state.
			System.Collections.Generic.List<GmsManager.DeklarationsInformationenStruct> bisherigeInformationen = System.Linq.Enumerable.ToList(systemName.DeklarationsInformationenListe);
			systemName.DeklarationsInformationenListe = new System.Collections.Generic.List<GmsManager.DeklarationsInformationenStruct>();
			GmsManager.DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeStruct deklarationsNummer = new GmsManager.DeklarationsNummerZeilenZummerPosInZeileDeklarationswortLaengeStruct(systemName, null, information, systemName.SystemName);
			int zaehler = 0;
			IMPJBCPFPPJIJJMNDFNFBAKGHLJIJHBFGPHB(systemName);
			GmsManager.AnalyseResultat resultat = GmsManager.AnalyseResultat.Error;
			try
			{
				GKDNFEODGCPNNCFLPCGKAABMLEDHICJBEJHA(ref pruefung, information);
				resultat = analyse.KHNNMNAJLMGCLJLKBMMPJNGNBEAKOBGDJAAD(pruefung, EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM, index, ref deklarationsNummer, ref zaehler, HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF);
				// A result of 0 is accepted here like SystemNameGefunden, but the method still
				// returns Error for it after all bookkeeping has run.
				if ((resultat == GmsManager.AnalyseResultat.SystemNameGefunden || resultat == 0) && analyse.PEIJFNOHDADGHNAFPACOGJIJMAFOCDLFJAEN != null)
				{
					systemName.PositionDeklarationsEnde = new System.Tuple<int, int>(analyse.PEIJFNOHDADGHNAFPACOGJIJMAFOCDLFJAEN.Item1, analyse.PEIJFNOHDADGHNAFPACOGJIJMAFOCDLFJAEN.Item2);
				}
			}
			catch (System.Exception ex)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 1307", GmsManager.Severity.Normal, false);
				return GmsManager.ErhoeheAllesEndeNichts.Error;
			}
			// A null result after a clean analysis is treated as a failure. Nothing has been added
			// to either position list at this point.
			if (analyse.PFNBLEEIEENGGFEJAADELLBIBIOADIENMIDE() == null)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error 1307a", GmsManager.Severity.Normal, false);
				return GmsManager.ErhoeheAllesEndeNichts.Error;
			}
			try
			{
				LEDLJADIOHIKEDCGDOFGGCIKCDJDALCNNPHI.Add(systemName);
				JKGMMCMKDPJPDMPECPCCHPDMJBLAFOILLEPM(ref systemName, pruefung, bisherigeInformationen, analyse.PFNBLEEIEENGGFEJAADELLBIBIOADIENMIDE(), resultat, out ergebnis);
				int zeile = systemName.ZeileSystemNameAbs;
				// Records the changed span. The start row is the absolute row of the name, plus
				// the symbol's relative row only when a single declaration was checked. Example:
				// name at row 40 with the symbol at relative row 3 gives row 43. With a null
				// information the start column comes from Item3 of the name position.
				EDNMHHKOHOGFKLAANACCDFIENMBANEMPLMNB.Add(new GmsManager.RowPosStartEndeStruct(zeile + ((pruefung == GmsManager.ErneutUeberpruefEnum.SystemName || information == null) ? 0 : information.ZeileDeklarationsSymbolRel), (information == null) ? systemName.PositionSystemName.Item3 : information.PositionDeklarationsSymbol.Item2, systemName.PositionDeklarationsEnde.Item1, systemName.PositionDeklarationsEnde.Item2));
			}
			catch (System.Exception ex)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 1307b", GmsManager.Severity.Normal, false);
				return GmsManager.ErhoeheAllesEndeNichts.Error;
			}
			try
			{
				// The index may already be past the end if entries were removed meanwhile. In that
				// case the updated struct is not written back.
				if (HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.Count > index)
				{
					HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[index] = systemName;
				}
			}
			catch (System.Exception ex)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 1307c", GmsManager.Severity.Normal, false);
				return GmsManager.ErhoeheAllesEndeNichts.Error;
			}
			try
			{
				EEOCAEOCIJKJHGIDAMMNLEOGDIEJOCEEMHGD(index);
			}
			catch (System.Exception ex)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 1307d", GmsManager.Severity.Normal, false);
				return GmsManager.ErhoeheAllesEndeNichts.Error;
			}
			// This flag is set on every path that gets past the write-back, including the case
			// where the result was 0.
			IDFJBOICPPKLAGBNPPFMGIAHLOJAPNDJHIEN = true;
			if (resultat == 0)
			{
				return GmsManager.ErhoeheAllesEndeNichts.Error;
			}
			return GmsManager.ErhoeheAllesEndeNichts.DeklarationsAnalyseGestartet;
		}

		/// <summary>
		/// Decides whether the edited range lies entirely inside the element definition block of
		/// one declaration of this group. If it does and the symbol type is 0, only that part is
		/// re-analysed and ResultTrue is returned. ResultFalse tells the caller to fall back to the
		/// full rescan.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private GmsManager.ResultTrueFalseError AFPFNDJANJCBNEEKBEAFOIDIDLBHHPNNDOJO(ref GmsManager.DeklarationsSystemNameUndDeklarationenStruct systemName, int index)
		{
			System.Collections.Generic.List<GmsManager.DeklarationsInformationenStruct> informationen = systemName.DeklarationsInformationenListe;
			int startIndex;
			int endIndex;
			int endeStartIndex;
			SearchAndReplace.BinarySearchCompare.IDFNDBCLOMLJJBBHFOJKNAMBBNILAKALJFBN(systemName, DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC, out startIndex, out endIndex, true);
			SearchAndReplace.BinarySearchCompare.IDFNDBCLOMLJJBBHFOJKNAMBBNILAKALJFBN(systemName, ACJGPKIIMAOGMDJPMCEAAJEKMAHHMEOLOABN, out endeStartIndex, out endIndex, true);
			// If the start row matches nothing but the end row does, the search is anchored at the
			// first declaration.
			if (startIndex == -1 && endeStartIndex > -1)
			{
				startIndex = 0;
			}
			if (startIndex == -1)
			{
				if (informationen.Count <= 0)
				{
					return GmsManager.ResultTrueFalseError.ResultFalse;
				}
				// With no match for the start row, the fallback to entry 0 applies only when the
				// edit lies above the first declaration and the counter is nonzero.
				if (DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC >= systemName.ZeileSystemNameAbs + informationen[0].ZeileDeklarationsSymbolRel)
				{
					return GmsManager.ResultTrueFalseError.ResultFalse;
				}
				if (GLFLLDHFNIDNGKHMJIDCPHIHBHIJFENMKAKI == 0)
				{
					return GmsManager.ResultTrueFalseError.ResultFalse;
				}
				startIndex = 0;
			}
			// The edit touches more than one declaration, so a local re-analysis is not enough.
			if (startIndex != endIndex)
			{
				return GmsManager.ResultTrueFalseError.ResultFalse;
			}
			GmsManager.DeklarationsInformationenStruct information = informationen[startIndex];
			CCPGDCCMDCBNHEAJOJNHIPABOEKIOCCEAIJK = information.ZeileDeklarationsSymbolRel + systemName.ZeileSystemNameAbs;
			int startZeile = CCPGDCCMDCBNHEAJOJNHIPABOEKIOCCEAIJK + information.PositionElementeDefinitionsStart.Item1;
			// The start has to be strictly after the definitions start, either on a later row or
			// on the same row at a greater column. A row value of -1 means no start is known.
			bool startInnerhalb = (information.PositionElementeDefinitionsStart.Item1 > -1 && DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC > startZeile) || (DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC == startZeile && CHEDABAMPFIJKKFFGBIDOAIBFGCIPLECLNEC > information.PositionElementeDefinitionsStart.Item2);
			if (!startInnerhalb)
			{
				return GmsManager.ResultTrueFalseError.ResultFalse;
			}
			int endeZeile = CCPGDCCMDCBNHEAJOJNHIPABOEKIOCCEAIJK + information.PositionElementeDefinitionsEnde.Item1;
			// This mirrors the start check for the definitions end, again using strict comparison.
			bool endeInnerhalb = (information.PositionElementeDefinitionsEnde.Item1 > -1 && ACJGPKIIMAOGMDJPMCEAAJEKMAHHMEOLOABN < endeZeile) || (ACJGPKIIMAOGMDJPMCEAAJEKMAHHMEOLOABN == endeZeile && MLEBPJMHCLCFBMNFFKNOBHHPGKPAFCBMENFG < information.PositionElementeDefinitionsEnde.Item2);
			if (!endeInnerhalb)
			{
				return GmsManager.ResultTrueFalseError.ResultFalse;
			}
			SourceAnalysis.DeclarationAnalyzer analyse = new SourceAnalysis.DeclarationAnalyzer();
			if (systemName.symbolTyp == 0)
			{
				analyse.ELDFGFHCNLPPNFDKCJLJHPPAEOMLLPGHELOO(EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM, information, DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC, ACJGPKIIMAOGMDJPMCEAAJEKMAHHMEOLOABN);
			}
			return GmsManager.ResultTrueFalseError.ResultTrue;
		}

		/// <summary>
		/// Handles a line edit across all groups. It first tries the local path for a single group.
		/// Otherwise it walks the affected index range, removes groups whose name row lies inside
		/// the edit, and re-analyses the rest. Because removals shift the list, index and endIndex
		/// are adjusted to match.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void KEGACPLMIPILCLKOGCHLMEAOKBGPKLBJPFDH()
		{
			int startIndex;
			int endIndex;
			int endeStartIndex;
			SearchAndReplace.BinarySearchCompare.OBOIPPFPHNGJANOBGDIFOIMHHIPLLNIMGGGP(HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF, DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC, out startIndex, out endIndex, true);
			SearchAndReplace.BinarySearchCompare.OBOIPPFPHNGJANOBGDIFOIMHHIPLLNIMGGGP(HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF, ACJGPKIIMAOGMDJPMCEAAJEKMAHHMEOLOABN, out endeStartIndex, out endIndex, true);
			if (startIndex == -1 && endeStartIndex > -1)
			{
				startIndex = 0;
			}
			if (startIndex == -1)
			{
				return;
			}
			// The end lookup may point one past the last entry, so it is clamped to keep the loop
			// in range.
			if (endIndex >= HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.Count)
			{
				endIndex = HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.Count - 1;
			}
			if (startIndex == endIndex)
			{
				GmsManager.DeklarationsSystemNameUndDeklarationenStruct eintrag = HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[startIndex];
				// Any result other than ResultFalse, including an error, means the group was
				// handled locally, so the method stops here.
				if (AFPFNDJANJCBNEEKBEAFOIDIDLBHHPNNDOJO(ref eintrag, startIndex) != GmsManager.ResultTrueFalseError.ResultFalse)
				{
					return;
				}
			}
			int index = startIndex;
			while (index <= endIndex)
			{
				try
				{
					GmsManager.DeklarationsSystemNameUndDeklarationenStruct g = HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[index];
					MGBOHNIFHIKJPNMGLEOGKMILPEMEKKPNPBEB = false;
					int anzahlVorher = HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.Count;
					System.Tuple<int, int> position = new System.Tuple<int, int>(g.PositionSystemName.Item1, g.PositionSystemName.Item2);
					bool entfernt = false;
					// The group's name row lies inside the edited rows, so the group is stale and
					// gets removed.
					if (DHHBBKDPDLBAEJCGHKPPFLEKNHDPIHNFKOCC <= position.Item1 && ACJGPKIIMAOGMDJPMCEAAJEKMAHHMEOLOABN >= position.Item1)
					{
						IMPJBCPFPPJIJJMNDFNFBAKGHLJIJHBFGPHB(g);
						this.EDOCNFCPCDNMDMNDBDOCAPHCINCNMOJOIJLG(HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[index]);
						HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.RemoveAt(index);
						CDHAIPMCGPLACIHKMDBPKEPNMEBHMMHDPPAB = true;
						// After RemoveAt, index-1 is the preceding group. If that group's end
						// reaches the removed name, whether on a later row or on the same row at
						// or past the name column, it enclosed the removed group and is dropped
						// too.
						if (index > 0 && (HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[index - 1].ZeileSystemNameAbs + HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[index - 1].PositionDeklarationsEnde.Item1 > g.ZeileSystemNameAbs || (HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[index - 1].ZeileSystemNameAbs + HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[index - 1].PositionDeklarationsEnde.Item1 == g.ZeileSystemNameAbs && HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[index - 1].PositionDeklarationsEnde.Item2 >= g.PositionSystemName.Item2)))
						{
							IMPJBCPFPPJIJJMNDFNFBAKGHLJIJHBFGPHB(HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[index - 1]);
							HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.RemoveAt(index - 1);
							index--;
							endIndex--;
						}
						// This compensates for the removal so that the index++ at the end of the
						// loop lands on the entry that moved into this slot.
						index--;
						endIndex--;
						entfernt = true;
					}
					if (!entfernt)
					{
						try
						{
							int ergebnis = 0;
							BLJIJEJKIIDAKBGLABBLFFHFIAOAGKDPEHHN(GmsManager.ErneutUeberpruefEnum.SystemNameDeklarationsEnde, ref g, null, index, ref ergebnis);
						}
						catch (System.Exception ex)
						{
							AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 1314aa", GmsManager.Severity.Normal, false);
							return;
						}
						HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[index] = g;
						// The re-analysis itself may remove entries. The cursor and bound are
						// shifted by the number of entries lost so the walk stays aligned.
						if (anzahlVorher != HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.Count)
						{
							index -= anzahlVorher - HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.Count;
							endIndex -= anzahlVorher - HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.Count;
						}
					}
					// Stops the double decrement from moving the cursor below the start of the
					// range.
					if (index < startIndex - 1)
					{
						index = startIndex - 1;
					}
				}
				catch (System.Exception ex2)
				{
					AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex2, "Error 1314", GmsManager.Severity.Normal, false);
				}
				index++;
			}
		}

		/// <summary>
		/// Removes the groups that start on the row just above this name, unless that row ends with
		/// a semicolon. Both row bounds are shifted down by the number of removals, and that count
		/// is returned. Example: removing 2 entries turns rows 10..15 into 8..13.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private int LLJPMBMBNKCEBBLDGJLFOMPBJPLLCJADLAGH(GmsManager.DeklarationsSystemNameUndDeklarationenStruct systemName, ref int ersteZeile, ref int letzteZeile)
		{
			if (systemName.ZeileSystemNameAbs > 0 && systemName.ZeileSystemNameAbs < EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count && EHKABGOHDDAGDBAPCPOKLBNJODJKEDPLMHPM.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[systemName.ZeileSystemNameAbs - 1].TrimEnd().EndsWith(";"))
			{
				return 0;
			}
			int anzahlEntfernt = 0;
			int startIndex;
			int endIndex;
			SearchAndReplace.BinarySearchCompare.OBOIPPFPHNGJANOBGDIFOIMHHIPLLNIMGGGP(HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF, systemName.ZeileSystemNameAbs - 1, out startIndex, out endIndex, true);
			if (startIndex > -1)
			{
				// The loop runs backwards so that RemoveAt does not shift the indexes still to be
				// visited.
				for (int index = endIndex; index >= startIndex; index--)
				{
					// Keeps the smallest name row among the removed entries, so the later refresh
					// starts early enough.
					MDBPCHODOAGHMKKJKFPFCECLFLEDKPPDMLKL = GmsManager.MathBase.Min(MDBPCHODOAGHMKKJKFPFCECLFLEDKPPDMLKL, HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[index].PositionSystemName.Item1);
					this.EDOCNFCPCDNMDMNDBDOCAPHCINCNMOJOIJLG(HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF[index]);
					HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.RemoveAt(index);
					CDHAIPMCGPLACIHKMDBPKEPNMEBHMMHDPPAB = true;
					anzahlEntfernt++;
				}
			}
			ersteZeile = ersteZeile - anzahlEntfernt;
			letzteZeile = letzteZeile - anzahlEntfernt;
			return anzahlEntfernt;
		}

		/// <summary>
		/// Checks whether a declaration word ends at the given position. That is true when the line
		/// ends there or a space follows. The semicolon check reads a field, not the zeile
		/// argument. A negative position is always false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool KIMFFMFNGMJDIMHGPIAHFHOIMLEKDPBGNIGG(string zeile, int position, bool semikolonPruefen)
		{
			string text = FLHAIPKFDNGDDBHJAEBKNANFKKAAIAICFNDJ.Trim();
			if (semikolonPruefen && text.EndsWith(";"))
			{
				return true;
			}
			if (position < 0)
			{
				return false;
			}
			if (zeile.Length == position)
			{
				return true;
			}
			if (position >= zeile.Length)
			{
				return false;
			}
			return zeile[position] == ' ';
		}
	}
}
