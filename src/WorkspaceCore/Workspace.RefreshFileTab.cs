/*
 * Applies per-file updates to the workspace's tabs. One method takes a compiled file's error list,
 * redraws its tab and may update the current item. Two methods redraw a tab white with no error.
 * The last method may ask the user about a path, then detaches the other tabs tied to it and
 * redraws it. They share the dictionaries ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC and
 * HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ, and the list MDLOGDBLKDKGPOPJIIKDFJLDLODKPMNCMAIM.
 */
using GmsManager;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Serialization;

#pragma warning disable 0162

namespace WorkspaceCore
{
	internal partial class Workspace
	{
		/// <summary>
		/// Whether or not the file has errors, each call drops the first entry of
		/// MDLOGDBLKDKGPOPJIIKDFJLDLODKPMNCMAIM, so each call uses up one entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void IGAKDBJKCJBKOKCCNEAAEACBNOPBNIHHNBMM(CompileResults.CompileFileInfo file)
		{
			// This stays null unless the file carries an error list.
			List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse> lstFileFehlerStartEndeZeileNummerKlasse = default(List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse>);

			if (file.AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL != null)
			{
				// The label is the file's KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN with ".fil"
				// appended, so a value of main gives main.fil.
				HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.IJNALFJBJMOGFAPCFMLJAPILALNMJHDOLNJO(KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.CHIIPFBDIOPMBKNKEKJDJPNMPGNKHBDJJHAJ, file.PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM(), file.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, file.KBINPEOGMLPIDPPPHCCGBKOECPMKJFPCKDIN + ".fil");
				HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true;
				lstFileFehlerStartEndeZeileNummerKlasse = file.AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL;

				// The null check guards the member read. The error list is changed only when the
				// current item's file is this very object, compared by reference.
				if (JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null && JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP == file)
				{
					// The callee can replace the list through ref, so the result is written back
					// to keep the file in step.
					BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG.KKMBFPKFHEKGBIMIDBLJHNHBEAAFJJEIJCDC(ref lstFileFehlerStartEndeZeileNummerKlasse);
					file.AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL = lstFileFehlerStartEndeZeileNummerKlasse;

					// ContainsKey guards the indexer, which would throw KeyNotFoundException for a
					// missing key.
					if (HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
					{
						HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD].OGKHMJDMBGLPNOGEEJILOLPPBHEJDIIHOFEH.Enabled = true;
						file.NIFNDAHEFCBDBMLPAELGDAJIKLGGKIAHAGGL(JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD, HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD].HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC);
					}

					if (JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP == file)
					{
						PKIOFAAMJLIPLEKCJGLEACEFAIEMPOEMIPIK(true, false);
					}
				}
			}

			// The Count check keeps RemoveAt(0) from throwing on an empty list.
			if (MDLOGDBLKDKGPOPJIIKDFJLDLODKPMNCMAIM.Count > 0)
			{
				MDLOGDBLKDKGPOPJIIKDFJLDLODKPMNCMAIM.RemoveAt(0);
			}
		}

		///<summary>Declares the tab's file a new base file: it is opened again with no owner, as a file of its own.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void IHFJJAJCPOAKGOBGKOKJMOBBPNACJKLANEMA(TabStrips.TabStrip.StripTab tab, CompileResults.CompileFileInfo file)
		{
			// A null file passes null here instead of reading a member through a null reference.
			KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ(tab.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD, null, Eto.Drawing.Colors.White, file == null ? null : file.DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO, true, true, true, true, GmsManager.ErrorType.none, true);
		}

        ///<summary>Refreh Tab for file</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RefreshFileTab(string path, CompileResults.CompileFileInfo file)
        {
            // Unlike the method above, file must not be null here, since its member is read
            // directly.
            KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ(path, null, Eto.Drawing.Colors.White, file.DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO, true, true, true, true, GmsManager.ErrorType.none, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		internal void FAAEIECIAMDBJAKPPGPOMJEDHPBMJNLELJFL(string path)
		{
			string FolderFile = path;
			// Paths that are not keys in the dictionary are ignored.
			if (!ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(FolderFile))
				return;

			Boolean confirmed = false;
			Boolean reopened = false;

			// Only a path that equals its own entry's KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD needs
			// confirmation.
			if (FolderFile == ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[FolderFile].KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD)
			{
				// The result starts as Cancel, which counts as a refusal.
				Eto.Forms.DialogResult result = Eto.Forms.DialogResult.Cancel;
				// SyncWithUI is used to show the dialog on the UI thread.
				DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.SyncWithUI(() =>
				{
					result = Eto.Forms.MessageBox.Show(FolderFile, Eto.Forms.MessageBoxButtons.YesNo, Eto.Forms.MessageBoxType.Question);
				});
				if (result != Eto.Forms.DialogResult.Yes)
					return;

				confirmed = true;
			}

			// The reopen runs whether or not confirmation was needed. Its result decides the
			// redraw at the end.
			reopened = JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.HLNMHMBCEDILDPBLCOBBJDOEKNNJKHEKCMPL(FolderFile);

			if (confirmed)
			{
				// This removes dictionary entries while walking the tab collection, not the
				// dictionary itself.
				foreach (TabStrips.TabStrip.StripTab tab in JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE)
				{
					if (tab.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP == null)
					{
						continue;
					}
					if (tab.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD != FolderFile)
					{
						continue;
					}
					// The path's own tab is skipped, so its key survives for the lookup below.
					if (tab.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD == FolderFile)
					{
						continue;
					}
					ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.Remove(tab.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD);
					tab.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP = null;
				}

				CAHFCCNPAALMIGGBFGCCMDIAKEKFNCFIAGJD(ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[FolderFile], true, null);
			}

			HIPLIHCOOCEOMCJFMOEODMAINBOEMPOADPOK.Enabled = true;

			if (reopened)
			{
				KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OCPIJOLHNCOEPNLJHCPHEBBBGDOODHFHFHGK(FolderFile, true, true, GmsManager.ErrorType.none);
			}
		}
	}
}
