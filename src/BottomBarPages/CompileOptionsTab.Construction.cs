namespace BottomBarPages
{
	internal partial class CompileOptionsTab
	{
		/// <summary>
		/// The compile options page of mainForm on tab, working on the form's project files; the
		/// without-$call caption names the system version that first supports it when the chosen
		/// system is older (see BratezaVersionCheck.CheckMultipassPossible).
		/// </summary>
		internal CompileOptionsTab(AppShell.MainForm mainForm, TabStrips.TabStrip.StripTab tab)
		{
			DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = mainForm;
			OCPFMKNOCEHPFGBNHLHDFIMJCIBCACBODGIM = tab;
			tabController = mainForm.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO;
			ohneCallCaptionSupported = "Activate fast compilation after typing, without executing $call statements";
			ohneCallCaption = ohneCallCaptionSupported + " (BRATEZA 24.6 or newer)";
			EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA = new Eto.Forms.Panel();
			ShowContent();
		}
	}
}
