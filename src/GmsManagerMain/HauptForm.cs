/*
 * Builds the main GMS-Manager window and handles its menu events. InitializeComponent stacks a
 * one-column, four-row table: a search and symbol toolbar row (skipped on Linux), a tabs panel,
 * three chained split containers, and a status panel. The font-size handler sets
 * Eto.Drawing.Fonts.FontSizePlus from the clicked item and moves the check image. It may rebuild
 * the toolbar layouts through the shared SymbolLeistenLayout and MenuUndSymbolLayout fields. Other
 * handlers set the screen resolution, save options, pass a chosen folder on, or leave Emacs mode.
 */
using System;
using System.Runtime.CompilerServices;
using GmsManager;

namespace AppShell
{
    internal partial class MainForm : MainFormKlasse
    {
        /// <summary>
        /// Layout is suspended on every container before the row, ID and splitter settings are
        /// made, then resumed at the end. SetRowScale(2, true) gives row 2, the outer split, any
        /// spare height. Each split's FFENGFICPBFLKJIFAEKJOINFIFMHMFJLJAPF panel goes to
        /// AddControlSync with the next split, chaining all three.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void InitializeComponent()
        {
			components = new System.ComponentModel.Container();
			new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			OFFOAMFPJGKAFFIOFIFBBPDOCDEDIEOBMPNM = new Eto.Forms.TableLayout(1,4);
			KontextMenu = new Eto.Forms.ContextMenu();
			HBFIPAOIPALOHABGBCCMJCHILEIGJIGPLHAE = new Eto.Forms.Panel();
			PMNAGAODIMFLBNJPHHGKFIEAFGOIBPICKADE = new GmsPrepare.StatusPanel();
			JFHLOMIKCCOMHCNNIMNIKBKDAGFJIMFBEION = new SplitContainerPanel(this);
			JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ = new SplitContainerPanel(this);
			GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK = new SplitContainerPanel(this);
			OrdnerDialog = new Eto.Forms.SelectFolderDialog();
			LDFDDJAOJGBJGPIKOJCCBDGIMNLJCLMGNOOO = new Eto.Forms.UITimer();

			HBFIPAOIPALOHABGBCCMJCHILEIGJIGPLHAE.SuspendLayout();
			OFFOAMFPJGKAFFIOFIFBBPDOCDEDIEOBMPNM.SuspendLayout();
			JFHLOMIKCCOMHCNNIMNIKBKDAGFJIMFBEION.FFENGFICPBFLKJIFAEKJOINFIFMHMFJLJAPF.SuspendLayout();
			JFHLOMIKCCOMHCNNIMNIKBKDAGFJIMFBEION.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.SuspendLayout();
			JFHLOMIKCCOMHCNNIMNIKBKDAGFJIMFBEION.SuspendLayout();
			JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ.FFENGFICPBFLKJIFAEKJOINFIFMHMFJLJAPF.SuspendLayout();
			JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ.SuspendLayout();
			GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.FFENGFICPBFLKJIFAEKJOINFIFMHMFJLJAPF.SuspendLayout();
			GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.SuspendLayout();
			GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.SuspendLayout();
			SuspendLayout();

			PMNAGAODIMFLBNJPHHGKFIEAFGOIBPICKADE.BackgroundColor = Eto.Drawing.SystemColors.ControlLightLight;
			OFFOAMFPJGKAFFIOFIFBBPDOCDEDIEOBMPNM.SetRowScale(2, true);
			OFFOAMFPJGKAFFIOFIFBBPDOCDEDIEOBMPNM.Add(HBFIPAOIPALOHABGBCCMJCHILEIGJIGPLHAE, 0, 1);
			if (GmsManager.Base.FileSystem!=GmsManager.FileSystemEnum.Linux)
			{
			SymbolLeistenLayout = new Eto.Forms.TableLayout(2,1);
			MenuUndSymbolLayout = new Eto.Forms.TableLayout(1,2);
			MenuUndSymbolLayout.Add(SearchToolBarLayout, 0, 0);
			MenuUndSymbolLayout.Add(SymbolBarPanel, 0, 1);
			SymbolLeistenLayout.Add(MenuUndSymbolLayout, 0, 0);
			OFFOAMFPJGKAFFIOFIFBBPDOCDEDIEOBMPNM.Add(SymbolLeistenLayout, 0, 0);
			}
			OFFOAMFPJGKAFFIOFIFBBPDOCDEDIEOBMPNM.Add(JFHLOMIKCCOMHCNNIMNIKBKDAGFJIMFBEION, 0, 2);
			OFFOAMFPJGKAFFIOFIFBBPDOCDEDIEOBMPNM.Add(PMNAGAODIMFLBNJPHHGKFIEAFGOIBPICKADE, 0, 3);
			GmsManager.ThreadingExtensions.AddControlSync(this, OFFOAMFPJGKAFFIOFIFBBPDOCDEDIEOBMPNM);

			HBFIPAOIPALOHABGBCCMJCHILEIGJIGPLHAE.ID = "TabsPanel";
			TabsInitialisieren();

			JFHLOMIKCCOMHCNNIMNIKBKDAGFJIMFBEION.ID = "splitLinksVsFiles";
			JFHLOMIKCCOMHCNNIMNIKBKDAGFJIMFBEION.OJCIIDODHHMJLEHHGHGBBLPDPENFHJMKDCLL(GmsManager.FixedPanel.Panel1);
			JFHLOMIKCCOMHCNNIMNIKBKDAGFJIMFBEION.OJCIIDODHHMJLEHHGHGBBLPDPENFHJMKDCLL(GmsManager.FixedPanel.Panel2);
			JFHLOMIKCCOMHCNNIMNIKBKDAGFJIMFBEION.BLMODOKFIPKFMCGJGAKCBLBCPECEHINMJIAJ += Splitter_PositionChanged;
			GmsManager.ThreadingExtensions.AddControlSync(JFHLOMIKCCOMHCNNIMNIKBKDAGFJIMFBEION.FFENGFICPBFLKJIFAEKJOINFIFMHMFJLJAPF, JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ);

			JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ.ID = "splitObenVsFuß";
			JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ.AFMPJGBMCOEDDFLBKFOBBAHPBBCDLKNDGDAH(Eto.Forms.Orientation.Horizontal);
			JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ.OJCIIDODHHMJLEHHGHGBBLPDPENFHJMKDCLL(GmsManager.FixedPanel.Panel2);
			JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.BackgroundColor = Eto.Drawing.SystemColors.ControlDarkDark;
			JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ.AMDAJBIHJMKNEJDDDOINPILEPLEDAIPBCMMD(569);
			JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ.BLMODOKFIPKFMCGJGAKCBLBCPECEHINMJIAJ += Splitter_PositionChanged;
			GmsManager.ThreadingExtensions.AddControlSync(JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ.FFENGFICPBFLKJIFAEKJOINFIFMHMFJLJAPF, GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK);

			GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.ID = "splitSetParVarVsTabControl";
			GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.SetzeMindestGroesse(220);
			GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.BLMODOKFIPKFMCGJGAKCBLBCPECEHINMJIAJ += Splitter_PositionChanged;
			GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.OJCIIDODHHMJLEHHGHGBBLPDPENFHJMKDCLL(GmsManager.FixedPanel.Panel1);

			Size = new Eto.Drawing.Size(1669, 669);
			OFFOAMFPJGKAFFIOFIFBBPDOCDEDIEOBMPNM.ResumeLayout();
			ID = "GMS-Manager";
			Title = "GMS-Manager";
			Closing += OnMainFormClosing;
			SizeChanged += MainForm_SizeChanged;

			HBFIPAOIPALOHABGBCCMJCHILEIGJIGPLHAE.ResumeLayout();
			JFHLOMIKCCOMHCNNIMNIKBKDAGFJIMFBEION.FFENGFICPBFLKJIFAEKJOINFIFMHMFJLJAPF.ResumeLayout();
			JFHLOMIKCCOMHCNNIMNIKBKDAGFJIMFBEION.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.ResumeLayout();
			JFHLOMIKCCOMHCNNIMNIKBKDAGFJIMFBEION.ResumeLayout();
			JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ.FFENGFICPBFLKJIFAEKJOINFIFMHMFJLJAPF.ResumeLayout();
			JLEGEOJCJNFCPJIJAGPBDMOHPIDFAHKJGJEJ.ResumeLayout();
			GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.FFENGFICPBFLKJIFAEKJOINFIFMHMFJLJAPF.ResumeLayout();
			GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.ResumeLayout();
			GDBEPODABAPIKPFMKIBCCAHLKAGFNJMCLJIK.ResumeLayout();
			ResumeLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)] private void ProjektInitialisieren_Click(object a, System.EventArgs b)
		{	try 
			{
			// Disabled before the call, so the item stays disabled even if the call throws.
			ProjektInitialisierenMenuItem.Enabled = false;
			KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LBCAEDHOMBKOCDNEGHKKJMPODNOFIOLPEBBC(ref FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE);
			}
			 catch (System.Exception g)
			{	 AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(g, "Error initialising the project", GmsManager.Severity.critical, false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] private void FCLKGAMDPLPLAFBIFIAFGJDOCFENMILGDEOL(object a, System.EventArgs b)
		{	Eto.Forms.MenuItem menuItem;
		
			// On the OS file system, both toolbar layouts are rebuilt on every click and the new
			// one takes row 0.
			try 
			{	if (GmsManager.Base.FileSystem==GmsManager.FileSystemEnum.OS)
				{
					SymbolLeistenLayout = new Eto.Forms.TableLayout(2,1);
					OFFOAMFPJGKAFFIOFIFBBPDOCDEDIEOBMPNM.Add(SymbolLeistenLayout, 0, 0);
					MenuUndSymbolLayout = new Eto.Forms.TableLayout(1,2);
					MenuUndSymbolLayout.Add(SearchToolBarLayout, 0, 0);
					MenuUndSymbolLayout.Add(SymbolBarPanel, 0, 1);
				}
				// Every size item is first reset to the unchecked image, so only the clicked one
				// ends up with Haekchen.
				HNGAMGFKIBJCMMIECBCHAGKKHKGEJOEPGFGG.Image = GmsManager.ImageAndFontBase.SymbolLeistenImages[@"NoHaekchen"];
				AJPCDMHIEGDHAMPBLJDEEBLEAKODODBGMGJD.Image = GmsManager.ImageAndFontBase.SymbolLeistenImages[@"NoHaekchen"];
				JOBAOIJFEFNEMGFPGALEFPLHLJPCNKOGIECK.Image = GmsManager.ImageAndFontBase.SymbolLeistenImages[@"NoHaekchen"];
				BGNHKKFINEMACMENMDKLNDDJKDDIPADNDKPL.Image = GmsManager.ImageAndFontBase.SymbolLeistenImages[@"NoHaekchen"];
				LPGFIKBALJOOKJAKCAFOKEMELKGKEDHJMPAH.Image = GmsManager.ImageAndFontBase.SymbolLeistenImages[@"NoHaekchen"];
				// A sender that is not a MenuItem throws here and is logged as MF1083.
				menuItem = (Eto.Forms.MenuItem)a;
				if (menuItem==HNGAMGFKIBJCMMIECBCHAGKKHKGEJOEPGFGG)
				{
				// The five items map to FontSizePlus 0 through 4; for example, the third item
				// gives 2.
				Eto.Drawing.Fonts.FontSizePlus = 0;
				HNGAMGFKIBJCMMIECBCHAGKKHKGEJOEPGFGG.Image = GmsManager.ImageAndFontBase.SymbolLeistenImages[@"Haekchen"];
				}
				else
				{
				if (menuItem==AJPCDMHIEGDHAMPBLJDEEBLEAKODODBGMGJD)
				{
				Eto.Drawing.Fonts.FontSizePlus = 1;
				AJPCDMHIEGDHAMPBLJDEEBLEAKODODBGMGJD.Image = GmsManager.ImageAndFontBase.SymbolLeistenImages[@"Haekchen"];
				}
				else
				{
				if (menuItem==JOBAOIJFEFNEMGFPGALEFPLHLJPCNKOGIECK)
				{
				Eto.Drawing.Fonts.FontSizePlus = 2;
				JOBAOIJFEFNEMGFPGALEFPLHLJPCNKOGIECK.Image = GmsManager.ImageAndFontBase.SymbolLeistenImages[@"Haekchen"];
				}
				else
				{
				if (menuItem==BGNHKKFINEMACMENMDKLNDDJKDDIPADNDKPL)
				{
				Eto.Drawing.Fonts.FontSizePlus = 3;
				BGNHKKFINEMACMENMDKLNDDJKDDIPADNDKPL.Image = GmsManager.ImageAndFontBase.SymbolLeistenImages[@"Haekchen"];
				}
				else
				{
				if (menuItem==LPGFIKBALJOOKJAKCAFOKEMELKGKEDHJMPAH)
				{
				Eto.Drawing.Fonts.FontSizePlus = 4;
				LPGFIKBALJOOKJAKCAFOKEMELKGKEDHJMPAH.Image = GmsManager.ImageAndFontBase.SymbolLeistenImages[@"Haekchen"];
				}
				}
				}
				}
				}
				// Runs after FontSizePlus is set, so it sees the new value.
				PIGGBBAMFNJGMFCMJLGLDKMDDGCMKJGCGDMN();
				if (GmsManager.Base.FileSystem==GmsManager.FileSystemEnum.OS)
				{
				// MenuUndSymbolLayout is attached only after the refresh above.
				SymbolLeistenLayout.Add(MenuUndSymbolLayout, 0, 0);
				}
				if (GmsManager.Base.FileSystem==GmsManager.FileSystemEnum.Windows)
				{
				// On Windows, the toolbar is stretched to the form's current width.
				SymbolLeistenLayout.Width = Width;
				}
			}
			 catch (System.Exception g)
			{	 AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(g, "MF1083", GmsManager.Severity.Normal);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] protected override void OnShown(System.EventArgs pm)
		{	base.OnShown(pm);
		
		}

		[MethodImpl(MethodImplOptions.NoInlining)] protected override void OnLoadComplete(System.EventArgs pSender)
		{	base.OnLoadComplete(pSender);
		
		}

		/// <summary>
		/// Uses a fixed factor of 1 with the hdmi type, refreshes, then stores the choice as
		/// user-saved.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] private void HdmiAufloesung_Click(object a, System.EventArgs b)
		{	try 
			{	Eto.Forms.MenuItem menuItem = (Eto.Forms.MenuItem)a;
				Eto.Drawing.Fonts.ScreenResolutionType = Eto.Drawing.ScreenResolutionType.hdmi;
				Eto.Drawing.Fonts.ScreenResolutionFactor = 1f;
				PIGGBBAMFNJGMFCMJLGLDKMDDGCMKJGCGDMN();
				// Saved together with UserSavedScreenResolutionTrue so the setting counts as a
				// user choice.
				GmsManager.BaseUni.SteuerungsDateiInformationen.ScreenResolution = Eto.Drawing.Fonts.ScreenResolutionType;
				GmsManager.BaseUni.SteuerungsDateiInformationen.UserSavedScreenResolutionTrue = true;
			}
			 catch (System.Exception g)
			{	 AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(g, "MF1084", GmsManager.Severity.Normal);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] private void Platzhalter_Click(object a, System.EventArgs b)
		{	
		
		}

		[MethodImpl(MethodImplOptions.NoInlining)] private void EmacsModusBeenden_Click(object a, System.EventArgs b)
		{	
			
			// Any exception is swallowed without logging.
			try 
			{	
			EmacsModusMenuItem.Enabled = false;
			GmsManager.Base.EmacsXPressed = false;
			}
			catch (System.Exception)
			{	}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] internal void OptionenSpeichern_Click(object a, System.EventArgs b)
		{	try 
			{	
			// Failures are logged as critical, with true as the last argument.
			FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.DBHFMHFCADGBJBHDDDNKGDMGBDIJMBPGGHJC(KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF);
			}
			 catch (System.Exception g)
			{	 AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(g, "Error saving options", GmsManager.Severity.critical, true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] private void OrdnerDatei_Uebergeben(object pSender, Eto.Forms.FolderFileNameUebergebenEventArgs pm)
		{	
			// The single chosen path is wrapped in a one-element array before being passed on.
			KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PPBFKKNNKPFMCHLHEKNPGJCBMLFBBHPLMDNP(new string[]{pm.FolderFileName}, true);
		
		}

	}
}
