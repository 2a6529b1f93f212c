using System;
using System.Runtime.CompilerServices;
using GmsManager;

namespace GmsManagerMain
{
    internal partial class HauptForm : MainFormKlasse
    {
        [MethodImpl(MethodImplOptions.NoInlining)] private void InitializeComponent()
        {
			components = new System.ComponentModel.Container();
			new System.ComponentModel.ComponentResourceManager(typeof(HauptForm));
			HauptLayout = new Eto.Forms.TableLayout(1,4);
			KontextMenu = new Eto.Forms.ContextMenu();
			TabsPanel = new Eto.Forms.Panel();
			StatusLeiste = new StatusLeistenPanel(this);
			SplitLinksVsFiles = new SplitterPanel(this);
			SplitObenVsFuss = new SplitterPanel(this);
			SplitSetParVarVsTabControl = new SplitterPanel(this);
			OrdnerDialog = new Eto.Forms.SelectFolderDialog();
			AktualisierungsTimer = new Eto.Forms.UITimer();

			TabsPanel.SuspendLayout();
			HauptLayout.SuspendLayout();
			SplitLinksVsFiles.Panel1.SuspendLayout();
			SplitLinksVsFiles.Panel2.SuspendLayout();
			SplitLinksVsFiles.SuspendLayout();
			SplitObenVsFuss.Panel1.SuspendLayout();
			SplitObenVsFuss.SuspendLayout();
			SplitSetParVarVsTabControl.Panel1.SuspendLayout();
			SplitSetParVarVsTabControl.Panel2.SuspendLayout();
			SplitSetParVarVsTabControl.SuspendLayout();
			SuspendLayout();

			StatusLeiste.BackgroundColor = Eto.Drawing.SystemColors.ControlLightLight;
			HauptLayout.SetRowScale(2, true);
			HauptLayout.Add(TabsPanel, 0, 1);
			if (GmsManager.Base.FileSystem!=GmsManager.FileSystemEnum.Linux)
			{
			SymbolLeistenLayout = new Eto.Forms.TableLayout(2,1);
			MenuUndSymbolLayout = new Eto.Forms.TableLayout(1,2);
			MenuUndSymbolLayout.Add(MenuBarPanel, 0, 0);
			MenuUndSymbolLayout.Add(SymbolBarPanel, 0, 1);
			SymbolLeistenLayout.Add(MenuUndSymbolLayout, 0, 0);
			HauptLayout.Add(SymbolLeistenLayout, 0, 0);
			}
			HauptLayout.Add(SplitLinksVsFiles, 0, 2);
			HauptLayout.Add(StatusLeiste, 0, 3);
			GmsManager.ThreadingExtensions.AddControlSync(this, HauptLayout);

			TabsPanel.ID = "TabsPanel";
			TabsInitialisieren();

			SplitLinksVsFiles.ID = "splitLinksVsFiles";
			SplitLinksVsFiles.SetzeFixedPanel(GmsManager.FixedPanel.Panel1);
			SplitLinksVsFiles.SetzeFixedPanel(GmsManager.FixedPanel.Panel2);
			SplitLinksVsFiles.SplitterMoved += Splitter_SplitterMoved;
			GmsManager.ThreadingExtensions.AddControlSync(SplitLinksVsFiles.Panel1, SplitObenVsFuss);

			SplitObenVsFuss.ID = "splitObenVsFuß";
			SplitObenVsFuss.SetzeOrientierung(Eto.Forms.Orientation.Horizontal);
			SplitObenVsFuss.SetzeFixedPanel(GmsManager.FixedPanel.Panel2);
			SplitObenVsFuss.Panel2.BackgroundColor = Eto.Drawing.SystemColors.ControlDarkDark;
			SplitObenVsFuss.SetzeSplitterAbstand(569);
			SplitObenVsFuss.SplitterMoved += Splitter_SplitterMoved;
			GmsManager.ThreadingExtensions.AddControlSync(SplitObenVsFuss.Panel1, SplitSetParVarVsTabControl);

			SplitSetParVarVsTabControl.ID = "splitSetParVarVsTabControl";
			SplitSetParVarVsTabControl.SetzeMindestGroesse(220);
			SplitSetParVarVsTabControl.SplitterMoved += Splitter_SplitterMoved;
			SplitSetParVarVsTabControl.SetzeFixedPanel(GmsManager.FixedPanel.Panel1);

			Size = new Eto.Drawing.Size(1669, 669);
			HauptLayout.ResumeLayout();
			ID = "GMS-Manager";
			Title = "GMS-Manager";
			Closing += HauptForm_Closing;
			SizeChanged += HauptForm_SizeChanged;

			TabsPanel.ResumeLayout();
			SplitLinksVsFiles.Panel1.ResumeLayout();
			SplitLinksVsFiles.Panel2.ResumeLayout();
			SplitLinksVsFiles.ResumeLayout();
			SplitObenVsFuss.Panel1.ResumeLayout();
			SplitObenVsFuss.ResumeLayout();
			SplitSetParVarVsTabControl.Panel1.ResumeLayout();
			SplitSetParVarVsTabControl.Panel2.ResumeLayout();
			SplitSetParVarVsTabControl.ResumeLayout();
			ResumeLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)] private void ProjektInitialisieren_Click(object a, System.EventArgs b)
		{	try 
			{
			// The item is disabled before the call, so it stays disabled even if initialisation
			// throws.
			ProjektInitialisierenMenuItem.Enabled = false;
			ProjektVerwaltung.ProjektInitialisieren(ref Optionen.ProjektDaten);
			}
			 catch (System.Exception g)
			{	 HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(g, "Error initialising the project", GmsManager.Severity.critical, false);
			}
		}

