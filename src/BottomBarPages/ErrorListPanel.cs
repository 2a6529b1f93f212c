/*
 * Shows an error list held per file in the workspace as a grid, and lets the user sort it and jump
 * to an error in its source file. A row's display position maps to a list index in the same way in
 * the cell, colour, jump and timer code: it is reversed when KDNAPBKJENABNFJPMNLLMMHJOJKPNHCDBPJJ
 * is false, then passed through sortOrder. ANJOLKHDPDLMALBFAAAHGFMGINJMPNHBPNCB builds that
 * permutation for the chosen header column and refills the visible cells through
 * PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN. New lists arrive through
 * KKMBFPKFHEKGBIMIDBLJHNHBEAAFJJEIJCDC and the size handler. A jump opens the file and starts
 * jumpTimer, whose ticks set up the highlight and then stop the timer once the line is found.
 */
using Eto.Forms;
using GmsManager;
using System;
using System.Collections.Generic;

namespace BottomBarPages {
	internal partial class ErrorListPanel : GridControls.ListGrid {
		/// <summary>
		/// Workspace this panel reads from: the host tab, open document tabs
		/// (HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ) and per-file error data
		/// (ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC), all keyed by file name.
		/// </summary>
		internal WorkspaceCore.Workspace LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL;
		Eto.Forms.Panel panel;
		Eto.Forms.UITimer jumpTimer;
		Eto.Forms.ContextMenu errorContextMenu;
		/// <summary>
		/// Error entries as stored; sorting never reorders this list, only sortOrder, so a display
		/// position must always go through the direction flag and sortOrder before indexing here.
		/// </summary>
		internal List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse> AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL;

		/// <summary>
		/// Stays Success until the first tick failure, which sets it to EventError and keeps it
		/// there.
		/// </summary>
		GmsManager.ErrorType timerErrorType;

		/// <summary>
		/// Size at the last completed resize; the resize handler skips its work when the new size
		/// matches.
		/// </summary>
		Eto.Drawing.Size lastSize;

		bool disposed;
		/// <summary>
		/// Set when a jump starts and cleared when the timer finishes the highlight.
		/// </summary>
		bool jumpPending;
		/// <summary>
		/// Ticks since the current jump started; 1 triggers the highlight setup and 20 is the
		/// earliest point the timer may finish.
		/// </summary>
		int tickCount;

		int sortColumn;
		/// <summary>
		/// Maps a sorted position to a list index; empty when sortColumn is 0, which leaves the
		/// list order as it is.
		/// </summary>
		int[] sortOrder;
		/// <summary>
		/// Inverse of sortOrder: for sortOrder [2,0,1] it holds [1,2,0], giving each list index its
		/// sorted position.
		/// </summary>
		internal int[] ACLJDFIDJMOONICIKGAGOHECNNMHMBMKCMJN;
		/// <summary>
		/// File of the error being jumped to, used on each tick to look up its document tab.
		/// </summary>
		string currentFileName;

		TabStrips.TabStrip.StripTab HostWindow
		{
			get
			{
				return LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.DDHBFACPNFBPFONGDNFOFOBNGCCPJMGLAFNM;
			}
		}

		WorkspaceTrees.WorkspaceTree SecondaryView
		{
			get
			{
				return LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC;
			}
		}

		~ErrorListPanel()
		{
			if ( !Environment.HasShutdownStarted ) // not at the program's exit: its finalizers run after Eto's platform is gone
				Dispose( false );
		}

		public override void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}

		/// <summary>
		/// The disposed flag makes repeated calls do nothing; handlers are removed only on an
		/// explicit Dispose, not from the finalizer.
		/// </summary>
		void Dispose( bool disposing )
		{
			if ( disposed )
				return;

			if ( disposing )
			{
				// Base resources go first, then this panel's handlers are removed, so neither the
				// grid nor the timer calls back into a disposed panel.
				base.Dispose();

				MouseDoubleClick -= ProcessStarter_Temp8_OnDoubleClicked; ;
				// Ausschalten

				if ( jumpTimer != null )
				{
					jumpTimer.Elapsed -= CSInvite_Tick;
				}
			}

			disposed = true;
		}

