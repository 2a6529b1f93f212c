using System;
using System.Collections.Generic;
using System.Text;
using Eto.Drawing;
using Eto.Forms;

namespace JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI
{
	internal partial class IMKOJMLAHMKBDOAJMCAEANHDAHODIPGMFFHE
	{
		#region Felder
		internal HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE SettingsStore;

		internal NJLDGAGECKLPAMFIKCLGEEAJJEILFAHEGBKG.FCHMPPDKHPOAMDONFAJOMNIOEKLANGMBLGOI SelectionArea;

		internal NJLDGAGECKLPAMFIKCLGEEAJJEILFAHEGBKG.FCHMPPDKHPOAMDONFAJOMNIOEKLANGMBLGOI SecondArea;

		internal LHLNKKKEDCNAEHEHDIDPPHNLJLCKHFGGFJOD.BMJCHFNKIJHMJJBIKKOMDEMCANEHJPINFBLD StepOverview;

		internal KFPAHDLLEIMANGDAMIJNBCHPAPNLAGPLCHPN MainLayout;

		internal FIADCMKILIPPCOLINHJJJOEGCCDKLBEBJJAC.AONKMOKDEDOMJIFAKCJBIJCBLFDDLOECPIBG StatusDisplay;

		internal TableLayout MainTable;

		internal UITimer RefreshTimer;

		internal HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.OOAAFBLMFECDAKCOOJKHMKDPMINMCDGPHCNJ StateChecker;

		internal TableLayout TableLayout1;

		internal TableLayout TableLayout2;

		internal TableLayout TableLayout3;

		internal TableLayout TableLayout4;

		internal TableLayout TableLayout5;

		internal TableLayout TableLayout6;

		internal Panel Panel1;

		internal Panel Panel2;

		internal Panel Panel3;

		internal OEPAOFBFEIGOLIIDFCDEDBEHCKDBMBFHADKM.OAFBPPIGMJOLGCFGDHOAMPHADBDOCNKJNLMD ViewToggle;

		internal OEPAOFBFEIGOLIIDFCDEDBEHCKDBMBFHADKM.ICBPJDKJFGGNEACIKJBMBMHOCLAJPCKDIEDD ErrorLineView;

		internal OEPAOFBFEIGOLIIDFCDEDBEHCKDBMBFHADKM.JFIMPMNKHDLEELMHHINKPELGNFCLJCAEJPFK DetailView;

		internal NJLDGAGECKLPAMFIKCLGEEAJJEILFAHEGBKG.FCHMPPDKHPOAMDONFAJOMNIOEKLANGMBLGOI ProtocolArea;

		internal NJLDGAGECKLPAMFIKCLGEEAJJEILFAHEGBKG.FCHMPPDKHPOAMDONFAJOMNIOEKLANGMBLGOI.CMEJCHECOEDGAMMBNIBICPACMKGMKCDAEPFB Section1;

		internal NJLDGAGECKLPAMFIKCLGEEAJJEILFAHEGBKG.FCHMPPDKHPOAMDONFAJOMNIOEKLANGMBLGOI.CMEJCHECOEDGAMMBNIBICPACMKGMKCDAEPFB Section2;

		internal NJLDGAGECKLPAMFIKCLGEEAJJEILFAHEGBKG.FCHMPPDKHPOAMDONFAJOMNIOEKLANGMBLGOI.CMEJCHECOEDGAMMBNIBICPACMKGMKCDAEPFB Section3;

		internal NJLDGAGECKLPAMFIKCLGEEAJJEILFAHEGBKG.FCHMPPDKHPOAMDONFAJOMNIOEKLANGMBLGOI.CMEJCHECOEDGAMMBNIBICPACMKGMKCDAEPFB Section4;

		internal OEPAOFBFEIGOLIIDFCDEDBEHCKDBMBFHADKM.IBIMAMDBIJGKMEGJLPFMJIBBILCAFHNJKFEH ViewMode;

