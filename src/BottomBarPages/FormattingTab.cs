using System;
using System.Runtime.CompilerServices;
using Eto.Drawing;
using Eto.Forms;

namespace BottomBarPages
{
	/// <summary>
	/// The formatting page of the bottom bar: its tab and the panels of the editor's formatting
	/// settings, side by side in the columns of the page layout.
	/// </summary>
	internal partial class FormattingTab : PageBuilding.InstallPageBuilder
	{
		/// <summary>The page's tab in the bottom bar.</summary>
		internal TabStrips.TabStrip.StripTab KNDFCEOHPIICCFMLPFLGGKFKKPMANPNMOKLL;

		private RadioButton brightRadioButton;

		/// <summary>
		/// Builds the page: the colour-scheme column ("Bright", "Dark", "Individual", the stored
		/// scheme checked) in the page layout, which becomes the content of the page panel.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH()
		{
			Font headlineFont = new Font(GmsManager.Base.StandardFontName, 10f, FontStyle.Bold, FontDecoration.None);
			int width = JOEBPAFIJONHECIGLFJMGKGGLMMBPOKKDFJF * 2;
			// Two columns: the scheme panel keeps its width, the spare width goes to column 1.
			KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG = new TableLayout(2, 1);
			KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.SetColumnScale(0, false);
			KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.SetColumnScale(1, true);
			KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.BackgroundColor = SystemColors.ControlDarkDark;
			KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.Spacing = new Size(5, 0);
			KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.Padding = new Padding(5, 0);
			Panel schemePanel = JMAPELPCJJKGJAAKNJBMOKMGAKFGJBDIOEBK(0);
			TableLayout schemeLayout = new TableLayout(1, 5);
			schemeLayout.Spacing = new Size(0, 2);
			schemeLayout.Padding = new Padding(2, 2);
			int row = 0;
			DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP(schemeLayout, 0, row++, width, "Color scheme", headlineFont);
			brightRadioButton = NBNALOJANAJBIMCGDFAIMALILAEDILDBAFOH(null, schemeLayout, 0, row++, width, "Bright", "Bright", ColorSchemeRadioButton_Click);
			RadioButton dark = NBNALOJANAJBIMCGDFAIMALILAEDILDBAFOH(brightRadioButton, schemeLayout, 0, row++, width, "Dark", "Dark", ColorSchemeRadioButton_Click);
			RadioButton individual = NBNALOJANAJBIMCGDFAIMALILAEDILDBAFOH(brightRadioButton, schemeLayout, 0, row++, width, "Individual", "Individual", ColorSchemeRadioButton_Click);
			// A stored name other than Bright and Dark counts as Individual.
			string scheme = GmsManager.BaseUni.SteuerungsDateiInformationen.GMSColorScheme;
			if (scheme == "Bright")
				brightRadioButton.Checked = true;
			else if (scheme == "Dark")
				dark.Checked = true;
			else
				individual.Checked = true;
			GmsManager.ThreadingExtensions.AddControlSync(schemePanel, schemeLayout);
			GmsManager.ThreadingExtensions.AddControlSync(EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA, KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG);
		}

		/// <summary>
		/// Fits the page panel to its tab after the split above the bottom bar has moved; nothing
		/// happens before the page is built.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void NGFCFODNIEBEJEBOPLHENMCLDMFAHFMNLIHE()
		{
			if (KNDFCEOHPIICCFMLPFLGGKFKKPMANPNMOKLL == null || KNDFCEOHPIICCFMLPFLGGKFKKPMANPNMOKLL.EILLHFIFNEEENJCBLHNCLDNLAIIAGAPJOFHE == null || EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA == null)
				return;
			EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA.Size = KNDFCEOHPIICCFMLPFLGGKFKKPMANPNMOKLL.EILLHFIFNEEENJCBLHNCLDNLAIIAGAPJOFHE.Size;
		}

		/// <summary>The clicked scheme's name becomes the stored scheme.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ColorSchemeRadioButton_Click(object sender, EventArgs e)
		{
			try
			{
				GmsManager.BaseUni.SteuerungsDateiInformationen.GMSColorScheme = ((RadioButton)sender).ID;
			}
			catch (Exception ex)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error GmF1082", GmsManager.Severity.Normal, false);
			}
		}
	}
}