		/// <summary>
		/// One timer step for a pending jump, driven by the row index in
		/// JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH. Any invalid state stops the timer and resets the
		/// count. On tick count 1 it hands the line and span to the editor and starts its timers.
		/// From count 20 on it finishes, but only once the binary search finds the line inside the
		/// editor's line table.
		/// </summary>
		void CSInvite_ToBeExecutedFirst()
		{
			string TempExtension;
			int Index;
			TextEditing.DocumentTab TempHost;
			GmsManager.LstFileFehlerStartEndeZeileNummerKlasse Eintrag;
			int Zeile;

			// Range check on the row index before it is mapped, so an empty or replaced list ends
			// the jump at once.
			if ( AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL == null || JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH >= AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL.Count || JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH < 0 )
			{
				jumpTimer.Enabled = false;
				// Aus
				tickCount = 0;
				return;
			}

			TempExtension = System.IO.Path.GetExtension( currentFileName );
			Index = JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH;

			// Descending view: with 5 entries, display row 1 maps to 5 - 1 - 1 = 3, which
			// sortOrder then maps to the stored entry.
			if ( !KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ )
				Index = AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL.Count - Index - 1;

			if ( sortOrder != null && Index < sortOrder.Length )
				Index = sortOrder[Index];

			// Stops unless the file is open in a tab, has a highlighted extension, and the mapped
			// index still fits the list.
			if ( !LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey( currentFileName )
				|| !GmsManager.BaseUni.SteuerungsDateiInformationen.SyntaxHighlightingFiles.Contains( TempExtension )
				|| AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL == null
				|| Index >= AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL.Count
				|| Index < 0 )
			{
				jumpTimer.Enabled = false;
				tickCount = 0;
				return;
			}

			// Datei finden und Vordergrund bringen
			TempHost = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[currentFileName];
			Eintrag = AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL[Index];

			// The first call runs with tickCount 0 and only reaches the search below; setup
			// happens on the second call, after Tick has raised the count to 1.
			if ( tickCount == 1 )
			{
				// begin zum scrollen und highlighting
				if ( Eintrag.FehlerPositionenStart > 0 )
					TempHost.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.DIFPLNHDPIHBHILDCKJPKPJFFJDBGDOKDCPK = true;

				TempHost.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EMDNHJBFDOKBOIDDANFJAHIKMJPEHMAFKGMP = new Tuple<int, int, int>( Eintrag.FehlerZeile, Eintrag.FehlerPositionenStart, Eintrag.FehlerPositionenEnde );
				TempHost.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = true;
				// The editor's timer counter starts at its maximum for each new highlight.
				TempHost.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Counter = TempHost.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.MaximumCounter;
				TempHost.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
				return;
			}

			// Searches the editor's line table for the error's line over its full range; a
			// negative result means not found, and the timer keeps ticking.
			Zeile = SearchAndReplace.BinarySearchCompare.MLCCGLDDKGBCLCNOHCBFCKLKCDLLFOHHPLIC( TempHost.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF, Eintrag.FehlerZeile, 0, TempHost.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF.Length - 1 );

			// Calls with counts 2 to 19 wait; this gives the editor time before the jump is
			// completed.
			if ( tickCount < 20 || Zeile < 0 || Zeile >= TempHost.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF.Length )
				return;

			TempHost.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.DIFPLNHDPIHBHILDCKJPKPJFFJDBGDOKDCPK = false;
			TempHost.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
			jumpTimer.Enabled = false;
			tickCount = 0;
			jumpPending = false;
			// ende zum scrollen und highlighting
		}

		/// <summary>
		/// Timer handler: the count rises only after a step that did not throw, so each step sees
		/// the number of earlier successful ticks.
		/// </summary>
		void CSInvite_Tick( System.Object sender, EventArgs e )
		{
			try
			{
				CSInvite_ToBeExecutedFirst();

				tickCount++;
			}
			catch ( Exception ex )
			{
				// Every failure stops the timer, but only the first is reported. timerErrorType is
				// not reset in this class, so later failures are not shown. tickCount is not
				// advanced when the call throws.
				jumpTimer.Enabled = false;

				if ( timerErrorType == GmsManager.ErrorType.Success )
				{
					timerErrorType = GmsManager.ErrorType.EventError;

					AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG( ex, "Error 14000", GmsManager.Severity.Normal, false );
				}
			}
		}

