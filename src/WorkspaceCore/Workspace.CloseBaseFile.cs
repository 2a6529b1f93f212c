using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace WorkspaceCore
{
	internal partial class Workspace
	{
		/// <summary>
		/// Closes the base file baseFile: its entry and node go, its files lose the association
		/// (with closeFiles their tabs close too); the file currentPath is left as it is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void CAHFCCNPAALMIGGBFGCCMDIAKEKFNCFIAGJD(CompileResults.CompileFileInfo baseFile, bool closeFiles, string currentPath)
		{
			ENJHOHEFOIPIHKIHDCAAPGMHPLGKBJHAJNBE(baseFile, closeFiles, currentPath, true, true);
		}

		/// <summary>
		/// Detaches every file of baseFile but currentPath from it, closing its tab with closeFiles.
		/// removeEntries also drops the map entries that point at baseFile, removeNode its node in
		/// the project tree; a rename keeps both and only re-reads the files.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ENJHOHEFOIPIHKIHDCAAPGMHPLGKBJHAJNBE(CompileResults.CompileFileInfo baseFile, bool closeFiles, string currentPath, bool removeEntries, bool removeNode)
		{
			if (baseFile == null)
				return;
			string baseKey = baseFile.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD;
			List<string> files = new List<string>(baseFile.FKDGJLGJGACPABHJACIOKIDAHEJCIBHHHPIO);
			if (!files.Contains(baseKey))
				files.Add(baseKey);
			foreach (string file in files)
			{
				if (file == currentPath)
					continue;
				if (closeFiles)
					AEEOMFPIPBJPJPNLBKBKAPKNLBNFKLAMIDHG(file, baseFile, false);
				else if (JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.HLNMHMBCEDILDPBLCOBBJDOEKNNJKHEKCMPL(file)
					&& ReferenceEquals(JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[file].LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP, baseFile))
					JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[file].LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP = null;
				if (removeEntries && ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(file) && ReferenceEquals(ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[file], baseFile))
					ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.Remove(file);
			}
			MDLOGDBLKDKGPOPJIIKDFJLDLODKPMNCMAIM.Remove(baseFile);
			if (removeNode && HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF.Remove(baseKey))
				HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.CPGGHPANGNDJFFIMKNIIBBABGBLDKHHJKMDL();
			// The calling structure drops the base file's node with it.
			if (removeNode && HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA?.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF.Remove(baseKey) == true)
				HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.FEKILHAMMLGEEKMCNGDMDGJBIFDGJBBFHEAA.CPGGHPANGNDJFFIMKNIIBBABGBLDKHHJKMDL();
			HIPLIHCOOCEOMCJFMOEODMAINBOEMPOADPOK.Enabled = true;
		}

		/// <summary>
		/// OK of the command line: its text becomes the command line of the shown file's base file,
		/// which is compiled again so that its errors and include structure are updated.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void KDKNBJDINOMIKDEGGFBIGIMIAPGJPHBMOIBJ(object sender, System.EventArgs e)
		{
			TabStrips.TabStrip.StripTab tab = JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO();
			if (tab == null || !ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(tab.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
				return;
			CompileResults.CompileFileInfo baseFile = ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[tab.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD];
			baseFile.MGFFPNKJOKMPGBKKIONCKHBGFFHDEFOAOODB = PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED.BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.Text;
			baseFile.EIPIHOKEGHNOKBLGDMJIHILGKDFOLCIBJDBF = Eto.Drawing.Colors.Black;
			baseFile.compileWorker.JJGOKINIDFPCKFDBMNKMHEPAPEPJHDLOLOKI(new GmsManager.FolderFileUndCommandoZeileInStruct(baseFile.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, baseFile.MGFFPNKJOKMPGBKKIONCKHBGFFHDEFOAOODB, false));
		}

		/// <summary>After the main form's splitters moved, the comment panel keeps the height of the symbol bar.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void HDJOJPOFIIDIMLCOLEINPJDGAOKBNPLPEPBN()
		{
			PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED.DGNEOFFGAAOIPFDBJLCAFMFFHJIHFMKJIDEL.Height = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.SymbolLeistenLayout.Height;
		}

		/// <summary>State of one file shown by the layout pass: the pass and the shown file.</summary>
		private sealed class LayoutPassFileState
		{
			internal LayoutPassState pl;

			internal TextEditing.DocumentTab DateiInhalt;

			/// <summary>The shown file's editor does not redraw while its controls are placed.</summary>
			internal void pm()
			{
				DateiInhalt.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = false;
			}

			/// <summary>Once placed, the editor is enabled again, takes the focus and redraws.</summary>
			internal void pn()
			{
				DateiInhalt.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Enabled = true;
				DateiInhalt.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
				DateiInhalt.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = true;
			}
		}
	}
}