		internal OEPAOFBFEIGOLIIDFCDEDBEHCKDBMBFHADKM.HAPHJCJGDGHJGBBAJGELDGPLKFKEPALOINPD ViewOptions;

		internal StringBuilder TextBuffer;

		internal List<NBBKGBIGFJBOODMPFDPAFAGIJHIFBEOELBJC.HOMNONNLLDECNEGLEANPIBEPFHKJDCPEPMLG> FileList;

		internal Dictionary<string, NBBKGBIGFJBOODMPFDPAFAGIJHIFBEOELBJC.HOMNONNLLDECNEGLEANPIBEPFHKJDCPEPMLG> LoadedFiles;

		internal Dictionary<string, IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA.GBFMCHGANMPHMGMPECHGCICOFJOBBJDIICOA> FileViews;

		internal HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.NAMCJHBAPKAOGFJIMPFLBMLMOINKPHFFBHIJ Options;

		internal Color FirstColor;

		internal Color SecondColor;

		internal int FirstValue;

		internal int SecondValue;

		internal bool IsBusy;

		internal GmsManager.ZeichenInZwischenAblageTyp ClipboardCharType;
		#endregion

		#region Variablen
		private string[] PendingEntries;
		#endregion

		#region Funktionen
		/// <summary>
		/// NoInlining keeps each handler as its own stack frame, so the exception logged in its
		/// catch block names the handler.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RefreshTimer_Tick(object sender, EventArgs e)
		{
			try
			{
				// Switched off before any other step, which makes each tick one-shot:
				// ShowSelectedFile switches the timer back on, so it fires once per selection. If
				// a later step throws, the timer stays off.
				RefreshTimer.Enabled = false;
				MainLayout.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.Height = MainLayout.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Height;
				// Called with (false, false) here, but with (true, true) from Reload_Click.
				PKIOFAAMJLIPLEKCJGLEACEFAIEMPOEMIPIK(false, false);
				return;
			}
			catch (Exception exception)
			{
				HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error GME1081", GmsManager.Severity.Normal, false);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Reload_Click(object sender, EventArgs e)
		{
			try
			{
				// The pending list is emptied even when nothing is selected and no reload follows.
				PendingEntries = new string[0];
				// A reload only runs when the selection area exists and returns a selection.
				if (SelectionArea != null && SelectionArea.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null)
				{
					PKIOFAAMJLIPLEKCJGLEACEFAIEMPOEMIPIK(true, true);
				}
				return;
			}
			catch (Exception exception)
			{
				HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error 15400", GmsManager.Severity.Normal, true);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RefreshViews(object sender, EventArgs e)
		{
			try
			{
				// The three views are refreshed in this order, each with the same sender and event
				// arguments.
				ProtocolArea.JKIAMFPIEGGKOCHFIBMBJOFJCPDFDOBCACBK(sender, e);
				DetailView.MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(sender, e);
				ErrorLineView.MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(sender, e);
				return;
			}
			catch (Exception exception)
			{
				// Uses the same error code as ShowSelectedFile, so log entries with this code can
				// come from either handler.
				HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error GME1082", GmsManager.Severity.Normal, false);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ShowSelectedFile(object sender, EventArgs e)
		{
			try
			{
				if (SelectionArea.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null)
				{
					try
					{
						// Every file view is switched off and its counter set to 0 first, so that
						// further down only the selected file's view is switched back on.
						foreach (IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA.GBFMCHGANMPHMGMPECHGCICOFJOBBJDIICOA _clsInfSV in FileViews.Values)
						{
							_clsInfSV.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = false;
							_clsInfSV.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.ELKKCGPLHMBCNEIELEOGMAPDGIICAEKEJPHO.Enabled = false;
							_clsInfSV.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = false;
							_clsInfSV.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.KHNBLKEDBMAABOLKLNECKOEOMCCKHHFAKOEC = 0;
							_clsInfSV.OGKHMJDMBGLPNOGEEJILOLPPBHEJDIIHOFEH.Enabled = false;
						}
					}
					catch (Exception)
					{
					}
					// This path is the key into both LoadedFiles and FileViews. A file can appear
					// in either one without the other.
					string CallTestDLLLOGPath = SelectionArea.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
					HIHCAIAGADHAKFEAKCJDHKOHCPBCNCGMCIGM();
					if (LoadedFiles.ContainsKey(CallTestDLLLOGPath))
					{
						Section1.EEJEKFDOGFDELEMAIAJHPDHAAIBMLAPBCPLG = 0;
						ProtocolArea.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
						ErrorLineView.KKMBFPKFHEKGBIMIDBLJHNHBEAAFJJEIJCDC(ref LoadedFiles[CallTestDLLLOGPath].AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL);
					}
					else
					{
						List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse> emptyErrorLines = new List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse>();
						ErrorLineView.KKMBFPKFHEKGBIMIDBLJHNHBEAAFJJEIJCDC(ref emptyErrorLines);
					}
					// This re-arms the one-shot refresh timer.
					RefreshTimer.Enabled = true;
					// Cleared before the view and status steps, so an exception further down still
					// leaves the flag false.
					IsBusy = false;
					if (!Options.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
					{
						IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED();
					}
					if (FileViews.ContainsKey(CallTestDLLLOGPath))
					{
						// The call with (path, true) is made only when that collection of the view
						// is empty.
						if (FileViews[CallTestDLLLOGPath].DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.GADIOMODOPNLMEGNONDHILLJIAOLPMNAGEMD.Count == 0)
						{
							NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG().CFJFBOOBOIFNIBIAGKHBMLOKBLOAFBKFFMMK(CallTestDLLLOGPath,true);
						}
						FileViews[CallTestDLLLOGPath].DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.JNLFIBDPJMPDNMKCDIFFDKEAOCIKBMIILICP = null;
						FileViews[CallTestDLLLOGPath].DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = true;
						FileViews[CallTestDLLLOGPath].DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.NPFBNIBIJBHLAJNJKCKKECFOCJGDDKNOJBGB = true;
						FileViews[CallTestDLLLOGPath].DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
						FileViews[CallTestDLLLOGPath].DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
						FileViews[CallTestDLLLOGPath].GAFENBODCIPFPINIHNKEKBHJLMOJCPOICDBE();
						FileViews[CallTestDLLLOGPath].LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK.JMMGKAPCCEFFOIGCLAIAHNGJJEFILMLAILKI();
					}
					if (LoadedFiles.ContainsKey(CallTestDLLLOGPath))
					{
						if (FileViews.ContainsKey(CallTestDLLLOGPath))
						{
							// This runs only when the path is a key in both dictionaries.
							LoadedFiles[CallTestDLLLOGPath].NIFNDAHEFCBDBMLPAELGDAJIKLGGKIAHAGGL(CallTestDLLLOGPath,FileViews[CallTestDLLLOGPath].HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC);
						}
					}
					if (LoadedFiles.ContainsKey(CallTestDLLLOGPath))
					{
						string stepKey = LoadedFiles[CallTestDLLLOGPath].KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD;
						if (StepOverview.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF.ContainsKey(stepKey))
						{
							Dictionary<string, LHLNKKKEDCNAEHEHDIDPPHNLJLCKHFGGFJOD.BMJCHFNKIJHMJJBIKKOMDEMCANEHJPINFBLD.MLGCNJNHPHPLMLJLPMODKLKODFJACHPKAMCD> subSteps=StepOverview.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF[stepKey].OKMIGOPIOJPIIJJHEPGDMBLILKIKIFLHKBEA;
							// The path is either the step key itself, which selects the top-level
							// step, or a sub-step key. If it is neither, nothing is selected, but
							// the overview is still switched on.
							if (CallTestDLLLOGPath==stepKey)
							{
								StepOverview.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(StepOverview.POIDCLCKNLANIAEMAANKOOEBHNEHGFBACNCJ(StepOverview.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF[stepKey]));
							}
							else if (subSteps.ContainsKey(CallTestDLLLOGPath))
							{
								StepOverview.GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(StepOverview.POIDCLCKNLANIAEMAANKOOEBHNEHGFBACNCJ(subSteps[CallTestDLLLOGPath]));
							}
							StepOverview.FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF.Enabled = true;
						}
						StatusDisplay.EMMGNEPEMLJLGFPNLMCHMPKJIKGKOIAJHLMN(LoadedFiles[CallTestDLLLOGPath].DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO);
						StatusDisplay.BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.TextColor=LoadedFiles[CallTestDLLLOGPath].EIPIHOKEGHNOKBLGDMJIHILGKDFOLCIBJDBF;
						StatusDisplay.BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.Text=LoadedFiles[CallTestDLLLOGPath].MGFFPNKJOKMPGBKKIONCKHBGFFHDEFOAOODB;
						// The text and colour are set directly on the control, so Invalidate
						// forces a repaint.
						StatusDisplay.BEGEAFKGKHHAHLFHPHBMOKNPGBGFJFGGJLOP.Invalidate();
					}
				}
				return;
			}
			catch (Exception exception)
			{
				HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error GME1082", GmsManager.Severity.Normal, false);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ForwardToSelectedFile(object sender, EventArgs e)
		{
			// This stays null unless the selected path has a view.
			IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA.GBFMCHGANMPHMGMPECHGCICOFJOBBJDIICOA selectedView=default(IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA.GBFMCHGANMPHMGMPECHGCICOFJOBBJDIICOA);
			try
			{
				if (SelectionArea.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null)
				{
					if (FileViews.ContainsKey(SelectionArea.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
					{
						selectedView=FileViews[SelectionArea.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD];
						selectedView.JOCOPNCJHFBGAENOBICCLJLKEHDFPIOHKLGJ.GNFJCICFNONFGEPEHIHMCIHFABCJIAKOIJME(this, null);
						// The second forward is made only when the state check returns false.
						if (!StateChecker.LLNNLBGCNMGIGKPPFOIEFOMHEDCEFPILJEPJ())
						{
							selectedView.CPHGHHPMNILCPPMCONLAKLDNDNPILFOAHONI.GNFJCICFNONFGEPEHIHMCIHFABCJIAKOIJME(this, null);
						}
					}
				}
				return;
			}
			catch (Exception exception)
			{
				HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error 15103", GmsManager.Severity.Normal, false);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void UpdateFormatting(object sender, EventArgs e)
		{
			try
			{
				bool showFormatting = SettingsStore.GCGJCGKPAONMPPOFMLNJGIPJEEPHEPNIMJHJ(SettingsStore.IIHBOOKOHJDDGBHHICIGDHICOLDJCFPFHFHO);
				// The setting is stored globally before the branch, so it applies even when the
				// early return below is taken.
				GmsManager.BaseUni.SteuerungsDateiInformationen.ShowFormattingGMSTrue = showFormatting;
				if (showFormatting)
				{
					SettingsStore.EDNMGFOEGOANECNDJBKKHMFDDJKIFDBNKOOF(ProtocolArea, ViewMode.KNDFCEOHPIICCFMLPFLGGKFKKPMANPNMOKLL);
					if (!Options.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
					{
						ViewToggle.OMNOGGIMJLPILHDHLNNEOCKABMJNBKBFEFJG(false);
					}
				}
				else
				{
					ProtocolArea.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.PMJHLDNCGHEEMGFGHEACFCOPHLOEDEJDCBNN(ViewMode.KNDFCEOHPIICCFMLPFLGGKFKKPMANPNMOKLL);
					// When this option is set, the toggle is left as it is.
					if (Options.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
					{
						return;
					}
					// The toggle is switched on only when the collection has been left empty by
					// the call above.
					if (ProtocolArea.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count == 0)
					{
						ViewToggle.OMNOGGIMJLPILHDHLNNEOCKABMJNBKBFEFJG(true);
					}
				}
				return;
			}
			catch (Exception exception)
			{
				HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exception, "Error 15401", GmsManager.Severity.Normal, true);
			}
		}
		#endregion
	}
}
