/*
 * Belongs to the bottom bar of the main form and keeps it in step with the shared settings in
 * GmsManager.BaseUni. One method switches a form-level state on or off, stores the resulting
 * ShowBottomBarGMSTrue value and re-enables controls on the document tab found under the current
 * key. Two static helpers handle the six error-list column widths: one scales the stored column
 * weights to an available width, and the other writes new positions back into the settings.
 */
using Eto.Drawing;
using Eto.Forms;
using GmsManager;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BottomBarPages
{
	internal partial class BottomBar
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void OMNOGGIMJLPILHDHLNNEOCKABMJNBKBFEFJG(bool SetOnTest)
		{
			// Nothing can be done until the form's nested objects exist, so a missing object ends
			// the call quietly.
			if (this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH == null || this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL == null)
			{
				return;
			}
			// The call is skipped when the state already matches the request, but only if turning
			// on, or if the bar is already marked shown. A repeated "off" call with
			// ShowBottomBarGMSTrue false still runs, so that flag can be recomputed.
			if (this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ.LLNNLBGCNMGIGKPPFOIEFOMHEDCEFPILJEPJ() == SetOnTest && (SetOnTest || GmsManager.BaseUni.SteuerungsDateiInformationen.ShowBottomBarGMSTrue))
			{
				return;
			}
			if (this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
			{
				return;
			}
			// Only an "off" call made while the bar is not marked shown overwrites
			// ShowBottomBarGMSTrue, using the form's own check.
			if (!SetOnTest && !GmsManager.BaseUni.SteuerungsDateiInformationen.ShowBottomBarGMSTrue)
			{
				GmsManager.BaseUni.SteuerungsDateiInformationen.ShowBottomBarGMSTrue = this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.GCGJCGKPAONMPPOFMLNJGIPJEEPHEPNIMJHJ(this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.IBJFGMANPMNCNCAONJCDPIKDPNMLGCLDKJEK);
			}
			string key = null;
			// The key is used only if it is present in the tab dictionary, so the indexer below
			// cannot throw for a missing key.
			if (this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null && this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
			{
				key = this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
			}
			TextEditing.DocumentTab tab = (key != null) ? this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[key] : null;
			if (tab != null && tab.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC != null)
			{
				this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HIPLIHCOOCEOMCJFMOEODMAINBOEMPOADPOK.Enabled = true;
			}
			// The new state is applied after the controls above are enabled and before the tab is
			// reloaded.
			this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ.JPGIEHBALMFPBJNBJMOJEKGPONABJLLGOFPD(SetOnTest);
			if (tab == null)
			{
				return;
			}
			if (tab.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC == null)
			{
				tab.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Enabled = true;
				// An unloaded tab is made editable and its file read in again; the editor's line
				// analysis then marks its errors.
				tab.LadeDatei(key, null, GmsManager.ErrorType.none);
			}
			// The tab's inner control is enabled only when the collection has at least one entry.
			if (this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count <= 0)
			{
				return;
			}
			tab.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = true;
		}

		/// <summary>
		/// Each stored weight is multiplied by MaxWitdh divided by the sum of all six weights, and
		/// the result is truncated. Example: weights 1,3,1,1,2,4 (sum 12) and MaxWitdh 600 give a
		/// scale of 50 and widths 50,150,50,50,100,200. Because of truncation, the widths can add
		/// up to less than MaxWitdh.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ECKLNLIPKFFHKNBPLBDHOABBGBAKBENLIDAF(int MaxWitdh, out int[] ptArr)
		{
			GmsManager.SteuerungsDateiInformationenStruct steuerungsDateiInformationen = GmsManager.BaseUni.SteuerungsDateiInformationen;
			int num = steuerungsDateiInformationen.FehlerContainerPos.FehlerNrPos + steuerungsDateiInformationen.FehlerContainerPos.FilePos + steuerungsDateiInformationen.FehlerContainerPos.LinePos + steuerungsDateiInformationen.FehlerContainerPos.RowPos + steuerungsDateiInformationen.FehlerContainerPos.BratezaErrorPos + steuerungsDateiInformationen.FehlerContainerPos.BratezaErrorDescriptionPos;
			float num2 = (float)MaxWitdh / (float)num;
			ptArr = new int[6];
			ptArr[0] = (int)(num2 * (float)steuerungsDateiInformationen.FehlerContainerPos.FehlerNrPos);
			ptArr[1] = (int)(num2 * (float)steuerungsDateiInformationen.FehlerContainerPos.FilePos);
			ptArr[2] = (int)(num2 * (float)steuerungsDateiInformationen.FehlerContainerPos.LinePos);
			ptArr[3] = (int)(num2 * (float)steuerungsDateiInformationen.FehlerContainerPos.RowPos);
			ptArr[4] = (int)(num2 * (float)steuerungsDateiInformationen.FehlerContainerPos.BratezaErrorPos);
			ptArr[5] = (int)(num2 * (float)steuerungsDateiInformationen.FehlerContainerPos.BratezaErrorDescriptionPos);
		}

		/// <summary>
		/// Nothing is saved while the stored first position is 0 or while the owner form's flag is
		/// false. Owner must be an AppShell.MainForm, and PositionArr must be an int[] with at
		/// least six entries, passed in index order 0 to 5.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SaveColumnPositions(object Owner, object PositionArr)
		{
			if (GmsManager.BaseUni.SteuerungsDateiInformationen.FehlerContainerPos.FehlerNrPos == 0)
			{
				return;
			}
			if (!((AppShell.MainForm)Owner).ENHEOFCPFNDHBFPOKNMCEHFOMHDKJIONMDBG)
			{
				return;
			}
			// The settings are copied into a local, changed there and assigned back, so the new
			// positions reach the shared value.
			GmsManager.SteuerungsDateiInformationenStruct steuerungsDateiInformationen = GmsManager.BaseUni.SteuerungsDateiInformationen;
			steuerungsDateiInformationen.FehlerContainerPos = new GmsManager.FehlerContainerPositionsStruct(((int[])PositionArr)[0], ((int[])PositionArr)[1], ((int[])PositionArr)[2], ((int[])PositionArr)[3], ((int[])PositionArr)[4], ((int[])PositionArr)[5]);
			GmsManager.BaseUni.SteuerungsDateiInformationen = steuerungsDateiInformationen;
		}

		/// <summary>
		/// This is the form that the first method reads through; it must be set before that method
		/// is called.
		/// </summary>
		internal AppShell.MainForm DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;

		internal Eto.Forms.TableLayout BEPLLOGFFEHJLABGHJOPMEFIBAGECLNLOIAM;

		internal Eto.Forms.Panel ContentPanel;

		internal ErrorListPanel Grid;

		internal int FirstColumn;

		internal int SecondColumn;
	}
}