		internal override string JHJJHOODBANDDBAMMHFGEJGOAKGLNOIKHGOE( int Parameter, int Parameter2 )
		{
			GmsManager.LstFileFehlerStartEndeZeileNummerKlasse LstFileFehlerStartEndeZeileNummerEintrag;
			int FehlerPositionenStart;
			string FehlerMeldung;
			int IndexOf;

			if ( !KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ )
				Parameter2 = AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL.Count - Parameter2 - 1;

			if ( sortOrder != null && sortOrder.Length != 0 )
				Parameter2 = sortOrder[Parameter2];

			LstFileFehlerStartEndeZeileNummerEintrag = AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL[Parameter2];

			switch ( Parameter )
			{
				case 0:
				{
					FehlerPositionenStart = LstFileFehlerStartEndeZeileNummerEintrag.FehlerReihenfolgeNummer + 1;
					return FehlerPositionenStart.ToString();
				}

				case 1:
				{
					return LstFileFehlerStartEndeZeileNummerEintrag.VerzeichnisDateiName;
				}

				case 2:
				{
					FehlerPositionenStart = LstFileFehlerStartEndeZeileNummerEintrag.FehlerZeile + 1;
					return FehlerPositionenStart.ToString();
				}

				case 3:
				{
					FehlerPositionenStart = LstFileFehlerStartEndeZeileNummerEintrag.FehlerPositionenEnde + 2;
					return FehlerPositionenStart.ToString();
				}

				case 4:
				{
					return LstFileFehlerStartEndeZeileNummerEintrag.BratezaFehlerNummer.ToString();
				}

				case 5:
				{
					if ( LstFileFehlerStartEndeZeileNummerEintrag.BratezaFehlerNummer >= LanguageData.ErrorMessageTable.ONFKBIKDHPGELMIPAIFLMEPMMNJCEJPHDNLB().Length )
						return null;

					FehlerMeldung = LanguageData.ErrorMessageTable.ONFKBIKDHPGELMIPAIFLMEPMMNJCEJPHDNLB()[LstFileFehlerStartEndeZeileNummerEintrag.BratezaFehlerNummer];

					if ( FehlerMeldung == null )
						return "";

					// Only the text before the first line feed is shown, so "A\nB" gives "A".
					IndexOf = FehlerMeldung.IndexOf( '\n' ); // nur Zeilenende

					if ( IndexOf == -1 )
						return FehlerMeldung;

					return FehlerMeldung.Substring( 0, IndexOf );
				}

				default:
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Rebuilds the cell strings and row colours for the rows in view, from the first visible
		/// row FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() up to the lesser of that row plus the visible
		/// count and the entry count. With first row 10, 8 visible and 15 entries, it fills rows 10
		/// to 14, five cells per column, with a colour array of six. The grid starts as six empty
		/// columns, so any early return leaves it blank.
		/// </summary>
		internal override void PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN()
		{
			int LetzterBereich;
			int SpaltenIndex;
			int ZeilenIndex;
			int FehlerIndex;

			NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL = new string[6][];

			for ( SpaltenIndex = 0; SpaltenIndex < 6; SpaltenIndex++ )
				NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[SpaltenIndex] = new string[0];

			// Row count stays 1 when there is no list, and otherwise becomes the entry count
			// below.
			JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA = 1;

			if ( JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null )
				return;

			// The list is taken again from the workspace for the current key, replacing whatever
			// the panel held.
			if ( !LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey( JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD ) )
				return;

			AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD].AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL;

			JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA = ( null == AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL ? 1 : AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL.Count );

			// When the first visible row lies past the end of a shorter list, the view scrolls
			// back to row 0 before the range is worked out.
			if ( null != AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL && FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() > AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL.Count )
				NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL( ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value = 0 );

			LetzterBereich = GmsManager.MathBase.Min( FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK(), ( null == AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL ? 0 : AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL.Count ) );

			MNINKKIHMIMMBJOMMIHHADPAILADNHNJKLDG = new Eto.Drawing.Color[LetzterBereich - FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + 1];

			for ( ZeilenIndex = GmsManager.MathBase.Max( FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA(), 0 ); ZeilenIndex < LetzterBereich; ZeilenIndex++ )
			{
				// Normal errors are red and all others are saddle brown. The row goes through the
				// same direction and sort mapping as its cells, so it takes the colour of the entry
				// it shows.
				FehlerIndex = KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ ? ZeilenIndex : AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL.Count - ZeilenIndex - 1;

				if ( sortOrder != null && sortOrder.Length != 0 )
					FehlerIndex = sortOrder[FehlerIndex];

				MNINKKIHMIMMBJOMMIHHADPAILADNHNJKLDG[ZeilenIndex - FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA()] = AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL[FehlerIndex].fixedNormalErrorType == GmsManager.FixedNormalErrorType.normalError ? Eto.Drawing.Colors.Red : Eto.Drawing.Colors.SaddleBrown;
			}

			// No rows in range, so the columns stay empty.
			if ( LetzterBereich <= 0 || LetzterBereich < FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() )
				return;

			for ( SpaltenIndex = 0; SpaltenIndex < 6; SpaltenIndex++ )
			{
				NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[SpaltenIndex] = new string[LetzterBereich - FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA()];

				for ( ZeilenIndex = FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA(); ZeilenIndex < LetzterBereich; ZeilenIndex++ )
				{
					// The first failing cell is logged and ends the rebuild; later cells in that
					// column and all later columns stay null or empty.
					try
					{
						NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[SpaltenIndex][ZeilenIndex - FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA()] = JHJJHOODBANDDBAMMHFGEJGOAKGLNOIKHGOE( SpaltenIndex, ZeilenIndex );
					}
					catch ( Exception ex )
					{
						AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG( ex, "Error 1501", GmsManager.Severity.Normal, false );

						return;
					}
				}
			}
		}

		/// <summary>
		/// Loads a new error list. With no list, or with no visible rows, it only keeps the list
		/// for the size handler to load once rows are in view, reports zero errors and refreshes
		/// the host.
		/// </summary>
		internal void KKMBFPKFHEKGBIMIDBLJHNHBEAAFJJEIJCDC( ref List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse> LstFileFehlerStartEndeZeileNummerListe )
		{
			if ( LstFileFehlerStartEndeZeileNummerListe == null || EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() <= 0 )
			{
				AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL = LstFileFehlerStartEndeZeileNummerListe;
				HostWindow.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN = "Errors: 0";
				HostWindow.KCHNAFEBDEHJOLODHDDBOBBIAFJGFPOOHIHG( HostWindow.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN, false );
				HostWindow.OFFBOLEEKGLEMMDMEMJFMNNFHNIIKINPHOKB.NOFIINAGDGEPNNJFAKKELBLHLFKDIGJOKKPO();
				HostWindow.OFFBOLEEKGLEMMDMEMJFMNNFHNIIKINPHOKB.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.Invalidate();
				return;
			}

			// The scroll bar state and width are settled before its maximum and position are set.
			DatagridviewWiederherstellen( LstFileFehlerStartEndeZeileNummerListe );

			ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum = LstFileFehlerStartEndeZeileNummerListe.Count;

			if ( LstFileFehlerStartEndeZeileNummerListe.Count > 0 )
				ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.EAGANLCNJHAFOEOIEAKBNIEHCKKELEMBAJDB( PFBAPPDGPPGPKFFNPACMEIICNGLDCGEHBBFB() - 1 );

			// Sorting by the current column also stores the list as the panel's list and refreshes
			// the visible cells.
			ANJOLKHDPDLMALBFAAAHGFMGINJMPNHBPNCB( ref LstFileFehlerStartEndeZeileNummerListe );

			HostWindow.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN = "Errors: " + LstFileFehlerStartEndeZeileNummerListe.Count;
			HostWindow.KCHNAFEBDEHJOLODHDDBOBBIAFJGFPOOHIHG( HostWindow.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN, false );
			GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();
			HostWindow.OFFBOLEEKGLEMMDMEMJFMNNFHNIIKINPHOKB.NOFIINAGDGEPNNJFAKKELBLHLFKDIGJOKKPO();
			HostWindow.OFFBOLEEKGLEMMDMEMJFMNNFHNIIKINPHOKB.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.Invalidate();
			// Restarts CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI after every load.
			CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
		}

		protected override void OnPaint( Eto.Forms.PaintEventArgs Args )
		{
			base.OnPaint( Args );
		}

		void DatagridviewWiederherstellen( System.Collections.Generic.List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse> LstFileFehlerStartEndeZeileNummerListe ) // Stellt die Größe des DataGridVIews wieder her, evt Format auf Default-Wert setze
		{
			// DataGridIstSichtbar is always true on the OS file system; elsewhere it needs a list
			// with more entries than the visible row count minus 2, so 10 visible rows need at
			// least 9 entries.
			bool DataGridIstSichtbar = GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.OS
				|| LstFileFehlerStartEndeZeileNummerListe != null && EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() - 2 < LstFileFehlerStartEndeZeileNummerListe.Count;

			// The width changes only when the state actually flips, and is never set below 1.
			if ( HJIMDAOIIFLEELFDDMMNHHOPGMPICOGHLFKA() != DataGridIstSichtbar )
			{
				BJOAOIAMOBKAHBNCKBCJEGBJMNIMFHCJGAJB( DataGridIstSichtbar );
				Width = GmsManager.MathBase.Max( HostWindow.EILLHFIFNEEENJCBLHNCLDNLAIIAGAPJOFHE.Width - ( DataGridIstSichtbar ? ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Width : 0 ), 1 );
			}
		}

		/// <summary>
		/// Resize handler: on a real size change it relays the width, minus the scroll bar when one
		/// is shown, reloads the kept list and restores the scroll state. The size is stored last,
		/// so a failed pass is tried again on the next resize.
		/// </summary>
		internal override void MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB( object Sender, EventArgs e )
		{
			try
			{
				if ( lastSize.Width == DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Width && lastSize.Height == DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Height )
					return;

				base.MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB( Sender, e );

				BottomBar.ECKLNLIPKFFHKNBPLBDHOABBGBAKBENLIDAF( DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Width - ( HJIMDAOIIFLEELFDDMMNHHOPGMPICOGHLFKA() ? AppShell.PanelScrollBar.OJABAGLPLNLDBHCMJDBPBEADKDDIOFFKKGBD : 0 ),
				out CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC );

				// The list kept while no row was in view is loaded, with its count in the title.
				KKMBFPKFHEKGBIMIDBLJHNHBEAAFJJEIJCDC( ref AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL );
				GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();
				ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.EAGANLCNJHAFOEOIEAKBNIEHCKKELEMBAJDB( PFBAPPDGPPGPKFFNPACMEIICNGLDCGEHBBFB() - 1 );
				DatagridviewWiederherstellen( AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL );
				CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;

				lastSize = DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Size;
			}
			catch ( Exception ex )
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG( ex, "Error 14001", GmsManager.Severity.Normal, false );
			}
		}

