using System.Runtime.CompilerServices;

namespace OEPAOFBFEIGOLIIDFCDEDBEHCKDBMBFHADKM
{
	/// <summary>
	/// The bottom bar of the editor view: its tab strip (errors, search results, listings) in the
	/// lower part of the main form's top/bottom split.
	/// </summary>
	internal partial class OAFBPPIGMJOLGCFGDHOAMPHADBDOCNKJNLMD
	{
		internal HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;

		/// <summary>The bar's control, the content of the lower half of the split.</summary>
		internal Eto.Forms.Control BEPLLOGFFEHJLABGHJOPMEFIBAGECLNLOIAM;

		internal NJLDGAGECKLPAMFIKCLGEEAJJEILFAHEGBKG.FCHMPPDKHPOAMDONFAJOMNIOEKLANGMBLGOI IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP;

		/// <summary>
		/// Hides or shows the bar. Nothing happens without a project, while the GDX view is shown,
		/// or when the split already shows the requested state (showing again while the setting is
		/// off still goes on, so that the setting follows the menu's check mark).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void OMNOGGIMJLPILHDHLNNEOCKABMJNBKBFEFJG(bool hidden)
		{
			if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH == null || DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL == null)
				return;
			if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ.LLNNLBGCNMGIGKPPFOIEFOMHEDCEFPILJEPJ() == hidden && (hidden || GmsManager.BaseUni.SteuerungsDateiInformationen.ShowBottomBarGMSTrue))
				return;
			if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
				return;
			// Showing the bar while the setting is off switches the "Bottom bar" check on; its new
			// state becomes the setting.
			if (!hidden && !GmsManager.BaseUni.SteuerungsDateiInformationen.ShowBottomBarGMSTrue)
				GmsManager.BaseUni.SteuerungsDateiInformationen.ShowBottomBarGMSTrue = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.GCGJCGKPAONMPPOFMLNJGIPJEEPHEPNIMJHJ(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.IBJFGMANPMNCNCAONJCDPIKDPNMLGCLDKJEK);
			JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.IMKOJMLAHMKBDOAJMCAEANHDAHODIPGMFFHE workspace = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
			NJLDGAGECKLPAMFIKCLGEEAJJEILFAHEGBKG.FCHMPPDKHPOAMDONFAJOMNIOEKLANGMBLGOI.CMEJCHECOEDGAMMBNIBICPACMKGMKCDAEPFB tab = workspace.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO();
			IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA.GBFMCHGANMPHMGMPECHGCICOFJOBBJDIICOA view = tab != null && workspace.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(tab.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD) ? workspace.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[tab.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD] : null;
			// The shown file's layout is refreshed before the split changes.
			if (view != null)
				workspace.HIPLIHCOOCEOMCJFMOEODMAINBOEMPOADPOK.Enabled = true;
			DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ.JPGIEHBALMFPBJNBJMOJEKGPONABJLLGOFPD(hidden);
			if (view == null || workspace.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count <= 0)
				return;
			// The editor has a new height: it is redrawn.
			view.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = true;
		}

		/// <summary>
		/// The widths of the six error-list columns for a list maxWidth wide, scaled from the saved
		/// proportions. Example: width 600 with proportions 1,2,1,1,3,4 (sum 12) gives 50, so the
		/// widths are 50,100,50,50,150,200. Each width is truncated, so the total can fall a few
		/// pixels short of maxWidth.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ECKLNLIPKFFHKNBPLBDHOABBGBAKBENLIDAF(int maxWidth, out int[] widths)
		{
			GmsManager.FehlerContainerPositionsStruct pos = GmsManager.BaseUni.SteuerungsDateiInformationen.FehlerContainerPos;
			int sum = pos.FehlerNrPos + pos.FilePos + pos.LinePos + pos.RowPos + pos.BratezaErrorPos + pos.BratezaErrorDescriptionPos;
			float scale = (float)maxWidth / (float)sum;
			widths = new int[6];
			widths[0] = (int)(scale * (float)pos.FehlerNrPos);
			widths[1] = (int)(scale * (float)pos.FilePos);
			widths[2] = (int)(scale * (float)pos.LinePos);
			widths[3] = (int)(scale * (float)pos.RowPos);
			widths[4] = (int)(scale * (float)pos.BratezaErrorPos);
			widths[5] = (int)(scale * (float)pos.BratezaErrorDescriptionPos);
		}
	}
}
