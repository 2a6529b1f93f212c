namespace BottomBarPages
{
	partial class SearchResultsNLinesPanel
	{
		/// <summary>
		/// The list of the lines found by a search in the files of workspace, filling the page of
		/// its search results tab with its vertical scroll bar beside it; a double click opens the
		/// line, the timer then marks the word found.
		/// </summary>
		internal SearchResultsNLinesPanel(WorkspaceCore.Workspace workspace)
		{
			mainForm = workspace;
			tabSearchResults = workspace.BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE;
			GLBMAKEJCCCKEFJFENCMLEAPHMIBPJJBMIKH = GmsManager.GridTyp.ErrorGrid;
			DBKEAEKNGPPNIHINIBONCEGMJAIIKJFILGCI = new string[COLUMNCOUNT] { "Nr", "File", "Line", "Position", "Information", "Text" };
			// Left edges and widths of the six columns on screen, and their source widths.
			OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM = new int[COLUMNCOUNT];
			BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE = new int[COLUMNCOUNT];
			CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC = new int[COLUMNCOUNT];
			sortOrder = new int[0];
			ACLJDFIDJMOONICIKGAGOHECNNMHMBMKCMJN = new int[0];
			searchTimer = new Eto.Forms.UITimer();
			searchTimer.Elapsed += SearchTimer_Elapsed;
			MouseDoubleClick += SearchResults_MouseDoubleClick;
			contentPanel = tabSearchResults.EILLHFIFNEEENJCBLHNCLDNLAIIAGAPJOFHE;
			DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP = contentPanel;
			Eto.Forms.TableLayout layout = new Eto.Forms.TableLayout(2, 1);
			layout.SetColumnScale(0, true);
			layout.SetRowScale(0, true);
			layout.Add(this, 0, 0);
			layout.Add(ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA, 1, 0);
			contentPanel.Content = layout;
		}
	}
}
