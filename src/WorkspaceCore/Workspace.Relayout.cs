using Eto.Forms;

namespace WorkspaceCore
{
	internal partial class Workspace
	{
		/// <summary>
		/// Lays the workspace out again (the row numbers, the views and the bars follow the
		/// current settings); the main form calls it after resizing and moving its splitters.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void GLPDNHGJJOOKLJIFGEBNANPOCINJCMMFDIAI()
		{
			IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED();
		}

		/// <summary>State of the listing loader: the listing file that was asked for.</summary>
		private sealed class ListingFileRequest
		{
			internal Workspace ph;

			internal string ListFileName;

			internal void pi()
			{
				MessageBox.Show(ph.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, "The file " + ListFileName + " doesn't exist.", MessageBoxType.Information);
			}
		}
	}
}
