using Eto.Drawing;
using Eto.Forms;

namespace WorkspaceCore
{
	internal partial class Workspace
	{
		/// <summary>Background colour of the views, the partner of the text colour DOLILIDE….</summary>
		internal Color CHJBKMPIFLGBCCBMMPFAAHEFPNMLHIIMLIPH;

		/// <summary>The search bar of the GMS side, built by the main form into its symbol bar.</summary>
		internal SearchAndReplace.SearchBar GetSearchBar()
		{
			return DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB;
		}

		/// <summary>The search tool bar is shown only while it holds the search button.</summary>
		internal void UpdateSearchToolBar()
		{
			TableLayout toolBar = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.SearchToolBarLayout;
			toolBar.Visible = toolBar.Rows[0].Cells[0].Control != null;
		}

		/// <summary>
		/// True when the selected tab shows a GDX file: such a tab has no text view of its own, so
		/// its path is looked up before the text views are used.
		/// </summary>
		internal bool GetCheckCoordinate()
		{
			return JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD.ToUpper().EndsWith(".GDX");
		}
	}
}
