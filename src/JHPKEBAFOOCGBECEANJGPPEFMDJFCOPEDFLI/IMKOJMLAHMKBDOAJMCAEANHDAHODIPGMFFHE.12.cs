namespace JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI
{
	internal partial class IMKOJMLAHMKBDOAJMCAEANHDAHODIPGMFFHE
	{
		/// <summary>
		/// Shows the symbol data of the selected file in the symbol pane. visible is not read;
		/// forceUpdate shows the data again even when the pane already holds it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void PKIOFAAMJLIPLEKCJGLEACEFAIEMPOEMIPIK(bool visible, bool forceUpdate)
		{
			KFPAHDLLEIMANGDAMIJNBCHPAPNLAGPLCHPN pane = HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP;
			HIPLIHCOOCEOMCJFMOEODMAINBOEMPOADPOK.Enabled = false;
			if (JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
			{
				pane.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI = new GmsManager.GdxSetParVarEntryStruct[0];
				pane.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum = 0;
				pane.CurrentSymbol = null;
				pane.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
				return;
			}
			string name = JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
			if (HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ == null || !HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(name) || HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[name] == null)
			{
				return;
			}
			// Listing files, and files without stored settings, have no symbol data: the pane is
			// cleared instead of showing stale entries.
			if (!ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(name) || name.ToUpper().EndsWith(".LST"))
			{
				pane.AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM = null;
				pane.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI = new GmsManager.GdxSetParVarEntryStruct[0];
				pane.CHGJLFCBJPMALICBBDMGGOBAJLCPHHAOFMIB = null;
				pane.CurrentSymbol = null;
				pane.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
				return;
			}
			// The reference comparison skips a redraw when the pane already shows this file's
			// data, unless forceUpdate is set.
			if (!forceUpdate && pane.AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM == ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[name].AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM)
			{
				return;
			}
			pane.AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM = ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[name].AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM;
			pane.CHGJLFCBJPMALICBBDMGGOBAJLCPHHAOFMIB = name;
			pane.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
		}
			/// <summary>State of the workspace layout pass: the GDX manager state before the pass.</summary>
		private sealed class bb
		{
			internal IMKOJMLAHMKBDOAJMCAEANHDAHODIPGMFFHE pj;

			internal bool BisherGdxManagerAktivTrue;

			/// <summary>
			/// Rebuilds the listing error lines when the GDX manager was active: from the selected
			/// file's stored lines, or empty when the selected file has none; the view is redrawn
			/// in any case. The editor side stays the active one.
			/// </summary>
			internal void pk()
			{
				if (BisherGdxManagerAktivTrue)
				{
					if (pj.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null
						&& pj.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(pj.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
					{
						pj.BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG.KKMBFPKFHEKGBIMIDBLJHNHBEAAFJJEIJCDC(ref pj.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[pj.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD].AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL);
					}
					else
					{
						System.Collections.Generic.List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse> emptyErrorLines = new System.Collections.Generic.List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse>();
						pj.BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG.KKMBFPKFHEKGBIMIDBLJHNHBEAAFJJEIJCDC(ref emptyErrorLines);
					}
				}
				pj.BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG.Invalidate();
			}
		}

		/// <summary>State of a new base file entry: the tab it belongs to and the entry.</summary>
		private sealed class OOGJFJLEPGPFCLNJLLNDCPCKEFDBCMAEPNBP
		{
			internal NJLDGAGECKLPAMFIKCLGEEAJJEILFAHEGBKG.FCHMPPDKHPOAMDONFAJOMNIOEKLANGMBLGOI.CMEJCHECOEDGAMMBNIBICPACMKGMKCDAEPFB tabPage;

			internal NBBKGBIGFJBOODMPFDPAFAGIJHIFBEOELBJC.HOMNONNLLDECNEGLEANPIBEPFHKJDCPEPMLG NeueMutterDatei;

			/// <summary>
			/// Queues a compile of the entry when some instant compile mode is active, and
			/// associates the tab with the entry in every mode.
			/// </summary>
			internal void UpdateUI()
			{
				if (GmsManager.BaseUni.SteuerungsDateiInformationen.instantCompileMode != GmsManager.InstantCompileMode.NoInstantCompile)
				{
					NeueMutterDatei.compileWorker.JJGOKINIDFPCKFDBMNKMHEPAPEPJHDLOLOKI(new GmsManager.FolderFileUndCommandoZeileInStruct(NeueMutterDatei.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, NeueMutterDatei.MGFFPNKJOKMPGBKKIONCKHBGFFHDEFOAOODB, false));
				}
				tabPage.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP = NeueMutterDatei;
			}
		}
	}
}
