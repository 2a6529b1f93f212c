namespace WorkspaceCore
{
	internal partial class Workspace
	{
		/// <summary>
		/// The file maps and the compile queue start empty, keyed by path with the comparer of the
		/// file system; the refresh timer runs RefreshTimer_Tick once each time the tab activation handler NKDNJIHBCJFHFJKMKFMKBDHAHHKPJDPDNGJJ arms it.
		/// </summary>
		internal Workspace()
		{
			ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC = new System.Collections.Generic.Dictionary<string, CompileResults.CompileFileInfo>(GmsManager.Base.stringComparer);
			HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ = new System.Collections.Generic.Dictionary<string, TextEditing.DocumentTab>(GmsManager.Base.stringComparer);
			MDLOGDBLKDKGPOPJIIKDFJLDLODKPMNCMAIM = new System.Collections.Generic.List<CompileResults.CompileFileInfo>();
			HIPLIHCOOCEOMCJFMOEODMAINBOEMPOADPOK = new Eto.Forms.UITimer();
			HIPLIHCOOCEOMCJFMOEODMAINBOEMPOADPOK.Elapsed += RefreshTimer_Tick;
		}

		/// <summary>
		/// The main-file entry that owns path in the workspace workspace (its own entry, or the main
		/// file that includes it or whose listing it is), or null.
		/// </summary>
		internal static CompileResults.CompileFileInfo MNOIBGKCFOJMNAKGMKJFGIDJOHNLFKDPKJMB(object workspace, string path)
		{
			return ((Workspace)workspace).FindMutterDatei(path);
		}
		/// <summary>
		/// True when the editor is shown with the bottom bar switched off: a bottom tab coming or
		/// going then leaves the bar hidden (the rule of HandlePageChange).
		/// </summary>
		internal bool ShouldRefreshEditor()
		{
			return !KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO && !GmsManager.BaseUni.SteuerungsDateiInformationen.ShowBottomBarGMSTrue;
		}
	}
}
