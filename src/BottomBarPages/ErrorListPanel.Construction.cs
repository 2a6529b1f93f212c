namespace BottomBarPages {
	internal partial class ErrorListPanel {
		/// <summary>
		/// The error list of workspace, filling the page of its errors tab with its vertical
		/// scroll bar beside it; a double click jumps to the error's line.
		/// </summary>
		internal ErrorListPanel( WorkspaceCore.Workspace workspace )
		{
			LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL = workspace;
			GLBMAKEJCCCKEFJFENCMLEAPHMIBPJJBMIKH = GmsManager.GridTyp.ErrorGrid;
			DBKEAEKNGPPNIHINIBONCEGMJAIIKJFILGCI = new string[6] { "Nr", "File", "Line", "Column", "Error", "Description" };
			// Left edges and widths of the six columns on screen, and their source widths.
			OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM = new int[6];
			BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE = new int[6];
			CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC = new int[6];
			sortOrder = new int[0];
			ACLJDFIDJMOONICIKGAGOHECNNMHMBMKCMJN = new int[0];
			jumpTimer = new Eto.Forms.UITimer();
			jumpTimer.Elapsed += CSInvite_Tick;
			MouseDoubleClick += ProcessStarter_Temp8_OnDoubleClicked;
			panel = HostWindow.EILLHFIFNEEENJCBLHNCLDNLAIIAGAPJOFHE;
			DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP = panel;
			Eto.Forms.TableLayout layout = new Eto.Forms.TableLayout( 2, 1 );
			layout.SetColumnScale( 0, true );
			layout.SetRowScale( 0, true );
			layout.Add( this, 0, 0 );
			layout.Add( ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA, 1, 0 );
			panel.Content = layout;
		}
	}
}
