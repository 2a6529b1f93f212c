namespace WorkspaceCore
{
	internal partial class SymbolPane
	{
		// Write protection and case sensitivity of the base file shown; null when no file is shown.
		internal bool? SchreibGeschuetzt;
		internal bool CaseSensitive;

		/// <summary>Empties the symbol list and its slider and redraws it.</summary>
		internal void Clear()
		{
			NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.MGKEMPDOACLLMALLAHLIPOBPNMDGCHGIBCMI = new GmsManager.GdxSetParVarEntryStruct[0];
			NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum = 0;
			NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.Invalidate();
		}

		/// <summary>Starts the symbol list's redraw timer; refresh also redraws it at once.</summary>
		internal void UpdateView(bool refresh)
		{
			NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
			if (refresh)
				NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.Invalidate();
		}
	}
}
