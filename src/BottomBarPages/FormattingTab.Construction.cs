namespace BottomBarPages
{
	internal partial class FormattingTab
	{
		/// <summary>
		/// The formatting page of mainForm on tab: its page panel fills the tab's page and is
		/// filled when the page is built.
		/// </summary>
		internal FormattingTab(AppShell.MainForm mainForm, TabStrips.TabStrip.StripTab tab)
		{
			DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = mainForm;
			KNDFCEOHPIICCFMLPFLGGKFKKPMANPNMOKLL = tab;
			EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA = new Eto.Forms.Panel();
			GmsManager.ThreadingExtensions.AddControlSync(tab.EILLHFIFNEEENJCBLHNCLDNLAIIAGAPJOFHE, EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA);
		}
	}
}