		/// <summary>
		/// Reorders the list in place so slot i holds the entry that was at HilfsArray[i]: [A,B,C]
		/// with [2,0,1] becomes [C,A,B]. The copy goes through a separate array because writing
		/// straight into the list would overwrite entries still to be read. Slots past
		/// HilfsArray.Length stay as they were.
		/// </summary>
		void ApplySortOrder( ref List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse> LstFileFehlerStartEndeZeileNummerListe, int[] HilfsArray )
		{
			int i;
			int j;
			GmsManager.LstFileFehlerStartEndeZeileNummerKlasse[] HilfsLstFileFehlerStartEndeZeileNummerListe;

			HilfsLstFileFehlerStartEndeZeileNummerListe = new GmsManager.LstFileFehlerStartEndeZeileNummerKlasse[LstFileFehlerStartEndeZeileNummerListe.Count];

			for ( i = 0; i < HilfsArray.Length; i++ )
				HilfsLstFileFehlerStartEndeZeileNummerListe[i] = LstFileFehlerStartEndeZeileNummerListe[HilfsArray[i]];

			for ( j = 0; j < HilfsArray.Length; j++ )
				LstFileFehlerStartEndeZeileNummerListe[j] = HilfsLstFileFehlerStartEndeZeileNummerListe[j];
		}

