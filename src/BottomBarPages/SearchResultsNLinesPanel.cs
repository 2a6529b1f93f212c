/*
 * Shows a list of search results as a grid with six columns and lets the user open the file of a
 * result at its line and position. Rows are not stored as text: each cell is built on demand from
 * the entry it maps to, after an optional reversal and the permutation in sortOrder, and only the
 * rows in view are cached. Double-click, Enter or the context menu call JumpToSearchResult, which
 * opens the file, selects the hit and writes its path into currentFile. MarkSearchResult then
 * works over later searchTimer ticks on that file's editor tab until the counter reaches
 * MAX_SEARCH_COUNTER. The resize, scroll and header-click handlers refill the cache and enable
 * CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI after every change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

using Eto.Forms;
using Eto.Drawing;

using GmsManager;

namespace BottomBarPages
{
	partial class SearchResultsNLinesPanel : GridControls.ListGrid
	{
		/// <summary>
		/// Column indexes shared by the cell-text switch and the sort switch, so a new column needs
		/// a case in both and a larger COLUMNCOUNT.
		/// </summary>
		private const int NUMBERSTRING = 0;
		private const int FILESTRING = 1;
		private const int LINESNUMBERSTRING = 2;
		private const int POSITIONSTRING = 3;
		private const int INFORMATIONSTRING = 4;
		private const int LINESTRING = 5;
		private const int COLUMNCOUNT = 6;
		/// <summary>
		/// Number of searchTimer ticks, counted in NFODNOFMLAIFGOKLPPHOMPLGLFHBILBDLJCH, before
		/// MarkSearchResult ends the mark and stops the timer.
		/// </summary>
		private const int MAX_SEARCH_COUNTER = 20;

		internal WorkspaceCore.Workspace mainForm;
		private TabStrips.TabStrip.StripTab tabSearchResults;
		internal Eto.Forms.Panel contentPanel;
		private Eto.Forms.UITimer searchTimer;
		private Eto.Forms.ContextMenu resultContextMenu;
		/// <summary>
		/// The result entries; every grid row index is turned into an index of this list before it
		/// is read.
		/// </summary>
		internal List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse> FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL;
		private GmsManager.ErrorType timerError;
		private Eto.Drawing.Size lastSize;
		private bool isDisposed;
		/// <summary>
		/// Column of the last header-click sort; a second click on it flips
		/// KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ instead of restarting at true.
		/// </summary>
		internal int sortColumn;
		/// <summary>
		/// Counts timer ticks of the current mark; reset to 0 when the mark ends or is abandoned.
		/// </summary>
		internal int NFODNOFMLAIFGOKLPPHOMPLGLFHBILBDLJCH;
		/// <summary>
		/// Maps a row position, taken after any reversal, to a list index; an empty array means
		/// list order.
		/// </summary>
		private int[] sortOrder;
		/// <summary>
		/// This is the reverse of sortOrder, indexed by list index. For example, sortOrder [2, 0,
		/// 1] gives ACLJDFIDJMOONICIKGAGOHECNNMHMBMKCMJN [1, 2, 0].
		/// </summary>
		internal int[] ACLJDFIDJMOONICIKGAGOHECNNMHMBMKCMJN;
		/// <summary>
		/// Path written through the ref argument of JumpToSearchResult; MarkSearchResult looks up
		/// this file's tab.
		/// </summary>
		private string currentFile;

		~SearchResultsNLinesPanel()
		{
			if (!Environment.HasShutdownStarted) // not at the program's exit: its finalizers run after Eto's platform is gone
				Dispose(false);
		}

		public override void Dispose()
		{
			Dispose(true);

			// All release work is done, so the finalizer would only repeat the isDisposed check.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// With disposing false, only isDisposed is set; handlers and the base grid are released
		/// only from the public Dispose, and the flag turns any later call into a no-op.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!isDisposed)
			{
				if (disposing)
				{
					MouseDoubleClick -= SearchResults_MouseDoubleClick;

					// The timer may never have been created, so it is unhooked only when present.
					if (searchTimer != null) searchTimer.Elapsed -= SearchTimer_Elapsed;
					
					base.Dispose();
				}

				isDisposed = true;
			}
		}

		/// <summary>
		/// One step of the mark per tick. After a failure the timer is stopped and only the first
		/// failure in a row is logged; a successful tick resets timerError, so a later failure is
		/// logged again.
		/// </summary>
		private void SearchTimer_Elapsed(object sender, EventArgs args)
		{
			try
			{
				MarkSearchResult();

				// Raised only after a step that did not throw, so a failing tick does not advance
				// the mark.
				NFODNOFMLAIFGOKLPPHOMPLGLFHBILBDLJCH++;
				timerError = GmsManager.ErrorType.none;
			}
			catch (Exception e)
			{
				if (timerError == GmsManager.ErrorType.none)
				{
					searchTimer.Enabled = false;
					timerError = GmsManager.ErrorType.EventError;
					AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error 14100");
				}
			}
		}

		private void MarkSearchResult()
		{
			TextEditing.DocumentTab ctt;
			GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse SearchResultListe;

			int CommentEbene;
			String ext;

			// Nothing has been jumped to yet, so there is no tab to mark.
			if (currentFile == null) return;

			ext = Path.GetExtension(currentFile);
			// The mark is abandoned and the counter reset when the file has no open tab, its
			// extension is not in the syntax-highlighting set, or the current index lies outside
			// the result list.
			if (!mainForm.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(currentFile)
				|| !GmsManager.BaseUni.SteuerungsDateiInformationen.SyntaxHighlightingFiles.Contains(ext)
				|| JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH >= FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Count
				|| JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH < 0)
			{
				searchTimer.Enabled = false;
				NFODNOFMLAIFGOKLPPHOMPLGLFHBILBDLJCH = 0;
				return;
			}

			ctt = mainForm.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[currentFile];
			SearchResultListe = FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL[JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH];

			// NFODNOFMLAIFGOKLPPHOMPLGLFHBILBDLJCH is raised only after this method returns. A fresh start therefore sets
			// the highlight on the second tick and finishes no earlier than the tick where the
			// counter reaches MAX_SEARCH_COUNTER.
			if (NFODNOFMLAIFGOKLPPHOMPLGLFHBILBDLJCH == 1)
			{
				ctt.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.DIFPLNHDPIHBHILDCKJPKPJFFJDBGDOKDCPK = true;
				// Holds the line, the start column and the end column, where the end is the start
				// plus the length of the LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB string; for example,
				// start 4 and length 3 give (line, 4, 7).
				ctt.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EMDNHJBFDOKBOIDDANFJAHIKMJPEHMAFKGMP =
					new Tuple<int, int, int>(SearchResultListe.SuchWortZeile,
					                         SearchResultListe.SuchWortPositionenStart[0],
					                         (SearchResultListe.SuchWortPositionenStart[0] + mainForm.NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG().LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB.Length));
				// The counter starts at its maximum.
				ctt.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Counter = ctt.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.MaximumCounter;
				return;
			}

			// Binary search for the result's line over the whole
			// JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF array; here its result is used only for the
			// range check below.
			CommentEbene = SearchAndReplace.BinarySearchCompare.MLCCGLDDKGBCLCNOHCBFCKLKCDLLFOHHPLIC(ctt.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF, SearchResultListe.SuchWortZeile, 0, ctt.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF.Length - 1);
			// Ticks with a counter between 2 and 19 do only the search above and return.
			if (NFODNOFMLAIFGOKLPPHOMPLGLFHBILBDLJCH < MAX_SEARCH_COUNTER) return;
			// An out-of-range search result returns without stopping the timer, so the finishing
			// step is tried again on the next tick.
			if (CommentEbene < 0 || CommentEbene >= ctt.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.JAHFKGEBBLNFBEOGPLLAJICLCLKBMCNCGEEF.Length) return;

			// Finishing step: clears the flag set on the second tick, re-enables the editor's
			// parts, stops this timer, focuses the editor and resets the counter so a new jump
			// starts from 0.
			ctt.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.DIFPLNHDPIHBHILDCKJPKPJFFJDBGDOKDCPK = false;
			ctt.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
			searchTimer.Enabled = false;
			ctt.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
			ctt.MAMPNADBPLLPIAEPLCLMMCCOGPBKNHIECDNJ = new List<List<GmsManager.KlammerPositionUndEbeneStruct>>();
			ctt.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = true;
			NFODNOFMLAIFGOKLPPHOMPLGLFHBILBDLJCH = 0;
		}
    
		/// <summary>
		/// Static so it can be called with any workspace object. It maps the row to a list entry
		/// the same way the cell text does, but it reads the ordering state from the workspace's
		/// IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG panel. For example, 5 entries with reversal turn
		/// row 1 into position 3, and then into sortOrder[3]. It then opens the file, or passes it
		/// to PPBFKKNNKPFMCHLHEKNPGJCBMLFBBHPLMDNP when MNOIBGKCFOJMNAKGMKJFGIDJOHNLFKDPKJMB
		/// returns an object for it. Next it activates the file's tab, takes its DocumentTab and
		/// selects the hit.
		/// </summary>
		internal static void JumpToSearchResult(object mainFormObject, List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse> LstFileSuchWortStartEndeZeileNummerListe, int PositionInList, object LegacyTextBox_, bool inNewTab, ref string selectedFile)
		{
			// Returns when the list is null, the row is past the end, or the entry has no start
			// position, because element [0] is read below.
			if (LstFileSuchWortStartEndeZeileNummerListe == null || PositionInList >= LstFileSuchWortStartEndeZeileNummerListe.Count || LstFileSuchWortStartEndeZeileNummerListe[PositionInList].SuchWortPositionenStart.Count == 0)
				return;

			int real_position = PositionInList;
			if (!((WorkspaceCore.Workspace)mainFormObject).IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ)
				real_position = LstFileSuchWortStartEndeZeileNummerListe.Count - real_position - 1;
			// The permutation is applied only when the position lies inside it, so a shorter or
			// empty sortOrder leaves the position unchanged.
			if (((WorkspaceCore.Workspace)mainFormObject).IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.sortOrder != null
					&& real_position < ((WorkspaceCore.Workspace)mainFormObject).IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.sortOrder.Length)
				real_position = ((WorkspaceCore.Workspace)mainFormObject).IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.sortOrder[real_position];

			String cFile = LstFileSuchWortStartEndeZeileNummerListe[real_position].VerzeichnisDateiName;
			int searchWertPosition = LstFileSuchWortStartEndeZeileNummerListe[real_position].SuchWortPositionenStart[0];
			int searchTextLaenge = LstFileSuchWortStartEndeZeileNummerListe[real_position].SuchTextLaenge[0];

			CompileResults.CompileFileInfo statusBarTextBox = WorkspaceCore.Workspace.MNOIBGKCFOJMNAKGMKJFGIDJOHNLFKDPKJMB(mainFormObject, cFile);
			int searchLine = LstFileSuchWortStartEndeZeileNummerListe[real_position].SuchWortZeile;

			if (statusBarTextBox == null)
				((WorkspaceCore.Workspace)mainFormObject).KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OCPIJOLHNCOEPNLJHCPHEBBBGDOODHFHFHGK(cFile, true, false, GmsManager.ErrorType.none);
			else
				((WorkspaceCore.Workspace)mainFormObject).KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PPBFKKNNKPFMCHLHEKNPGJCBMLFBBHPLMDNP(new string[] {cFile}, false);
			((WorkspaceCore.Workspace)mainFormObject).JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(((WorkspaceCore.Workspace)mainFormObject).JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[cFile]);

			TextEditing.DocumentTab ctt = ((WorkspaceCore.Workspace)mainFormObject).HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[cFile];

			// Entries with AdditionalInformation get length 0, so the jump places the caret
			// without selecting text.
			if (LstFileSuchWortStartEndeZeileNummerListe[real_position].AdditionalInformation != null) searchTextLaenge=0;

			// A negative start column is clamped to the line start.
			if (searchWertPosition < 0) searchWertPosition = 0;

			// Written through the ref parameter; callers pass currentFile, which MarkSearchResult
			// later reads.
			selectedFile=cFile;
			ctt.OHCPBAHKAJAHEEKPIHJFEGICNKMBFONDMJAF(searchLine, searchWertPosition, searchTextLaenge, true);

			// Only the double-click path passes true; Enter passes false and leaves focus in the
			// grid.
			if (inNewTab)
			{
				ctt.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();

				ctt.MAMPNADBPLLPIAEPLCLMMCCOGPBKNHIECDNJ = new List<List<GmsManager.KlammerPositionUndEbeneStruct>>();
				ctt.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = true;
			}
		}

		protected override void OnTextInput(TextInputEventArgs e)
		{
			int selection;

			try
			{
				// Enter jumps only when exactly one single-row mark exists; Oben minus 1 is used
				// directly as the row index.
				if (e.KeyChar == '\r')
				{
					selection = KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Oben-1;
					if (selection >= FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Count) return;
					if (FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL[selection].SuchWortPositionenStart.Count == 0) return;

					if (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI != null
						&& KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count == 1
						&& KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Oben == KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Unten)
					{
						JumpToSearchResult(mainForm, FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL, KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Oben-1, mainForm.NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG().LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB, false, ref currentFile);
					}
				}

				// Reached for every key, Enter included, so the base grid still sees it.
				base.OnTextInput(e);
			}
			catch (Exception f)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(f, "Error 14101");
			}
		}

		/// <summary>
		/// The hit test returns a row relative to the view, and
		/// FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() - 1 is added to it. For example, with 10 as the
		/// first shown index, hit row 3 becomes list row 12.
		/// </summary>
		private void SearchResults_MouseDoubleClick(object sender, MouseEventArgs args)
		{
			try
			{
				int syntaxhighlightingInformationenListenNummer = -1;
				int listenNummer = -1;

				if (ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ != null)
				{
					LBKJHOCKMFNHNBPHJFNLHFGAEMNLNHLENCMA(args.X, args.Y, out syntaxhighlightingInformationenListenNummer, out listenNummer);
				}
				listenNummer += FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() - 1;

				JumpToSearchResult(mainForm, FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL, listenNummer, mainForm.NNIBHDJEGOLPBHONJBODNNCDBGHCGEGNPGMG().LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB, true, ref currentFile);
				args.Handled = true;
			}
			catch (Exception e)
			{
				// Errors are logged with a message box.
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error 14102", generateMsgBox:true);
			}
		}

		#region SourceNLinesPanel

		/// <summary>
		/// Cell text for column Index and row ListIndex. The row is first reversed when
		/// KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ is false, then mapped through a non-empty
		/// sortOrder. Numbers are shown 1-based: the number, the line and each position get +1, so
		/// positions [0, 7] show as "1, 8".
		/// </summary>
		internal override String JHJJHOODBANDDBAMMHFGEJGOAKGLNOIKHGOE(int Index, int ListIndex)
		{
			GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse SearchResultListe;
			StringBuilder SB, SBAdd;
			bool sameInformation;
			int position, result;
			GmsManager.DeclDefEnum info;
			int infoNumber;

			// With 5 entries, row 0 reads entry 4 and row 4 reads entry 0.
			if (!KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ)
				ListIndex = FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Count - ListIndex - 1;
			if (sortOrder != null && sortOrder.Length != 0)
				ListIndex = sortOrder[ListIndex];

			SearchResultListe = FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL[ListIndex];

			switch (Index)
			{
				case NUMBERSTRING:
					{
						result = SearchResultListe.SuchWortNummer + 1;
						return result.ToString();
					}
				case FILESTRING:
					{
						return SearchResultListe.VerzeichnisDateiName;
					}
				case LINESNUMBERSTRING:
					{
						result = SearchResultListe.SuchWortZeile + 1;
						return result.ToString();
					}
				case POSITIONSTRING:
					{
						SB = new StringBuilder();

						for (position = 0; position < SearchResultListe.SuchWortPositionenStart.Count; position++)
						{
							SB.Append(SearchResultListe.SuchWortPositionenStart[position] + 1);
							if (position < SearchResultListe.SuchWortPositionenStart.Count - 1)
								SB.Append(", ");
						}

						return SB.ToString();
					}
				case INFORMATIONSTRING:
					{
						SBAdd = new StringBuilder();
						sameInformation = true;

						// Only lists with at least two values are compared, so a single value
						// keeps sameInformation true and is shown once.
						if (SearchResultListe.AdditionalInformation != null && SearchResultListe.AdditionalInformation.Count > 1)
						{
							info = SearchResultListe.AdditionalInformation[0];
							for (infoNumber = 1; infoNumber < SearchResultListe.AdditionalInformation.Count; infoNumber++)
							{
								if (SearchResultListe.AdditionalInformation[infoNumber] != info)
									sameInformation = false;
							}
						}

						if (sameInformation)
						{
							// A null or empty AdditionalInformation yields an empty cell.
							if (SearchResultListe.AdditionalInformation != null && SearchResultListe.AdditionalInformation.Count > 0)
								SBAdd.Append(SearchResultListe.AdditionalInformation[0].ToString());
						}
						else
						{
							// Reached only when the values differ; every value is then listed,
							// separated by ", ".
							for (infoNumber = 0; infoNumber < SearchResultListe.AdditionalInformation.Count; infoNumber++)
							{
								SBAdd.Append(SearchResultListe.AdditionalInformation[infoNumber].ToString());
								if (infoNumber < SearchResultListe.AdditionalInformation.Count - 1)
									SBAdd.Append(", ");
							}
						}
						return SBAdd.ToString();
					}
				case LINESTRING:
					{
						return SearchResultListe.Zeile;
					}
				default:
					// Column numbers outside 0..5 give null.
					return null;
			}
		}

		/// <summary>
		/// Rebuilds the cache of the rows in view. It starts from empty column arrays and a row
		/// count of 1, so a null list or a negative visible count leaves an empty grid. Otherwise
		/// each column gets min(visible rows, list count) slots. These are filled from the first
		/// shown index up to min(first + visible, count). For example, first 10, visible 8 and
		/// count 14 give 8 slots, of which slots 0..3 are filled from rows 10..13 and the rest stay
		/// null.
		/// </summary>
		internal override void PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN()
		{
			int MaxCalcIndex;

			NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL = new String[COLUMNCOUNT][];
			for (int column = 0; column < COLUMNCOUNT; column++)
				NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[column] = new String[0];
			JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA = 1;

			if (FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL == null) return;

			JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA = FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Count;

			if (EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() < 0) return;

			for (int column = 0; column < COLUMNCOUNT; column++)
			{
				NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[column] = new String[GmsManager.MathBase.Min(EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK(), JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA)];

				MaxCalcIndex = GmsManager.MathBase.Min(FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK(), FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Count);
				for (int i = FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA(); i < MaxCalcIndex; i++)
				{
					try
					{
						NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[column][i - FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA()] = JHJJHOODBANDDBAMMHFGEJGOAKGLNOIKHGOE(column, i);
					}
					catch (Exception e)
					{
						AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error 1511");
						// The first failing cell stops the whole fill, so later columns keep their
						// empty arrays.
						return;
					}
				}
			}
		}

		private void UpdateScrollbarVisibility()
		{
			bool setVisableScrollbar;
			// On the OS file system the bar is always shown. Elsewhere it is shown once visible
			// rows minus 2 is less than the count: with 12 visible, 10 entries hide it and 11 show
			// it.
			if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.OS)
				setVisableScrollbar = true;
			else if (FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL != null)
				setVisableScrollbar = ((EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK()-2) < FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Count);
			else
				setVisableScrollbar = false;

			// Width is changed only when visibility changes, never below 1, and narrowed by the
			// bar's width when the bar is shown.
			if (HJIMDAOIIFLEELFDDMMNHHOPGMPICOGHLFKA() != setVisableScrollbar)
			{
				BJOAOIAMOBKAHBNCKBCJEGBJMNIMFHCJGAJB(setVisableScrollbar); 
				Width = GmsManager.MathBase.Max(tabSearchResults.EILLHFIFNEEENJCBLHNCLDNLAIIAGAPJOFHE.Width - (setVisableScrollbar ? ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Width : 0), 1);
			}
		}

		/// <summary>
		/// Stores new results and refreshes the whole panel, then returns the list it was given.
		/// The tab title shows the count, or the entries left while replacing. Results are
		/// re-sorted by sortColumn only when setVisableScrollbar is true. The scroll maximum is set
		/// to the count before the cache is refilled.
		/// </summary>
		internal List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse> DLDBCFJLODCKCOJIGNMDMPMIGHIOIPCKMJDD(List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse> LstFileSuchWortStartEndeZeileNummerListeIn, bool setVisableScrollbar, GmsManager.SearchReplaceNoneEnum gibtNeKartePos)
		{
			// Setzt die SuchErgebnisse
			FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL = LstFileSuchWortStartEndeZeileNummerListeIn;
			// A null list is stored, and the tab, the cache and the scrollbar keep their old
			// state.
			if (FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL == null) return FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL;

			tabSearchResults.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN = "Search Results: " + FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Count;
			if (gibtNeKartePos == GmsManager.SearchReplaceNoneEnum.Replace) tabSearchResults.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN = "Replacing... " + FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Count + " entries left...";
			tabSearchResults.KCHNAFEBDEHJOLODHDDBOBBIAFJGFPOOHIHG(tabSearchResults.KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN, false);
			tabSearchResults.OFFBOLEEKGLEMMDMEMJFMNNFHNIIKINPHOKB.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.Invalidate();
			if (setVisableScrollbar)
			SortSearchResults(FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL, sortColumn, true);

			// A non-positive visible row count forces the resize handler to run once. If the count
			// is still not positive, nothing is filled until the handler runs with rows in view.
			if (EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() <= 0)
			{
				// The resize handler does work only when the size differs from the last one it
				// stored, so this forced call may change nothing.
				MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(this, null);
				if (EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() <= 0) return FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL;
			}

			ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum = FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Count;
			if (FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Count > 0) ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.EAGANLCNJHAFOEOIEAKBNIEHCKKELEMBAJDB(PFBAPPDGPPGPKFFNPACMEIICNGLDCGEHBBFB() - 1);

			UpdateScrollbarVisibility();
			PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
			GMIJCOLAENOPEODFFDNMJLGLDGMMNEPOCMIM = Eto.Drawing.SystemColors.ControlDarkDark;
			GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();
			CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
			return FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL;
		}

		/// <summary>
		/// Reorders the list in place so that position k receives the old element sortIndex[k]; for
		/// example, [a, b, c] with [2, 0, 1] becomes [c, a, b]. The copy goes through a temporary
		/// array first, so every read sees the original order. Only the first sortIndex.Length
		/// positions are written.
		/// </summary>
		private void SortList(ref List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse> list, /* AktuelleListe */ int[] sortIndex /* SortItems */)
		{
			// AktuelleListe sortieren:
			int aktuelleListeIndex, sortItemsIndex;
			GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse[] result;

			result = new GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse[list.Count];

			for (aktuelleListeIndex = 0; aktuelleListeIndex < sortIndex.Length; aktuelleListeIndex++)
			{
				result[aktuelleListeIndex] = list[sortIndex[aktuelleListeIndex]];
			}

			for (sortItemsIndex = 0; sortItemsIndex < sortIndex.Length; sortItemsIndex++)
			{
				list[sortItemsIndex] = result[sortItemsIndex];
			}
		}

		/// <summary>
		/// Computes a row permutation for one column without moving the entries: text columns use
		/// the keyed sorter over an identity index array, and number columns use RecordSort with
		/// the largest key + 1 as the key range. The result goes to sortOrder, and its inverse is
		/// built alongside.
		/// </summary>
		internal void SortSearchResults(List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse> LstFileSuchWortStartEndeZeileNummerListe_, int sortIndex, bool setVisableScrollbar)
		{
			if (LstFileSuchWortStartEndeZeileNummerListe_ == null) return;

			int[] sortList = new int[0];
			int maxVal = 0;

			switch (sortIndex)
			{
				case FILESTRING: // File
					{
						string[] sortString = new String[LstFileSuchWortStartEndeZeileNummerListe_.Count];
						sortList = new int[LstFileSuchWortStartEndeZeileNummerListe_.Count];

						for (int loopvar = 0; loopvar < LstFileSuchWortStartEndeZeileNummerListe_.Count; loopvar++)
						{
							sortString[loopvar] = LstFileSuchWortStartEndeZeileNummerListe_[loopvar].VerzeichnisDateiName;
							sortList[loopvar] = loopvar;
						}

						AppShell.KeyedArraySorter.DDKOHMMJJIDJMEIGGIOHPJHLGBHGGADHNHIG(sortString, sortList); /* do sorting */
						break;
					}
				case LINESNUMBERSTRING: // Line number
					{
						int[] sortNumber = new int[LstFileSuchWortStartEndeZeileNummerListe_.Count];

						for (int loopvar = 0; loopvar < LstFileSuchWortStartEndeZeileNummerListe_.Count; loopvar++)
						{
							int sortIndex_ = LstFileSuchWortStartEndeZeileNummerListe_[loopvar].SuchWortZeile;
							sortNumber[loopvar] = sortIndex_;
							// maxVal starts at 0, so the range passed on is at least 1.
							maxVal = GmsManager.MathBase.Max(maxVal, sortIndex_);
						}

						sortList = AppShell.RecordSort.BHDDACFGAOEANHHMHCOBCPPHNCIBMJNLKKND(sortNumber, maxVal + 1);
						break;
					}
				case POSITIONSTRING: // Positionen
					{
						int[] sortNumber = new int[LstFileSuchWortStartEndeZeileNummerListe_.Count];

						for (int loopvar = 0; loopvar < LstFileSuchWortStartEndeZeileNummerListe_.Count; loopvar++)
						{
							int sortIndex_ = LstFileSuchWortStartEndeZeileNummerListe_[loopvar].SuchWortPositionenStart[0];
							sortNumber[loopvar] = sortIndex_;
							maxVal = GmsManager.MathBase.Max(maxVal, sortIndex_);
						}

						sortList = AppShell.RecordSort.BHDDACFGAOEANHHMHCOBCPPHNCIBMJNLKKND(sortNumber, maxVal + 1);
						break;
					}
				case INFORMATIONSTRING: // Informationen
				{
					// This column is sorted only when the first entry has AdditionalInformation;
					// otherwise sortList stays empty and rows keep list order.
					if (LstFileSuchWortStartEndeZeileNummerListe_.Count > 0 && LstFileSuchWortStartEndeZeileNummerListe_[0].AdditionalInformation != null) // Additional searchinformation
					{
						int[] sortNumber = new int[LstFileSuchWortStartEndeZeileNummerListe_.Count];

						for (int loopvar = 0; loopvar < LstFileSuchWortStartEndeZeileNummerListe_.Count; loopvar++)
						{
							// Rows are ordered by their first value, taken as its enum integer.
							int sortIndex_ = (int)LstFileSuchWortStartEndeZeileNummerListe_[loopvar].AdditionalInformation[0];
							sortNumber[loopvar] = sortIndex_;
							maxVal = GmsManager.MathBase.Max(maxVal, sortIndex_);
						}

						sortList = AppShell.RecordSort.BHDDACFGAOEANHHMHCOBCPPHNCIBMJNLKKND(sortNumber, maxVal + 1);
					}
					break;
				}
				case LINESTRING: // Zeile
					{
						string[] sortNumber = new string[LstFileSuchWortStartEndeZeileNummerListe_.Count];
						sortList = new int[LstFileSuchWortStartEndeZeileNummerListe_.Count];

						for (int loopvar = 0; loopvar < LstFileSuchWortStartEndeZeileNummerListe_.Count; loopvar++)
						{
							sortNumber[loopvar] = LstFileSuchWortStartEndeZeileNummerListe_[loopvar].Zeile;
							sortList[loopvar] = loopvar;
						}

						AppShell.KeyedArraySorter.DDKOHMMJJIDJMEIGGIOHPJHLGBHGGADHNHIG(sortNumber, sortList); /* do sorting */
						break;
					}
				case NUMBERSTRING:
					break;
			}

			// The number column clears both arrays. Index values outside 0..5 leave the previous
			// order untouched.
			if (sortIndex == NUMBERSTRING) // Wird nicht sortiert...
			{
				sortOrder = new int[0];
				ACLJDFIDJMOONICIKGAGOHECNNMHMBMKCMJN = new int[0];
			}
			else if (sortIndex >= FILESTRING && sortIndex <= LINESTRING)
			{
				sortOrder = sortList;
				ACLJDFIDJMOONICIKGAGOHECNNMHMBMKCMJN = new int[sortList.Length];

				for (int loop = 0; loop < sortOrder.Length; loop++)
				{
					// Inverse: if sortList[loop] = i, then entry i is shown at row loop.
					ACLJDFIDJMOONICIKGAGOHECNNMHMBMKCMJN[sortList[loop]] = loop;
				}
			}
		}

		/// <summary>
		/// Empties the results: no entries, no marks, no sort, first row at the top.
		/// </summary>
		internal void PHGJNIDBLGBIKIBDFLBJHFMCLJILFHFCNGAO()
		{
			FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL = new List<GmsManager.LstFileSuchWortStartEndeZeileNummerKlasse>();
			KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GmsManager.GDXZeilenUndSpaltenMarkierungsStruct>();
			sortOrder = new int[0];
			ACLJDFIDJMOONICIKGAGOHECNNMHMBMKCMJN = new int[0];
			// The first row is put at the top before the cache is rebuilt.
			NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(0);
			PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
			CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
		}

		/// <summary>
		/// Hit-tests the click and turns the row into a list index. It builds a menu with "Copy"
		/// for any row, plus "Jump to result" when exactly one single-row mark exists. With no row
		/// under the click, resultContextMenu is set to null.
		/// </summary>
		private void BuildContextMenu(MouseEventArgs MouseArgs_)
		{
			int syntaxhighlightingInformationenListenNummer = -1;
			int listenNummer = -1;

			if (ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ != null)
			{
				LBKJHOCKMFNHNBPHJFNLHFGAEMNLNHLENCMA(MouseArgs_.X, MouseArgs_.Y, out syntaxhighlightingInformationenListenNummer, out listenNummer);
			}
			LMDGCFPNHKLCIPECIJJJICKCHBKIBHMGLLEB(syntaxhighlightingInformationenListenNummer, listenNummer);

			listenNummer = listenNummer + FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA()-1;

			resultContextMenu = new Eto.Forms.ContextMenu();

			if (listenNummer > -1)
			{
				if (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count == 1 && KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Oben == KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Unten)
				{
					resultContextMenu.Items.Add("Jump to result", null, DNPEEMFMAOLFCBAECENBMPFPMLDGMOBLAOPF);
				}
				resultContextMenu.Items.Add("Copy", GmsManager.ImageAndFontBase.ToolTipImages["Copy"], BDCANNFKMLDBDGFIDHCMHNIGJCIBNCHECLBP);

				if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.OS)
				{
					Invalidate();
				}
			}
			else
				resultContextMenu = null;
		}

		#endregion SourceNLinesPanel

		/// <summary>
		/// On the alternate button, the menu is built after the base handling. On Linux it is
		/// handed to the ContextMenu property, a null clearing it; elsewhere it is shown at once
		/// when present.
		/// </summary>
		internal override void FELAGMNEPKEEELDOPOCKOJGJPAACCFHEGKEE(object sender, MouseEventArgs args)
		{
			try
			{
				base.FELAGMNEPKEEELDOPOCKOJGJPAACCFHEGKEE(sender, args);

				if (args.Buttons == Eto.Forms.MouseButtons.Alternate)
				{
					BuildContextMenu(args);

					if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux)
						ContextMenu = resultContextMenu;
					else if (resultContextMenu != null)
						resultContextMenu.Show(this);
				}
			}
			catch (Exception e)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error GVS1081");
			}
		}

		/// <summary>
		/// Sorts when a header cell is released where the press began, with the first hit-test
		/// value equal to 0 and a column found. The view returns to the first row, and the sort and
		/// the cache refill follow.
		/// </summary>
		internal override void KGHBKMJFDIOBFHIMKOLLLMFACHBOHPAIAEEK(object sender, MouseEventArgs args)
		{
			try
			{
				int syntaxhighlightingInformationenListenNummer, listenNummer;
				FLHOAMMMHLIKAAENCIFMHMOFLECMJKMOECDA(args, false, out syntaxhighlightingInformationenListenNummer, out listenNummer);

				if (syntaxhighlightingInformationenListenNummer == 0
					&& listenNummer > -1
					&& MPFLLONANIAACCHAAHILIFMAOFFKNBMFKAFI.X == args.Location.X
					&& MPFLLONANIAACCHAAHILIFMAOFFKNBMFKAFI.Y == args.Location.Y
					&& FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL != null)
				{
					_ = JBDFHLNNOMBNONCICMIANDJPDHICOBOEHEEH;
					NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(0);

					// A new column starts with the flag true, under which rows are not reversed;
					// the same column flips it.
					if (sortColumn != listenNummer)
						KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ = true;
					else
						KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ = !KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ;

					sortColumn = listenNummer;
					SortSearchResults(FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL, listenNummer, true);
					PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
					CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
				}
			}
			catch (Exception e)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error 14103", generateMsgBox:true);
			}
		}

		/// <summary>
		/// Works only when the size of DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP differs from lastSize,
		/// which is stored last, so a throw before that point lets the next call retry.
		/// </summary>
		internal override void MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(object sender, EventArgs args)
		{
			try
			{
				if (lastSize.Width != DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Width || lastSize.Height != DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Height)
				{
					// The rows in view are filled first, so the results stored while none was in
					// view are shown and the scroll bars fit their count. With room for all of them, they and their bar
					// are shown from the first row, whichever row a search scrolled to.
					if (FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL?.Count <= PFBAPPDGPPGPKFFNPACMEIICNGLDCGEHBBFB()) NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value = 0);
					PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
					base.MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(sender, args);

					// The width passed on excludes the scrollbar when it is visible.
					BottomBar.ECKLNLIPKFFHKNBPLBDHOABBGBAKBENLIDAF(DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Width - (HJIMDAOIIFLEELFDDMMNHHOPGMPICOGHLFKA() ? AppShell.PanelScrollBar.OJABAGLPLNLDBHCMJDBPBEADKDDIOFFKKGBD : 0), out CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC);
					GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();

					// The scroll range is recalculated for the new number of rows in view.
					ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.EAGANLCNJHAFOEOIEAKBNIEHCKKELEMBAJDB(PFBAPPDGPPGPKFFNPACMEIICNGLDCGEHBBFB() - 1);
					UpdateScrollbarVisibility();
					CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;

					lastSize = DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Size;
				}
			}
			catch (Exception e)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error 14104");
			}
		}

		internal override void LDEFLNDOEPDBFPDJGHICPDPGPGMILJPDHGDG(object sender, ScrollEventArgs args)
		{
			try
			{
				// After the base scroll, CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI is enabled as it is
				// after every refill.
				base.LDEFLNDOEPDBFPDJGHICPDPGPGMILJPDHGDG(sender, args);
				CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
			}
			catch (Exception e)
			{
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error 14105");
			}
		}
	}
}
