using Eto.Forms;

namespace GmsPrepare
{
	internal partial class StatusPanel : Panel
	{
		/// <summary>
		/// The status strip: the message on the left, taking the spare width, then the line and
		/// the column of the caret.
		/// </summary>
		internal StatusPanel()
		{
			GNGCFKEMDJGFMGCJMFFGPMJJBIDNILIHKFKC = new AppShell.TextLabel();
			JHLJDCCBABMJEAFKMCGGPLKKNNEANKJLFDGP = new AppShell.TextLabel();
			EBHLBIDJLGFONJHLKCBCMBBLEDNLKKHLDCPJ = new AppShell.TextLabel();
			TableLayout layout = new TableLayout(3, 1) { Spacing = new Eto.Drawing.Size(10, 0) };
			layout.Add(GNGCFKEMDJGFMGCJMFFGPMJJBIDNILIHKFKC, 0, 0);
			layout.Add(JHLJDCCBABMJEAFKMCGGPLKKNNEANKJLFDGP, 1, 0);
			layout.Add(EBHLBIDJLGFONJHLKCBCMBBLEDNLKKHLDCPJ, 2, 0);
			layout.SetColumnScale(0, true);
			Content = layout;
			OMKGOILIFCOIPONIMJNAAKEKHAHHIEFOOOFO();
		}
	}
}