		internal void ANJOLKHDPDLMALBFAAAHGFMGINJMPNHBPNCB( ref List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse> LstFileFehlerStartEndeZeileNummerListe )
		{
			int[] Hilfsarray;
			int HilfsVariableMax;
			int i;

			if ( LstFileFehlerStartEndeZeileNummerListe == null )
				return;

			Hilfsarray = new int[0];
			HilfsVariableMax = 0;

			switch ( sortColumn )
			{
				case 0:
				{
					// Column 0 shows the list in stored order.
					sortOrder = new int[0]; // Sortierung Stoppen
					break;
				}

				case 1:
				{
					string[] hilfssterArray = new string[LstFileFehlerStartEndeZeileNummerListe.Count];
					Hilfsarray = new int[LstFileFehlerStartEndeZeileNummerListe.Count];

					for ( i = 0; i < LstFileFehlerStartEndeZeileNummerListe.Count; i++ )
					{
						hilfssterArray[i] = LstFileFehlerStartEndeZeileNummerListe[i].VerzeichnisDateiName;
						Hilfsarray[i] = i;
					}

					AppShell.KeyedArraySorter.DDKOHMMJJIDJMEIGGIOHPJHLGBHGGADHNHIG( hilfssterArray, Hilfsarray );
					break;
				}

				case 2:
				{
					int[] HilfsArray2 = new int[LstFileFehlerStartEndeZeileNummerListe.Count];

					for ( i = 0; i < LstFileFehlerStartEndeZeileNummerListe.Count; i++ )
					{
						int XFehlerZeile = LstFileFehlerStartEndeZeileNummerListe[i].FehlerZeile;
						HilfsArray2[i] = XFehlerZeile;
						HilfsVariableMax = GmsManager.MathBase.Max( HilfsVariableMax, XFehlerZeile );
					}

					Hilfsarray = AppShell.RecordSort.BHDDACFGAOEANHHMHCOBCPPHNCIBMJNLKKND( HilfsArray2, HilfsVariableMax + 1 );
					break;
				}

				case 3:
				{
					int[] HilfsArray3 = new int[LstFileFehlerStartEndeZeileNummerListe.Count];

					for ( i = 0; i < LstFileFehlerStartEndeZeileNummerListe.Count; i++ )
					{
						int XFehlerPositionenEnde = LstFileFehlerStartEndeZeileNummerListe[i].FehlerPositionenEnde;
						HilfsArray3[i] = XFehlerPositionenEnde;
						HilfsVariableMax = GmsManager.MathBase.Max( HilfsVariableMax, XFehlerPositionenEnde );
					}

					Hilfsarray = AppShell.RecordSort.BHDDACFGAOEANHHMHCOBCPPHNCIBMJNLKKND( HilfsArray3, HilfsVariableMax + 1 );
					break;
				}

				case 4:
				{
					int[] HilfsArray = new int[LstFileFehlerStartEndeZeileNummerListe.Count];

					for ( i = 0; i < LstFileFehlerStartEndeZeileNummerListe.Count; i++ )
					{
						int XBratezaFehlerNummer = LstFileFehlerStartEndeZeileNummerListe[i].BratezaFehlerNummer;
						HilfsArray[i] = XBratezaFehlerNummer;
						HilfsVariableMax = GmsManager.MathBase.Max( HilfsVariableMax, XBratezaFehlerNummer );
					}

					Hilfsarray = AppShell.RecordSort.BHDDACFGAOEANHHMHCOBCPPHNCIBMJNLKKND( HilfsArray, HilfsVariableMax + 1 );
					break;
				}

				case 5:
				{
					string[] hlArray = new string[LstFileFehlerStartEndeZeileNummerListe.Count];
					Hilfsarray = new int[LstFileFehlerStartEndeZeileNummerListe.Count];

					for ( i = 0; i < LstFileFehlerStartEndeZeileNummerListe.Count; i++ )
					{
						// A number past the message table has no text, as in the cell.
						hlArray[i] = LstFileFehlerStartEndeZeileNummerListe[i].BratezaFehlerNummer < LanguageData.ErrorMessageTable.ONFKBIKDHPGELMIPAIFLMEPMMNJCEJPHDNLB().Length ? LanguageData.ErrorMessageTable.ONFKBIKDHPGELMIPAIFLMEPMMNJCEJPHDNLB()[LstFileFehlerStartEndeZeileNummerListe[i].BratezaFehlerNummer] : null;
						Hilfsarray[i] = i;
					}

					AppShell.KeyedArraySorter.DDKOHMMJJIDJMEIGGIOHPJHLGBHGGADHNHIG( hlArray, Hilfsarray );
					break;
				}
			}

			if ( sortColumn == 0 )
			{
				sortOrder = new int[0];
				ACLJDFIDJMOONICIKGAGOHECNNMHMBMKCMJN = new int[0];
			}
			else if ( sortColumn >= 1 && sortColumn <= 5 )
			{
				sortOrder = Hilfsarray;
				ACLJDFIDJMOONICIKGAGOHECNNMHMBMKCMJN = new int[Hilfsarray.Length];

				// Fills the inverse permutation from the new order.
				for ( i = 0; i < sortOrder.Length; i++ )
					ACLJDFIDJMOONICIKGAGOHECNNMHMBMKCMJN[Hilfsarray[i]] = i;
			}

			AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL = LstFileFehlerStartEndeZeileNummerListe;

			// The list is written back only when there is a current key that already has an entry.
			if ( JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null
				&& LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey( JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD ) )
			{
				LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD].AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL = LstFileFehlerStartEndeZeileNummerListe;
			}

			PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN(); // update sichtbaren teil
		}

		/// <summary>
		/// Builds the right-click menu for the hit cell. Row 0 is the header, so a hit on it or a
		/// miss (-1) gives no menu. "Jump to error" is offered only when the selection is a single
		/// range covering one row; "Copy" is always added.
		/// </summary>
		void BuildContextMenu( Eto.Forms.MouseEventArgs e )
		{
			int i_x = -1;
			int i_y = -1;
			int FehlerIndex;

			if ( ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ != null )
				LBKJHOCKMFNHNBPHJFNLHFGAEMNLNHLENCMA( e.X, e.Y, out i_x, out i_y );

			LMDGCFPNHKLCIPECIJJJICKCHBKIBHMGLLEB( i_x, i_y );

			// Maps the hit row to a list position: first visible row 10, hit row 3 gives 12.
			FehlerIndex = i_y + FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() - 1;
			errorContextMenu = new Eto.Forms.ContextMenu();

			if ( FehlerIndex <= -1 )
			{
				errorContextMenu = null;
				return;
			}

			if ( KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count == 1 && KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Oben == KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Unten )
				errorContextMenu.Items.Add( "Jump to error", (Eto.Drawing.Image)null, new EventHandler<EventArgs>( DNPEEMFMAOLFCBAECENBMPFPMLDGMOBLAOPF ) );

			errorContextMenu.Items.Add( "Copy", GmsManager.ImageAndFontBase.ToolTipImages["Copy"], new EventHandler<EventArgs>( BDCANNFKMLDBDGFIDHCMHNIGJCIBNCHECLBP ) );

			if ( GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.OS )
				Invalidate();
		}

		/// <summary>
		/// Mouse-down handler: only the alternate button builds the menu. On Linux it is attached
		/// as the control's ContextMenu, which also clears it when the build left it null;
		/// elsewhere it is shown directly when one was built.
		/// </summary>
		internal override void FELAGMNEPKEEELDOPOCKOJGJPAACCFHEGKEE( object Sender, Eto.Forms.MouseEventArgs e )
		{
			try
			{
				base.FELAGMNEPKEEELDOPOCKOJGJPAACCFHEGKEE( Sender, e );

				if ( e.Buttons != Eto.Forms.MouseButtons.Alternate )
					return;

				BuildContextMenu( e );

				if ( GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux )
					ContextMenu = errorContextMenu;
				else if ( errorContextMenu != null )
					errorContextMenu.Show( this );
			}
			catch ( Exception ex )
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG( ex, "Error GEL1081", GmsManager.Severity.Normal, false );
			}
		}

		/// <summary>
		/// Mouse-up handler. When FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP is set, it ends that state,
		/// refreshes and releases the lock. Otherwise a header click whose release point equals the
		/// stored press point sorts by that column. Clicking the column already in use flips the
		/// direction, while a new column starts in forward order. The view scrolls to row 0 before
		/// the list is resorted.
		/// </summary>
		internal override void KGHBKMJFDIOBFHIMKOLLLMFACHBOHPAIAEEK( object Sender, Eto.Forms.MouseEventArgs e )
		{
			int i_y, i_x;
			List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse> LstFileFehlerStartEndeZeileNummerListe;
			try
			{
				if ( FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP > -1 )
				{
					PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
					Cursor = Eto.Forms.Cursors.Arrow;
					CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
					FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP = -1;
					JIHOKMJLMLEFIBALANLECCKMNCPLEKNFMIGE = false; // Sperre wird Aufgehoben
					return;
				}

				FLHOAMMMHLIKAAENCIFMHMOFLECMJKMOECDA( e, false, out i_y, out i_x );

				if ( i_y == 0
					&& i_x > -1
					&& MPFLLONANIAACCHAAHILIFMAOFFKNBMFKAFI.X == e.X
					&& MPFLLONANIAACCHAAHILIFMAOFFKNBMFKAFI.Y == e.Y
					&& JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null )
				{
					NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL( ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value = 0 );

					if ( sortColumn != i_x )
						KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ = true;
					else
						KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ = !KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ;

					sortColumn = i_x;

					if ( LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey( JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD ) )
					{
						LstFileFehlerStartEndeZeileNummerListe = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD].AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL;

						ANJOLKHDPDLMALBFAAAHGFMGINJMPNHBPNCB( ref LstFileFehlerStartEndeZeileNummerListe );
					}
				}

				// Refreshes the cells after every release, whether or not a sort took place.
				PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
				CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
			}
			catch ( Exception ex )
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG( ex, "Error 14002", GmsManager.Severity.Normal, true );
			}
		}

		/// <summary>
		/// Jumps to the error at display row FehlerIndex. The row is mapped to an entry and its
		/// file is opened, then the editor is given the line and span. If the file has no error
		/// data yet, it is given the current file's compile entry, either through the workspace
		/// call or by adding it directly. The panel then switches to that file's list and starts
		/// jumpTimer with a count of 0 to finish the highlight.
		/// </summary>
		void JumpToError( int FehlerIndex, bool SetFocus )
		{
			int Index;
			string Dateiname;
			int FehlerZeile;
			int FehlerPositionenStart;
			int FehlerPositionenEnde;
			CompileResults.CompileFileInfo Eintrag;

			if ( FehlerIndex >= AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL.Count )
				return;

			// Stops any jump already running so its ticks do not mix with this one.
			if ( jumpTimer != null )
				jumpTimer.Enabled = false;

			tickCount = 0;

			Index = FehlerIndex;

			if ( !KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ )
				Index = AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL.Count - Index - 1;

			if ( sortOrder != null && Index < sortOrder.Length )
				Index = sortOrder[Index];

			Dateiname = AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL[Index].VerzeichnisDateiName;
			FehlerZeile = AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL[Index].FehlerZeile;
			FehlerPositionenStart = AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL[Index].FehlerPositionenStart;
			FehlerPositionenEnde = AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL[Index].FehlerPositionenEnde;

			if ( !LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey( JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD ) )
				return;

			Eintrag = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD];

			// Datei finden und Vordergrund bringen
			LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PPBFKKNNKPFMCHLHEKNPGJCBMLFBBHPLMDNP( new string[] { Dateiname }, false );

			LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[Dateiname].PMBEEFHOJFJAFDOCLLBBOGHGFPONDBOEHJAK( FehlerZeile, FehlerPositionenStart, FehlerPositionenEnde );

			if ( !LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey( Dateiname ) )
			{
				if ( LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.HLNMHMBCEDILDPBLCOBBJDOEKNNJKHEKCMPL( Dateiname ) )
					LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HHGABOPIAEOGIIDFLBAAFHNEMMEIBBAJAJAH( Dateiname, Eintrag );
				else
					LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.Add( Dateiname, Eintrag );
			}

			// From here on, the rows and the timer step index into the target file's list.
			AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[Dateiname].AICBCAOOBHNMCMLMLKJCPFCBFFANGHJMBEPL;

			jumpPending = true;
			currentFileName = Dateiname;

			jumpTimer.Enabled = false;
			// The editor's timer is stopped before jumpTimer restarts, so the tick at count 1 is
			// the one that restarts it.
			LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[Dateiname].DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = false;
			jumpTimer.Enabled = true;
			// Ein

			if ( SetFocus )
			{
				// With SetFocus, the editor gets focus, its KlammerPositionUndEbeneStruct lists
				// are reset to empty, and its timer runs at once.
				LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[Dateiname].DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
				LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[Dateiname].MAMPNADBPLLPIAEPLCLMMCCOGPBKNHIECDNJ = new List<List<GmsManager.KlammerPositionUndEbeneStruct>>();
				LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[Dateiname].DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = true;
			}
		}

		protected override void OnTextInput( Eto.Forms.TextInputEventArgs e )
		{
			try
			{
				// Enter jumps only when the selection is one range covering one row.
				if ( e.KeyChar == '\r'
					&& KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI != null
					&& KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count == 1
					&& KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Oben == KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Unten )
				{
					// Oben - 1 converts the selected row to an error position, using the same
					// one-row offset as the mouse paths, and the jump leaves focus where it is.
					JumpToError( KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Oben - 1, false );
				}

				base.OnTextInput( e );
			}
			catch ( Exception ex )
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG( ex, "Error 14003", GmsManager.Severity.Normal, false );
			}
		}

		void ProcessStarter_Temp8_OnDoubleClicked( object Sender, Eto.Forms.MouseEventArgs e )
		{
			int FehlerIndex;
			try
			{
				int i_y = -1;
				int i_x = -1;

				if ( ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ != null )
					LBKJHOCKMFNHNBPHJFNLHFGAEMNLNHLENCMA( e.X, e.Y, out i_x, out i_y );

				FehlerIndex = FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + i_y - 1;

				// Row 0 is the header and -1 a miss; only a hit on an error row jumps.
				if ( i_y > 0 )
					JumpToError( FehlerIndex, true );

				// The event is marked handled whether or not a jump happened.
				e.Handled = true;
			}
			catch ( Exception ex )
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG( ex, "Error 14004", GmsManager.Severity.Normal, true );
			}
		}
	}
}
