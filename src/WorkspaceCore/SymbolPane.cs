using System.Collections.Generic;
using Eto.Forms;

namespace WorkspaceCore
{
	/// <summary>
	/// The symbol pane of the workspace: the symbol list of the selected file with its slider
	/// and refresh timer, the list of its tabs and the layout that holds both.
	/// </summary>
	internal partial class SymbolPane
	{
		// Symbol list of the file shown (entries, slider, refresh timer, colours).
		internal GridControls.SymbolListGrid NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB;

		// Header control placed in row 0 of the layout.
		internal Control PMDJMJHONCOOLKDKMKDMONBIKDLCLLIGGECN;

		// Off while the tab index and slider are set from the stored values of a file.
		internal bool MMGOGIIGJAPAKDOBFBHCIFNFBEFKEKJOFJDO;

		// Reference data of the file shown; cleared by that file's compile data when it is disposed.
		internal CompileResults.ReferenceData AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM;

		// Name of the file shown; null when no file is selected.
		internal string CHGJLFCBJPMALICBBDMGGOBAJLCPHHAOFMIB;

		// Symbol selected in the list.
		internal string CurrentSymbol;

		// Symbols and reader of the GDX file whose symbols the list shows.
		internal LanguageData.GdxSymbolData Reader;

		/// <summary>
		/// Fills the symbol list with one entry per symbol of the reader, numbered as in the file;
		/// refresh also redraws the list at once.
		/// </summary>
		internal void Load(LanguageData.GdxSymbolData reader, bool refresh)
		{
			List<GmsManager.GdxSetParVarEntryStruct> entries = new List<GmsManager.GdxSetParVarEntryStruct>();
			// The type tab chosen (All, Sets, Parameters, Variables, Equations, Alias, in the order
			// of the symbol types) lets only the symbols of its type into the list.
			int type = System.Array.IndexOf(new[] { "All", "Sets", "Parameters", "Variables", "Equations", "Alias" }, DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN?.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO()?.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD);
			foreach (GmsManager.BratezaSymbolVereinfachtStruct symbol in reader.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Values)
			{
				if (type > 0 && (int)symbol.SymbolTyp != type)
					continue;
				entries.Add(new GmsManager.GdxSetParVarEntryStruct(symbol.SymbolNr, symbol.SymbolNameNoUpper, symbol.SymbolNameNoUpper, symbol.SymbolTyp, symbol.NrRecs, symbol.SymbolDescription ?? ""));
			}
			NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI = entries.ToArray();
			NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
			if (refresh)
			{
				NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.Invalidate();
			}
		}
	}
}
