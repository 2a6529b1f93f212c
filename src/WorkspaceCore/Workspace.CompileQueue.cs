namespace WorkspaceCore
{
	internal partial class Workspace
	{
			/// <summary>State of the workspace layout pass: the GDX manager state before the pass.</summary>
		private sealed class LayoutPassState
		{
			internal Workspace pj;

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
		private sealed class NewBaseFileState
		{
			internal TabStrips.TabStrip.StripTab tabPage;

			internal CompileResults.CompileFileInfo NeueMutterDatei;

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
