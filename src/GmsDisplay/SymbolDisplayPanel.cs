/*
 * Part of a partial display panel that loads GDX data for one symbol and keeps its views in step
 * with the active run. Initialize must run first: it stores the session, symbol name and slot,
 * copies chart styles and hide thresholds from settings, reads the data file, and builds the
 * parsed data and a load timer. ShowSymbol later swaps in a fresh statistics calculator and
 * renderer for the chosen symbol. The timer tick and file-change handlers react afterwards, and
 * each logs exceptions through AppShell.ErrorLog.bds with its own error code instead of throwing.
 */
using System;
using System.Linq;
using Eto.Forms;
using GmsManager;
using System.IO;
using System.Runtime.CompilerServices;

namespace GmsDisplay
{
	internal partial class SymbolDisplayPanel : IDisposable
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		void OnRefreshTimerTick(object sender, EventArgs e)
		{
			// The checks run in order. An inactive workspace, or a current run other than runId,
			// only disables the refresh button.
			try
			{
				if (!session.Workspace.IsActive)
				{
					refreshButton.Enabled = false;
					return;
				}
				if (session.Workspace.Model.Runs.GetCurrent() == null || session.Workspace.Model.Runs.GetCurrent().Id != runId)
				{
					refreshButton.Enabled = false;
					return;
				}
				// Leaving here skips the button change, so the refresh button keeps its state.
				if (display.Width <= -1 || display.Height <= -1)
				{
					return;
				}
				refreshButton.Enabled = false;
				// Views are reset only when the first overlay item's bounds width is zero or less.
				// Any positive width leaves them untouched.
				if (overlayView.Items == null || overlayView.Items.Length == 0 || overlayView.Items[0].Bounds.Width > 0)
				{
					return;
				}
				OverlayView.OverlayItem[] overlayItems = overlayView.Items;
				OverlayView.OverlayItem overlayItem;
				for (int i = 0; i < overlayItems.Length; i++)
				{
					overlayItem = overlayItems[i];
					overlayItem.View.Reset();
					overlayItem.View.Refresh();
					overlayItem.View.Button.Enabled = true;
				}
			}
			catch (Exception ex)
			{
				AppShell.ErrorLog.bds(ex, "Error GV1081", this, Severity.Normal);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Initialize(GmsCore.GmsSession session, string symbolName, SymbolLayout.SymbolSlot slot)
		{
			SteuerungsDateiInformationenStruct settings;
			string readerMessage;
			GdxReader reader;
			int readState;
			string uelPath;
			string dataDirectory;
			string latestFile;
			DateTime latestCreation;
			DateTime created;
			FileInfo[] files;
			SymbolDataParser parsed;

			this.session = session;
			this.symbolName = symbolName;
			PrepareDisplay();
			filePattern = session.FilePattern;
			this.slot = slot;
			// ApplySettings runs before GetSettings, so the style and hide-threshold fields below
			// come from the settings just applied.
			ApplySettings(BaseUni.SteuerungsDateiInformationen);
			settings = GetSettings();
			titleStyle = ParseStyle(settings.GridSystemChartStyleTitle);
			chartScale = ParseStyle(settings.GridSystemChartScale);
			captionXStyle = ParseStyle(settings.GridSystemChartStyleCaptionX);
			captionYStyle = ParseStyle(settings.GridSystemChartStyleCaptionY);
			labelsXStyle = ParseStyle(settings.GridSystemChartStyleLabelsX);
			labelsYStyle = ParseStyle(settings.GridSystemChartStyleLabelsY);
			showDefaults = settings.ShowDefaultsTrue;
			hideBelow = settings.HideBelowTrue;
			hideAbove = settings.HideAboveTrue;
			hideBetween = settings.HideBetweenTrue;
			hideAboveValue = settings.HideAboveValue;
			hideBelowValue = settings.HideBelowValue;
			hideBetweenLower = settings.HideBetweenLower;
			hideBetweenUpper = settings.HideBetweenUpper;
			minMaxMeanValues = GetSettings().MinMaxMeanWerte.ToArray();
			statistics = new StatisticsCalculator(session, minMaxMeanValues, out statisticsInfo);
			contextMenu = new SymbolMenus.SymbolContextMenu(this);

			// The reader is tried in order: the UEL file, then the newest matching file in the
			// data directory, then defaultDataFile. A nonzero return from Read stops Initialize,
			// leaving symbolData, symbolLabels and loadTimer unassigned.
			readerMessage = "";
			reader = new GmsCore.GdxReader(session, ref readerMessage);
			readState = 0;
			uelPath = PathBuilder.Build(this, "UEL");
			dataDirectory = PathBuilder.Build(this, "");

			if (File.Exists(uelPath + ".gdx"))
			{
				if (reader.Read(uelPath + ".gdx", ref readState) != 0)
				{
					return;
				}
			}
			else if (Directory.Exists(dataDirectory))
			{
				latestFile = null;
				// This is the earliest possible DateTime, so any real creation time beats it.
				// Because the comparison is strict, the first file seen wins a tie.
				latestCreation = new DateTime(1, 1, 1);
				// The search is recursive, so matching files in subfolders count too.
				files = new DirectoryInfo(dataDirectory).GetFiles("*~2.gdx", SearchOption.AllDirectories);
				for (int i = 0; i < files.Length; i++)
				{
					created = File.GetCreationTime(files[i].FullName);
					if (created > latestCreation)
					{
						latestFile = files[i].FullName;
						latestCreation = created;
					}
				}

				if (latestFile != null)
				{
					if (reader.Read(latestFile, ref readState) != 0)
					{
						return;
					}
				}
				else if (reader.Read(defaultDataFile, ref readState) != 0)
				{
					return;
				}
			}
			else if (reader.Read(defaultDataFile, ref readState) != 0)
			{
				return;
			}

			parsed = new SymbolDataParser(this, reader);
			// Parsing finishes before the reader is closed, so symbolData and symbolLabels come
			// from the parser's result, not from the reader.
			reader.Close();
			symbolData = parsed.Data;
			symbolLabels = parsed.Labels;
			loadTimer = new UITimer();
			loadTimer.Elapsed += this.OnLoadTimerElapsed;
			// The interval is 10 ms. This method only sets it; nothing here starts the timer.
			loadTimer.Interval = 10;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ShowSymbol(string text, BratezaSymbolVereinfachtStruct symbol, string description)
		{
			this.description = description;
			this.symbol = symbol;
			symbolTitle = BuildTitle(this.symbol);
			// The old statistics calculator is closed and the old renderer disposed before their
			// replacements are built.
			try
			{
				if (statistics != null)
				{
					statistics.Close();
				}
				if (renderer != null)
				{
					renderer.Dispose();
				}

				int decimalCount;
				// "Max" becomes -1. Other text goes to int.Parse, so "3" gives 3, while
				// non-numeric text throws and jumps to the catch, skipping the remaining setup.
				if (BaseUni.SteuerungsDateiInformationen.DecimalCount == "Max")
				{
					decimalCount = -1;
				}
				else
				{
					decimalCount = int.Parse(BaseUni.SteuerungsDateiInformationen.DecimalCount);
				}

				int relativeDecimalCount;
				if (BaseUni.SteuerungsDateiInformationen.RelativeDecimalCount == "Max")
				{
					relativeDecimalCount = -1;
				}
				else
				{
					relativeDecimalCount = int.Parse(BaseUni.SteuerungsDateiInformationen.RelativeDecimalCount);
				}

				display.RelativeDisplay = display.GetRelativeDisplay(this.symbol.SymbolTyp);
				overlayView.Assign(slot.Index, this.symbol);
				if (session.Workspace.IsActive)
				{
					Model.Invalidate();
				}
				statistics = new StatisticsCalculator(session, minMaxMeanValues, out statisticsInfo);
				// The renderer is sized to the panel's current client width and takes the
				// display's font, colours and format.
				renderer = new SymbolRendering.SymbolRenderer(this, this.symbol, GetClientSize().Width, display.Font, display.ForeColor, display.BackColor, display.GetFormat(), decimalCount, relativeDecimalCount);
			}
			catch (Exception ex)
			{
				AppShell.ErrorLog.bds(ex, "Error 2011", this, Severity.Normal);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void PrepareDisplay()
		{

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void OnDataFileChanged(object sender, GmsManager.FileSystemEventArgs e)
		{
			try
			{
				session.SyncWithUI(() =>
				{
					// ChangeTracker's count is read, and one less is written into
					// session.ChangeTracker. For example, 3 becomes 2, and 0 becomes -1. Once the
					// read value is -1, nothing is written.
					if (ChangeTracker.PendingCount > -1)
					{
						session.ChangeTracker.PendingCount = ChangeTracker.PendingCount - 1;
					}
				});
			}
			catch (Exception ex)
			{
				AppShell.ErrorLog.bds(ex, "Error 12201", this, Severity.Normal);
			}
		}
	}
}
