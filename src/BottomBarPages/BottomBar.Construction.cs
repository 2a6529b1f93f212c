using Eto.Forms;

namespace BottomBarPages
{
	internal partial class BottomBar
	{
		/// <summary>
		/// The bar of mainForm around tabStrip: the strip's tabs on top, the selected tab's page
		/// filling the rest.
		/// </summary>
		internal BottomBar(AppShell.MainForm mainForm, TabStrips.TabStrip tabStrip)
		{
			DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = mainForm;
			IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP = tabStrip;
			GmsManager.ThreadingExtensions.AddControlSync(tabStrip.IHHPLPBMJKDAKEKHLBKOIEMKELAGAKBHCOIB, tabStrip.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK);
			TableLayout layout = new TableLayout(1, 2);
			layout.SetRowScale(1, true);
			layout.Add(tabStrip.IHHPLPBMJKDAKEKHLBKOIEMKELAGAKBHCOIB, 0, 0);
			layout.Add(tabStrip.EFCLKLDEFLPHIKGKPDFKBPHBJAKJJGPEFMEP, 0, 1);
			BEPLLOGFFEHJLABGHJOPMEFIBAGECLNLOIAM = layout;
		}
	}
}
