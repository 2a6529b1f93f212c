namespace ZALTARIA
{
	/// <summary>
	/// Keeps a chart/table page view built from nested splitters and a toolbar with a switch
	/// button. It tracks the page selected by ItemKey and stores splitter positions in the shared
	/// settings object so they are restored later.
	/// </summary>
	internal class ChartTableView
	{
		internal AppShell.MainForm Owner;
		internal GdxWorkspace ItemSource;
		internal AppShell.SplitContainerPanel MainSplitter;
		internal AppShell.SplitContainerPanel ResultSplitter;
		internal AppShell.SplitContainerPanel OuterSplitter;
		internal Eto.Forms.TableLayout ResultLayout;
		internal Eto.Forms.TableLayout ToolbarLayout;
		internal Eto.Forms.Panel ContentPanel;
		internal TabStrips.TabStrip LayoutSettings;
		/// <summary>
		/// The six sub-views are released together in Dispose, each through the same method, before
		/// ResultSplitter is released.
		/// </summary>
		internal OptionToolboxes.ILLENHGKFKKNIGMMGMBOPLANMPKNGGCLNCOO SubViewA;
		internal OptionToolboxes.StatisticsToolbox SubViewB;
		internal OptionToolboxes.SortingToolbox SubViewC;
		internal OptionToolboxes.EKIDGGMEGKMBFOKBBFJPPCLOCAKFJGLLDAKM SubViewD;
		internal OptionToolboxes.DCPOALDHLCHFOIANHPFLBJFPCNGGAHJKDPIL SubViewE;
		internal OptionToolboxes.LEDCGMNOLNHCMBFCIFGKJKBEIKNNHEMHOIGH SubViewF;
		internal TabStrips.TabStrip.StripTab LayoutEntry;
		internal OptionToolboxes.PIGJKDDGMODLDFMLAGLLJBNPJJOJJHPPMMMJ ExtraControl;
		public Eto.Forms.Button SwitchButton;
		/// <summary>
		/// Backing field for ItemKey; set only through the property so that CurrentItem is looked
		/// up again.
		/// </summary>
		private string itemKey;
		/// <summary>
		/// Null when the key is not in ItemSource's dictionary; the click and resize handlers use
		/// it without checking and rely on their catch blocks.
		/// </summary>
		internal GdxPage CurrentItem;
		private bool disposed;
		/// <summary>
		/// When true, the next ResultSplitter_SplitterMoved skips recording the size; that handler
		/// always clears the flag, so it covers exactly one event.
		/// </summary>
		internal bool SuppressSplitterEvent;
		/// <summary>
		/// Size of ResultSplitter's second part, worked out as Height minus splitter position; for
		/// example, a Height of 500 and a position of 380 give 120.
		/// </summary>
		internal int ResultPanel2Height;
		/// <summary>
		/// Loaded from the same setting that ResultSplitter_SplitterMoved writes (Height minus
		/// position), so the second panel's size survives a restart.
		/// </summary>
		internal int MinMaxHeight;
		/// <summary>
		/// Makes sure the Windows-only one-pixel nudge in MainSplitter_SizeChanged happens at most
		/// once for this view.
		/// </summary>
		private bool splitterNudged;

		internal string ItemKey
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return itemKey;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				itemKey = value;
				// A missing key leaves CurrentItem null, and the two calls below are skipped; an
				// existing key refreshes the page before it is used.
				CurrentItem = ItemSource.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.ContainsKey(value) ? ItemSource.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[value] : null;
				if (CurrentItem != null) {
					CurrentItem.HOLBGCOEOFLOHFCIBPFLIPEONHDEBOFLNLGE();
					CurrentItem.IIOFCEGNGACNCPKFIBCNEDBGPAGDHLHLNGPM();
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void Dispose(bool disposing)
		{
			// Repeated calls do nothing, so the handlers are never removed twice and the controls
			// are never disposed twice.
			if (disposed) {
				return;
			}
			// With disposing false, nothing is released and the view is only marked as disposed.
			if (disposing) {
				if (SwitchButton != null) {
					// Each handler is removed before its control goes away, so the splitters and
					// the button stop calling back into this view.
					SwitchButton.Click -= new System.EventHandler<System.EventArgs>(SwitchButton_Click);
				}
				if (MainSplitter != null) {
					MainSplitter.BLMODOKFIPKFMCGJGAKCBLBCPECEHINMJIAJ -= new System.EventHandler<GmsManager.SplitterEventArgs>(MainSplitter_SplitterMoved);
				}
				if (MainSplitter != null) {
					MainSplitter.SizeChanged -= new System.EventHandler<System.EventArgs>(MainSplitter_SizeChanged);
				}
				if (ResultSplitter != null) {
					ResultSplitter.BLMODOKFIPKFMCGJGAKCBLBCPECEHINMJIAJ -= new System.EventHandler<GmsManager.SplitterEventArgs>(ResultSplitter_SplitterMoved);
				}
				if (SubViewA != null) {
					SubViewA.PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();
				}
				if (SubViewB != null) {
					SubViewB.PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();
				}
				if (SubViewC != null) {
					SubViewC.PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();
				}
				if (SubViewD != null) {
					SubViewD.PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();
				}
				if (SubViewE != null) {
					SubViewE.PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();
				}
				if (SubViewF != null) {
					SubViewF.PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();
				}
				if (ExtraControl != null) {
					// Only ExtraControl gets a real Dispose call here; the sub-views and
					// ResultSplitter are released through their own method.
					ExtraControl.Dispose();
				}
				if (ResultSplitter != null) {
					ResultSplitter.PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();
				}
				if (ToolbarLayout != null) {
					// The button is taken out of the toolbar before the toolbar is removed from
					// the splitter panel and disposed.
					ToolbarLayout.Remove((Eto.Forms.Control)SwitchButton);
				}
				if (MainSplitter != null && ToolbarLayout != null) {
					MainSplitter.FFENGFICPBFLKJIFAEKJOINFIFMHMFJLJAPF.Remove((Eto.Forms.Control)ToolbarLayout);
					ToolbarLayout.Dispose();
				}
				if (MainSplitter != null && ToolbarLayout != null) {
					MainSplitter.FFENGFICPBFLKJIFAEKJOINFIFMHMFJLJAPF.Remove((Eto.Forms.Control)ToolbarLayout);
					ToolbarLayout.Dispose();
				}
			}
			disposed = true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ApplySplitterPositions()
		{
			// The outer position comes from the tab strip, and the main position comes from the
			// value that MainSplitter_SplitterMoved stores.
			OuterSplitter.OEEENDADLDFCAIBIOLAKKKBGCKLPENLFDCLJ = LayoutSettings.IGBKJPPELBJODMKICIIDNIFFFLHEMNKGJKGP;
			MainSplitter.OEEENDADLDFCAIBIOLAKKKBGCKLPENLFDCLJ = GmsManager.BaseUni.SteuerungsDateiInformationen.GridSystemSplitSetVsErgebnisse;
			// Negative stored sizes are clamped to zero; for example, -20 becomes 0 and 150 stays
			// 150.
			ResultSplitter.OEEENDADLDFCAIBIOLAKKKBGCKLPENLFDCLJ = GmsManager.MathBase.Max(MinMaxHeight, 0);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeResultSplitter()
		{
			string imageName = "SwitchChartTable";
			// Sizes the button to its image from the viewer image table, so the button and the
			// image always match.
			SwitchButton.Height = GmsManager.ImageAndFontBase.GdxViewerImages[imageName].Height;
			SwitchButton.Width = GmsManager.ImageAndFontBase.GdxViewerImages[imageName].Width;
			SwitchButton.Image = GmsManager.ImageAndFontBase.GdxViewerImages[imageName];
			SwitchButton.BackgroundColor = Eto.Drawing.SystemColors.GridViewBack;
			// Puts the button in column 1, row 0 of the toolbar grid.
			ToolbarLayout.Add((Eto.Forms.Control)SwitchButton, 1, 0);

			// MainSplitter and Owner must already exist, because both are used right here.
			ResultSplitter = new AppShell.SplitContainerPanel(Owner);
			// MainSplitter gets Panel1 as its fixed panel, while ResultSplitter below gets Panel2.
			MainSplitter.OJCIIDODHHMJLEHHGHGBBLPDPENFHJMKDCLL(GmsManager.FixedPanel.Panel1);
			ResultSplitter.DLBLDKJCOIKMDHPNMJEKDBEODHIMMMEKCEAE(7);
			ResultSplitter.AFMPJGBMCOEDDFLBKFOBBAHPBBCDLKNDGDAH(Eto.Forms.Orientation.Horizontal);
			MinMaxHeight = GmsManager.BaseUni.SteuerungsDateiInformationen.GridSystemSplitSetsErgVsMinMax;
			ResultSplitter.OJCIIDODHHMJLEHHGHGBBLPDPENFHJMKDCLL(GmsManager.FixedPanel.Panel2);
			// The handler takes EventArgs; it can be attached to an EventHandler of
			// SplitterEventArgs through delegate parameter contravariance.
			ResultSplitter.BLMODOKFIPKFMCGJGAKCBLBCPECEHINMJIAJ += new System.EventHandler<GmsManager.SplitterEventArgs>(ResultSplitter_SplitterMoved);
			// Gives ResultPanel2Height a starting value at once, before any splitter move has
			// happened.
			ResultPanel2Height = ResultSplitter.Height - ResultSplitter.OJOBEKOHCKMNMIJLDGIKFNKIBNCGBJCLCDDA();
			ResultSplitter.FFENGFICPBFLKJIFAEKJOINFIFMHMFJLJAPF.BackgroundColor = Eto.Drawing.SystemColors.GridViewBack;
			ResultSplitter.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.BackgroundColor = Eto.Drawing.SystemColors.GridViewBack;
			// Cleared so that the first real move of ResultSplitter is recorded.
			SuppressSplitterEvent = false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SwitchButton_Click(object sender, System.EventArgs e)
		{
			try {
				// The flag on the page records which view is showing; each click flips it and
				// swaps the controls.
				if (!CurrentItem.ECMKOKFNMNJIGJKAPHPNOFHAKAHGDPPHBBHJ) {
					CurrentItem.ECMKOKFNMNJIGJKAPHPNOFHAKAHGDPPHBBHJ = true;
					CurrentItem.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Visible = false;
					// Puts the chart control into MainSplitter's second panel, and the next line
					// empties cell (0,1) of ResultLayout by adding null there.
					MainSplitter.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Content = CurrentItem.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.OBBBBOHMNBNGFNAHOIANBFJBCIIONBMLKJDB;
					ResultLayout.Add((Eto.Forms.Control)null, 0, 1);
					if (GmsManager.Base.FileSystem != GmsManager.FileSystemEnum.Linux) {
						// Off Linux, the chart is sized to the panel right away;
						// ResizeCurrentChart makes the same split between platforms.
						CurrentItem.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.OBBBBOHMNBNGFNAHOIANBFJBCIIONBMLKJDB.Size = MainSplitter.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Size;
					}
					if (Owner.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO) {
						// The page's flag selects moveUp or none, and the panel size is passed
						// along with it.
						CurrentItem.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED(CurrentItem.OPKOAEMHIFCNJIOADBBAJJMANPFEMDMPBGDL ? GmsManager.ChartSkalaCreateMoveUpEnum.moveUp : GmsManager.ChartSkalaCreateMoveUpEnum.none, MainSplitter.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Size);
					}
				} else {
					CurrentItem.ECMKOKFNMNJIGJKAPHPNOFHAKAHGDPPHBBHJ = false;
					// Reverse path: the chart is released, two of its references are cleared, and
					// the hidden control is shown again in cell (0,1).
					CurrentItem.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.BAEHLNCONLHIKKAMLNBNINCDKIINHCAFFMJG.HKBJMDLJBLDCDFLCOOHOEJLBCNPBDACEMHII();
					CurrentItem.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = null;
					CurrentItem.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.FFCLGEDNCPHNLCEJCDHKGIHGAMDHLDHJCCKK = null;
					CurrentItem.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Visible = true;
					ResultLayout.Add((Eto.Forms.Control)CurrentItem.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE, 0, 1);
					MainSplitter.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Content = CurrentItem.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().JBFNACCJGLFPCDAFIFGGONOHHEPBIDOIAKGC;
				}
			} catch (System.Exception ex) {
				// Errors are logged with the page, and they do not leave this click handler.
				AppShell.ErrorLog.bds((object)ex, (object)"Error 12200", (object)CurrentItem, GmsManager.Severity.Normal);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ResizeCurrentChart()
		{
			// Returns early when the chart has not been built yet.
			if (CurrentItem.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.PGHBFHDCPIPPKMFCBDMCBICGHLOOELCHMAKC == null) {
				return;
			}
			// Linux resizes a different member of the chart than the other platforms do, both to
			// the size of MainSplitter's second panel.
			if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux) {
				CurrentItem.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.PPNCPGCHHIKMDFKHCFNBKDFIKOLBBPJDCDLP.Size = MainSplitter.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Size;
			} else {
				CurrentItem.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.OBBBBOHMNBNGFNAHOIANBFJBCIIONBMLKJDB.Size = MainSplitter.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Size;
			}
			if (Owner.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO) {
				CurrentItem.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.FDMEOMBGOEOOGDMJCJDIFPDOOJKEKFNLKNPI(GmsManager.ChartSkalaCreateMoveUpEnum.none);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateChartSizes()
		{
			// Items without this data are skipped, and the pass goes on with later items.
			foreach (GdxPage item in ItemSource.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.Values) {
				if (item.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL == null) {
					continue;
				}
				if (item.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC == null) {
					continue;
				}
				SetElementLists.DomainElementList[] entries = item.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC;
				for (int i = 0; i < entries.Length; i++) {
					// Each list gets the toolbar height minus a fixed host constant; for example,
					// a height of 40 and a constant of 10 give 30.
					entries[i].KCGPEJJNFEPLPDNGPIPCBGEODCMNAODKKKPL(ToolbarLayout.Height - SetElementLists.ElementListsHost.NBJAJDFBPBBGKHAOCMENOBDIKMKDJJAEDDFM);
				}
				// Linq Contains tests whether this item's chart control is the one shown in the
				// panel, and only then is it resized; ResizeCurrentChart itself works on
				// CurrentItem.
				if (System.Linq.Enumerable.Contains<Eto.Forms.Control>((System.Collections.Generic.IEnumerable<Eto.Forms.Control>)MainSplitter.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Controls, (Eto.Forms.Control)item.FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.OBBBBOHMNBNGFNAHOIANBFJBCIIONBMLKJDB)) {
					ResizeCurrentChart();
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void MainSplitter_SplitterMoved(object sender, GmsManager.SplitterEventArgs e)
		{
			try {
				// Re-layout runs first, and then the new position is saved for
				// ApplySplitterPositions to read back.
				UpdateChartSizes();
				GmsManager.BaseUni.SteuerungsDateiInformationen.GridSystemSplitSetVsErgebnisse = MainSplitter.OJOBEKOHCKMNMIJLDGIKFNKIBNCGBJCLCDDA();
			} catch (System.Exception ex) {
				AppShell.ErrorLog.bds((object)ex, (object)"Error 12202", (object)CurrentItem, GmsManager.Severity.Normal);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void MainSplitter_SizeChanged(object sender, System.EventArgs e)
		{
			try {
				UpdateChartSizes();
				if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Windows) {
					// The flag is set before the move, so a SizeChanged raised by the nudge does
					// not nudge again; Height > 1 skips a splitter that has not been laid out yet.
					if (!splitterNudged && CurrentItem != null && ResultSplitter.Height > 1) {
						splitterNudged = true;
						AppShell.SplitContainerPanel splitter = ResultSplitter;
						int position = splitter.OJOBEKOHCKMNMIJLDGIKFNKIBNCGBJCLCDDA();
						// Moves the result splitter by one pixel; for example, 300 becomes 301.
						splitter.HMGJPDEHICIKFNFNJFPCINFNKEPKLDHDHMKM(position + 1);
					}
				}
			} catch (System.Exception ex) {
				AppShell.ErrorLog.bds((object)ex, (object)"Error 12203", (object)CurrentItem, GmsManager.Severity.Normal);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void NoOpHandler(object sender, System.EventArgs e)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ResultSplitter_SplitterMoved(object sender, System.EventArgs e)
		{
			try {
				if (!SuppressSplitterEvent) {
					// The field and the setting get the same value; for example, a Height of 500
					// and a position of 380 store 120.
					ResultPanel2Height = ResultSplitter.Height - ResultSplitter.OJOBEKOHCKMNMIJLDGIKFNKIBNCGBJCLCDDA();
					GmsManager.BaseUni.SteuerungsDateiInformationen.GridSystemSplitSetsErgVsMinMax = ResultSplitter.Height - ResultSplitter.OJOBEKOHCKMNMIJLDGIKFNKIBNCGBJCLCDDA();
				}
				SuppressSplitterEvent = false;
			} catch (System.Exception ex) {
				AppShell.ErrorLog.bds((object)ex, (object)"Error 12204", (object)CurrentItem, GmsManager.Severity.Normal);
			}
		}
	}
}