		/// <summary>
		/// Only one font-size item shows the check mark at a time. All five are first reset to the
		/// unchecked image, and then only the clicked item is checked. A sender that matches none
		/// of them leaves all five unchecked and FontSizePlus unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] private void SchriftGroesse_Click(object a, System.EventArgs b)
		{	Eto.Forms.MenuItem menuItem;
		
			try 
			{	if (GmsManager.Base.FileSystem==GmsManager.FileSystemEnum.OS)
				{
					// On the OS file system the symbol bar layout is rebuilt before the view
					// refresh. The menu-and-symbol layout is attached only after the refresh.
					SymbolLeistenLayout = new Eto.Forms.TableLayout(2,1);
					HauptLayout.Add(SymbolLeistenLayout, 0, 0);
					MenuUndSymbolLayout = new Eto.Forms.TableLayout(1,2);
					MenuUndSymbolLayout.Add(SymbolBarPanel, 0, 1);
				}
				SchriftPlus0MenuItem.Image = GmsManager.ImageAndFontBase.SymbolLeistenImages[@"NoHaekchen"];
				SchriftPlus1MenuItem.Image = GmsManager.ImageAndFontBase.SymbolLeistenImages[@"NoHaekchen"];
				SchriftPlus2MenuItem.Image = GmsManager.ImageAndFontBase.SymbolLeistenImages[@"NoHaekchen"];
				SchriftPlus3MenuItem.Image = GmsManager.ImageAndFontBase.SymbolLeistenImages[@"NoHaekchen"];
				SchriftPlus4MenuItem.Image = GmsManager.ImageAndFontBase.SymbolLeistenImages[@"NoHaekchen"];
				// A sender that is not a MenuItem throws here, and the error is reported as
				// MF1083.
				menuItem = (Eto.Forms.MenuItem)a;
				if (menuItem==SchriftPlus0MenuItem)
				{
				Eto.Drawing.Fonts.FontSizePlus = 0;
				SchriftPlus0MenuItem.Image = GmsManager.ImageAndFontBase.SymbolLeistenImages[@"Haekchen"];
				}
				else
				{
				if (menuItem==SchriftPlus1MenuItem)
				{
				Eto.Drawing.Fonts.FontSizePlus = 1;
				SchriftPlus1MenuItem.Image = GmsManager.ImageAndFontBase.SymbolLeistenImages[@"Haekchen"];
				}
				else
				{
				if (menuItem==SchriftPlus2MenuItem)
				{
				Eto.Drawing.Fonts.FontSizePlus = 2;
				SchriftPlus2MenuItem.Image = GmsManager.ImageAndFontBase.SymbolLeistenImages[@"Haekchen"];
				}
				else
				{
				if (menuItem==SchriftPlus3MenuItem)
				{
				Eto.Drawing.Fonts.FontSizePlus = 3;
				SchriftPlus3MenuItem.Image = GmsManager.ImageAndFontBase.SymbolLeistenImages[@"Haekchen"];
				}
				else
				{
				if (menuItem==SchriftPlus4MenuItem)
				{
				Eto.Drawing.Fonts.FontSizePlus = 4;
				SchriftPlus4MenuItem.Image = GmsManager.ImageAndFontBase.SymbolLeistenImages[@"Haekchen"];
				}
				}
				}
				}
				}
				AnsichtAktualisieren();
				if (GmsManager.Base.FileSystem==GmsManager.FileSystemEnum.OS)
				{
				SymbolLeistenLayout.Add(MenuUndSymbolLayout, 0, 0);
				}
				if (GmsManager.Base.FileSystem==GmsManager.FileSystemEnum.Windows)
				{
				// On Windows the symbol bar is stretched to the current form width after the
				// refresh.
				SymbolLeistenLayout.Width = Width;
				}
			}
			 catch (System.Exception g)
			{	 HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(g, "MF1083", GmsManager.Severity.Normal);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] protected override void OnShown(System.EventArgs pm)
		{	base.OnShown(pm);
		
		}

		[MethodImpl(MethodImplOptions.NoInlining)] protected override void OnLoadComplete(System.EventArgs pSender)
		{	base.OnLoadComplete(pSender);
		
		}

		[MethodImpl(MethodImplOptions.NoInlining)] private void HdmiAufloesung_Click(object a, System.EventArgs b)
		{	try 
			{	Eto.Forms.MenuItem menuItem = (Eto.Forms.MenuItem)a;
				Eto.Drawing.Fonts.ScreenResolutionType = Eto.Drawing.ScreenResolutionType.hdmi;
				// The hdmi type always goes with a factor of 1.
				Eto.Drawing.Fonts.ScreenResolutionFactor = 1f;
				// Fonts are already switched before this refresh. If the refresh throws, the
				// choice is not written to the control file info.
				AnsichtAktualisieren();
				GmsManager.BaseUni.SteuerungsDateiInformationen.ScreenResolution = Eto.Drawing.Fonts.ScreenResolutionType;
				GmsManager.BaseUni.SteuerungsDateiInformationen.UserSavedScreenResolutionTrue = true;
			}
			 catch (System.Exception g)
			{	 HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(g, "MF1084", GmsManager.Severity.Normal);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] private void Platzhalter_Click(object a, System.EventArgs b)
		{	
		
		}

		[MethodImpl(MethodImplOptions.NoInlining)] private void EmacsModusBeenden_Click(object a, System.EventArgs b)
		{	
			
			// Every exception here is swallowed without any message.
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
			Optionen.Speichern(ProjektVerwaltung.OptionenDateipfad);
			}
			 catch (System.Exception g)
			{	 HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(g, "Error saving options", GmsManager.Severity.critical, true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] private void OrdnerDatei_Uebergeben(object pSender, Eto.Forms.FolderFileNameUebergebenEventArgs pm)
		{	
			// A single handed-over path is wrapped in a one-element array. Exceptions are not
			// caught here.
			ProjektVerwaltung.DateienOeffnen(new string[]{pm.FolderFileName}, true);
		
		}

	}
}
