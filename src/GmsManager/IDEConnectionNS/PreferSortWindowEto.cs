/*
 * Builds an options panel with Eto.Forms for choosing how rows and columns are sorted, and pushes
 * each choice into the object returned by MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().
 * OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH creates two sections. The first holds three sort-type radio
 * buttons and a "Sort selected" checkbox. The second holds a table of paired column and direction
 * drop-downs, one pair per sort level. A drop-down change only enables applyTimer; its tick calls
 * ApplySortSelection, which copies the chosen levels into that object and refreshes it. The radio
 * handler re-sorts element keys with AppShell.KeySorter and keeps the user's chosen elements
 * across the new order. The checkbox handler either shows the column panel and fills its lists, or
 * clears all selection-sort state through OKEDPOCBNBANAAHEPLFGPPMNFKKIIPMNAHJL.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace OptionToolboxes
{
	internal class SortingToolbox : OptionToolbox
	{
		/// <summary>
		/// Panel holding the table of column and direction drop-downs; CreateSortColumnsSection
		/// assigns it, and its Visible and Enabled state follow the "Sort selected" checkbox.
		/// </summary>
		internal Eto.Forms.Panel EDBBOEMIMLLDFHDHFAMIMKADFEFFCHLMBAMK;
		/// <summary>
		/// Delay before an apply: every drop-down change enables it, and its tick disables it again
		/// first, so several quick changes lead to one ApplySortSelection.
		/// </summary>
		internal Eto.Forms.UITimer applyTimer;
		internal Eto.Forms.Panel contentHost;
		/// <summary>
		/// Column drop-downs, one per sort level; item 0 is NoneItemText and item i + 1 is the text
		/// for column i, so SelectedIndex - 1 gives the zero-based column.
		/// </summary>
		internal Eto.Forms.DropDown[] GHNDMBAIBGACICJIDAIMHHADNKNOKBOIHLMD;
		/// <summary>
		/// Direction drop-downs at the same level positions as the column drop-downs; index 0 is
		/// "Ascending" and index 1 is "Descending".
		/// </summary>
		internal Eto.Forms.DropDown[] AHCCDIPNNKHOBDIBDCGDOFKEKEEGKDNEFGNA;
		/// <summary>
		/// Radio buttons for NoSort, SortKeysAscending and SortKeysDescending, in that order; all
		/// three share CHMIBGNJBMAKCMAHJCGFGDPNDCIJHCBFCCGD as their Click handler.
		/// </summary>
		internal Eto.Forms.RadioButton GMIGOOBLECLHLJIEJGDPBJLLPFLMMEKPHHPH;
		internal Eto.Forms.RadioButton BMIKKMGFKAPOJKJCEOAFGKDJHEAEHNEEFHFM;
		internal Eto.Forms.RadioButton OOHGBJPOGAJJGEBEBGKNHBMGOGHHNAJBPKIE;
		/// <summary>
		/// "Sort selected" checkbox; its CheckedChanged goes to OnSortSelectedChanged.
		/// </summary>
		internal Eto.Forms.CheckBox JKMFFLMAHCEFNKNIOABOMBACDDMHEDKABFAE;
		/// <summary>
		/// Maps each domain name to its position in Domains; ParseSelections checks it before it
		/// tries to read a numeric column suffix.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, int> dimensionIndexByName;
		internal bool applyPending;
		private bool disposed;
		// Text of item 0 of each column list: no column chosen for that level.
		private const string NoneItemText = "<none>";
		/// <summary>
		/// False while FillColumnDropDowns rebuilds the lists and true afterwards;
		/// ApplySortSelection returns at once while it is false, so no apply can run against
		/// half-filled lists.
		/// </summary>
		internal bool BLODBPFENJCDCBCOEAPAPOHMDMEDPKAJLLNJ;
		private bool layoutCreated;
		private bool refreshRequested;
		/// <summary>
		/// Set by each ApplySortSelection; while it is set, FillColumnDropDowns leaves the lists
		/// alone, so later refills do not reset the user's choices. Building the layout clears it
		/// again.
		/// </summary>
		internal bool hasApplied;
		/// <summary>
		/// Rebuilt on each apply with one entry per level that has a column, in the same order as
		/// selectedColumns.
		/// </summary>
		internal System.Collections.Generic.List<bool> ascendingFlags;
		private bool[] selectedDimensions;
		private int dimensionCount;
		private int sortLevelCount;
		/// <summary>
		/// Zero-based columns of the levels that are not at NoneItemText, compacted in level order.
		/// </summary>
		internal System.Collections.Generic.List<int> selectedColumns;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		~SortingToolbox() {
			Dispose(false);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dispose() {
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Dispose(bool disposing) {
			if (disposed) {
				return;
			}
			if (disposing) {
				if (GMIGOOBLECLHLJIEJGDPBJLLPFLMMEKPHHPH != null) {
					GMIGOOBLECLHLJIEJGDPBJLLPFLMMEKPHHPH.Click -= new System.EventHandler<System.EventArgs>(CHMIBGNJBMAKCMAHJCGFGDPNDCIJHCBFCCGD);
				}
				if (BMIKKMGFKAPOJKJCEOAFGKDJHEAEHNEEFHFM != null) {
					BMIKKMGFKAPOJKJCEOAFGKDJHEAEHNEEFHFM.Click -= new System.EventHandler<System.EventArgs>(CHMIBGNJBMAKCMAHJCGFGDPNDCIJHCBFCCGD);
				}
				if (OOHGBJPOGAJJGEBEBGKNHBMGOGHHNAJBPKIE != null) {
					OOHGBJPOGAJJGEBEBGKNHBMGOGHHNAJBPKIE.Click -= new System.EventHandler<System.EventArgs>(CHMIBGNJBMAKCMAHJCGFGDPNDCIJHCBFCCGD);
				}
				if (JKMFFLMAHCEFNKNIOABOMBACDDMHEDKABFAE != null) {
					JKMFFLMAHCEFNKNIOABOMBACDDMHEDKABFAE.CheckedChanged -= new System.EventHandler<System.EventArgs>(OnSortSelectedChanged);
				}
				for (int s = 0; s < sortLevelCount; s++) {
					if (GHNDMBAIBGACICJIDAIMHHADNKNOKBOIHLMD[s] != null) {
						GHNDMBAIBGACICJIDAIMHHADNKNOKBOIHLMD[s].SelectedIndexChanged -= new System.EventHandler<System.EventArgs>(OnSelectionChanged);
					}
				}
				for (int x = 0; x < sortLevelCount; x++) {
					if (AHCCDIPNNKHOBDIBDCGDOFKEKEEGKDNEFGNA[x] != null) {
						AHCCDIPNNKHOBDIBDCGDOFKEKEEGKDNEFGNA[x].SelectedIndexChanged -= new System.EventHandler<System.EventArgs>(OnSelectionChanged);
					}
				}
				if (applyTimer != null) {
					applyTimer.Elapsed -= new System.EventHandler<System.EventArgs>(OnApplyTimerElapsed);
				}
			}
			disposed = true;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ApplySortSelection() {
			if (!BLODBPFENJCDCBCOEAPAPOHMDMEDPKAJLLNJ) {
				return;
			}
			if (!DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO) {
				return;
			}
			// CGJFNOJIJEGJPOONDLIOKBEDJJHJNKLOELJJ is set when "Sort selected" is checked and
			// cleared by OKEDPOCBNBANAAHEPLFGPPMNFKKIIPMNAHJL, so applies happen only in
			// selection-sort mode.
			if (!MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().CGJFNOJIJEGJPOONDLIOKBEDJJHJNKLOELJJ) {
				return;
			}
			if (GHNDMBAIBGACICJIDAIMHHADNKNOKBOIHLMD[0].SelectedValue == null) {
				return;
			}
			hasApplied = true;
			// Eto has no busy cursor; the sort below runs at once on the UI thread.
			selectedColumns = new System.Collections.Generic.List<int>();
			ascendingFlags = new System.Collections.Generic.List<bool>();
			// These two arrays are indexed by level and hold the raw SelectedIndex values, so a
			// level left at NoneItemText keeps 0 there. selectedColumns and ascendingFlags, by
			// contrast, skip such levels.
			MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().BAFHCEAFDBOJLELKLHNCPGNEJLLAJKHAHFDG = new int[sortLevelCount];
			MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().DMBLIOPINKHPEOGBACFFLPMFBCPGANDBNMIB = new int[sortLevelCount];
			for (int r = 0; r < sortLevelCount; r++) {
				if (GHNDMBAIBGACICJIDAIMHHADNKNOKBOIHLMD[r].SelectedValue == null) {
					continue;
				}
				string value = GHNDMBAIBGACICJIDAIMHHADNKNOKBOIHLMD[r].SelectedValue.ToString();
				if (string.IsNullOrEmpty(value) || value == NoneItemText) {
					continue;
				}
				// Example: level 0 at "Column 3" (index 3) and level 2 at "Column 1" (index 1),
				// with level 1 at NoneItemText. selectedColumns becomes [2, 0], and the raw array
				// becomes [3, 0, 1].
				selectedColumns.Add(GHNDMBAIBGACICJIDAIMHHADNKNOKBOIHLMD[r].SelectedIndex - 1);
				MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().BAFHCEAFDBOJLELKLHNCPGNEJLLAJKHAHFDG[r] = GHNDMBAIBGACICJIDAIMHHADNKNOKBOIHLMD[r].SelectedIndex;
				// Direction index 0 ("Ascending") gives true; any other index gives false.
				ascendingFlags.Add(AHCCDIPNNKHOBDIBDCGDOFKEKEEGKDNEFGNA[r].SelectedIndex == 0);
				MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().DMBLIOPINKHPEOGBACFFLPMFBCPGANDBNMIB[r] = AHCCDIPNNKHOBDIBDCGDOFKEKEEGKDNEFGNA[r].SelectedIndex;
			}
			// Flags and columns are handed over as arrays of equal length, then the Refresh call
			// redraws with the new order.
			MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.BJCDPFFBDFLFAJNCIMNNKLNOPHJIAAHOPEPO = ascendingFlags.ToArray();
			MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KCKKJBNBEFGINNNBJGEBEJFJKBAGIFOACBKE = selectedColumns.ToArray();
			MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.Refresh(0, 0, false);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnApplyTimerElapsed(object sender, System.EventArgs e) {
			try {
				applyTimer.Enabled = false;
				if (MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ() == null) {
					return;
				}
				applyPending = false;
				if (MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD != null && !MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.JIOAADJAPNLMPIFICLNDGCBOGHOCCEOMMEMP.IsBusy) {
					ApplySortSelection();
				}
			} catch (System.Exception ex) {
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 11600", GmsManager.Severity.harmless, false);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void AHGPMFAKPNBNFLOIGCEOCGDHONNJBGJDKLKA() {
			refreshRequested = true;
			OnSelectionChanged(null, null);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void OKEDPOCBNBANAAHEPLFGPPMNFKKIIPMNAHJL() {
			if (MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ() == null || MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD == null || MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI == null || EDBBOEMIMLLDFHDHFAMIMKADFEFFCHLMBAMK == null) {
				return;
			}
			GmsManager.BaseUni.SteuerungsDateiInformationen.SortSelected = false;
			EDBBOEMIMLLDFHDHFAMIMKADFEFFCHLMBAMK.Visible = false;
			MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.SelectionSorted = false;
			MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.SortedRowIndex = null;
			// The record order prepared for the sorted rows is dropped, so the rows are prepared again.
			MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.AGFJJDJNMNBOOJOPOOCLLCJFHLJOPLNIDKHA = null;
			MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.SortedKeys = null;
			MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.SortValid = false;
			MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.SortedColumnIndex = null;
			MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KCKKJBNBEFGINNNBJGEBEJFJKBAGIFOACBKE = null;
			MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().CGJFNOJIJEGJPOONDLIOKBEDJJHJNKLOELJJ = false;
			MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().BAFHCEAFDBOJLELKLHNCPGNEJLLAJKHAHFDG = new int[sortLevelCount];
			MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().DMBLIOPINKHPEOGBACFFLPMFBCPGANDBNMIB = new int[sortLevelCount];
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void OnSortSelectedChanged(object sender, System.EventArgs e) {
			try {
				Eto.Forms.CheckBox c = (Eto.Forms.CheckBox)sender;
				if (MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD == null) {
					return;
				}
				if (c.Checked == true) {
					GmsManager.BaseUni.SteuerungsDateiInformationen.SortSelected = true;
					EDBBOEMIMLLDFHDHFAMIMKADFEFFCHLMBAMK.Enabled = true;
					MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.SelectionSorted = false;
					refreshRequested = false;
					MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.SortedRowIndex = null;
					EDBBOEMIMLLDFHDHFAMIMKADFEFFCHLMBAMK.Visible = true;
					MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().CGJFNOJIJEGJPOONDLIOKBEDJJHJNKLOELJJ = true;
					PDOIBKCPEMAGPLHHCPBJAOMHFBPBNDHBHOOO();
				} else {
					OKEDPOCBNBANAAHEPLFGPPMNFKKIIPMNAHJL();
					MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.NAOFJAEBHGFIPCFJLFAMNAHOEIBDJLGPNAPF(0, 0, false, false, false);
				}
				FGIHONKLDKGDOIDHGOOMPLLGOIKJGDJKOAGO(true);
			} catch (System.Exception ex) {
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 11601", GmsManager.Severity.Normal, true);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void CHMIBGNJBMAKCMAHJCGFGDPNDCIJHCBFCCGD(object sender, System.EventArgs e) {
			try {
				if (MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ() == null) {
					return;
				}
				Eto.Forms.RadioButton c = (Eto.Forms.RadioButton)sender;
				// Read before any change, so it is the mode from the last call and can be compared
				// with the new one.
				GmsManager.SortElementsEnum previous = MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().CIDBCLFONGOOKLLBDEMJEPJHNFGNMMEONMPD;
				AppShell.KeySorter sorter = new AppShell.KeySorter();
				// The lists mark chosen rows; the elements of those rows are read in the old order
				// here and marked at their rows in the new one below.
				SetElementLists.DomainElementList[] lists = MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC;
				// For each list, a marked row becomes the item at that row and an unmarked row
				// becomes -1; a null lists array, or null marks, gives null. Example: marks [true,
				// false, true] over items 7, 4, 9 give [7, -1, 9].
				int[][] chosen = lists?.Select(l => l.FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.AAKECLFCCKOKEKEOANBBBDIHCKMEKJKLPLEM?.Select((m, r) => m ? l.ItemAt(r) : -1).ToArray()).ToArray();
				if (MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ() != null && MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD != null) {
					MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.SortValid = false;
				}
				// Reference comparison picks which of the three buttons raised Click; the handler
				// then checks that one and unchecks the other two itself.
				if ((object)c == (object)GMIGOOBLECLHLJIEJGDPBJLLPFLMMEKPHHPH) {
					GMIGOOBLECLHLJIEJGDPBJLLPFLMMEKPHHPH.Checked = true;
					BMIKKMGFKAPOJKJCEOAFGKDJHEAEHNEEFHFM.Checked = false;
					OOHGBJPOGAJJGEBEBGKNHBMGOGHHNAJBPKIE.Checked = false;
					GmsManager.BaseUni.SteuerungsDateiInformationen.SortElements = GmsManager.SortElementsEnum.NoSort;
					if (MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ() == null || MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD == null) {
						return;
					}
					// If the previous mode equals
					// FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().SortElements, the method returns
					// here, and the list reload and refresh below are skipped too.
					if (previous == FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().SortElements) {
						return;
					}
					// Going back to the default order releases the sorted result through the
					// sorter and drops the reference to it.
					sorter.Release(ref MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI, MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC);
					MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC = null;
				} else if ((object)c == (object)BMIKKMGFKAPOJKJCEOAFGKDJHEAEHNEEFHFM) {
					GMIGOOBLECLHLJIEJGDPBJLLPFLMMEKPHHPH.Checked = false;
					BMIKKMGFKAPOJKJCEOAFGKDJHEAEHNEEFHFM.Checked = true;
					OOHGBJPOGAJJGEBEBGKNHBMGOGHHNAJBPKIE.Checked = false;
					GmsManager.BaseUni.SteuerungsDateiInformationen.SortElements = GmsManager.SortElementsEnum.SortKeysAscending;
					if (MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD == null) {
						return;
					}
					if (previous == FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().SortElements) {
						return;
					}
					// When coming from the opposite direction, the existing sorted result is
					// released before Sort replaces it.
					if (previous == GmsManager.SortElementsEnum.SortKeysDescending && MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC != null) {
						sorter.Release(ref MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI, MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC);
					}
					// The fifth argument is true here for ascending; the descending branch passes
					// false.
					MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC = sorter.Sort(MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ, MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD, MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG, MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI, true, out MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.JMOEAOHNNJMJCFOGLBNAOPFJCHOHHILNPBJF);
				} else if ((object)c == (object)OOHGBJPOGAJJGEBEBGKNHBMGOGHHNAJBPKIE) {
					GMIGOOBLECLHLJIEJGDPBJLLPFLMMEKPHHPH.Checked = false;
					BMIKKMGFKAPOJKJCEOAFGKDJHEAEHNEEFHFM.Checked = false;
					OOHGBJPOGAJJGEBEBGKNHBMGOGHHNAJBPKIE.Checked = true;
					GmsManager.BaseUni.SteuerungsDateiInformationen.SortElements = GmsManager.SortElementsEnum.SortKeysDescending;
					if (MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD == null) {
						return;
					}
					if (previous == FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().SortElements) {
						return;
					}
					if (previous == GmsManager.SortElementsEnum.SortKeysAscending && MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC != null) {
						sorter.Release(ref MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI, MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC);
					}
					MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC = sorter.Sort(MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ, MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD, MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG, MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI, false, out MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.JMOEAOHNNJMJCFOGLBNAOPFJCHOHHILNPBJF);
				}
				// Stores the new mode so the next call can compare against it.
				MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().CIDBCLFONGOOKLLBDEMJEPJHNFGNMMEONMPD = GmsManager.BaseUni.SteuerungsDateiInformationen.SortElements;
				// Reloads every element list in the new order before the marks are restored.
				JIKJEMKKFBIPEFGHEPFEHBKHHJKPPHBOAENG();
				for (int s = 0; chosen != null && s < lists.Length; s++) {
					if (chosen[s] != null) {
						// Row r is marked if the item now at r is among the saved items. Example:
						// saved [7, -1, 9] with the new order 9, 7, 4 gives [true, true, false].
						// The new mark array keeps the length of the saved one.
						lists[s].FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.AAKECLFCCKOKEKEOANBBBDIHCKMEKJKLPLEM = chosen[s].Select((_, r) => chosen[s].Contains(lists[s].ItemAt(r))).ToArray();
					}
				}
				// ApplyChosenElements runs only when at least one list had a mark array.
				if (chosen != null && chosen.Any(k => k != null)) {
					MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.ApplyChosenElements();
				}
				if (GmsManager.BaseUni.SteuerungsDateiInformationen.ShowHide == GmsManager.ShowHideEnum.ShowCombinationOfAllInDomain) {
					MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.JCBFBBELJKCMDJDKADJHAGGDDCFGBFBJMHNO();
				}
				MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.Refresh(0, 0, false);
			} catch (System.Exception ex) {
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 11602", GmsManager.Severity.Normal, true);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void JIKJEMKKFBIPEFGHEPFEHBKHHJKPPHBOAENG() {
			for (int s = 0; s < MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.Domains.Length; s++) {
				// Each element list scrolls back to its start because the element positions change
				// with the new order.
				MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC[s].FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.CONFNNOJKKOCDNCIIIJMLPMCOPPOJENKHLMM();
				// List s reads its order as entry s of the element orders (none while they are
				// null), so the orders must have at least one entry per dimension.
				MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC[s].sortIndex = s;
				MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.OIAHAAKEAFADBHOCGEOOPFLFCFGPHMCEEJHC[s].MOKNIBCFDHJOBEHOLPIOBBIEHFELOJDBPOOC();
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnSelectionChanged(object sender, System.EventArgs e) {
			try {
				applyTimer.Enabled = true;
			} catch (System.Exception ex) {
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 11603", GmsManager.Severity.Normal, true);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void FillColumnDropDowns(ref Eto.Forms.DropDown[] dropDowns, GmsManager.ColumnRowsBoth orientation, int count, int[] headers, bool[] selected) {
			if (hasApplied) {
				return;
			}
			MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.BJCDPFFBDFLFAJNCIMNNKLNOPHJIAAHOPEPO = null;
			MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KCKKJBNBEFGINNNBJGEBEJFJKBAGIFOACBKE = null;
			// Example: count 45 gives g = 30, so the list holds NoneItemText plus "Column 1" to
			// "Column 30".
			int g = GmsManager.MathBase.Min(count, 30);
			int length = orientation == GmsManager.ColumnRowsBoth.Col ? g : headers.Length;
			Eto.Forms.ListItem[] items = new Eto.Forms.ListItem[length + 1];
			if (orientation == GmsManager.ColumnRowsBoth.Col) {
				items[0] = NoneItemText;
				for (int i = 0; i < g; i++) {
					items[i + 1] = "Column " + (i + 1);
				}
			}
			BLODBPFENJCDCBCOEAPAPOHMDMEDPKAJLLNJ = false;
			for (int s = 0; s < sortLevelCount; s++) {
				if (dropDowns[s] != null) {
					// The handler is detached before Clear and SelectedIndex = 0, so the reset
					// does not start the timer, and is attached again afterwards.
					dropDowns[s].SelectedIndexChanged -= new System.EventHandler<System.EventArgs>(OnSelectionChanged);
					dropDowns[s].Items.Clear();
				} else {
					dropDowns[s] = new Eto.Forms.DropDown();
				}
				dropDowns[s].Items.AddRange(items);
				dropDowns[s].SelectedIndex = 0;
				dropDowns[s].SelectedIndexChanged += new System.EventHandler<System.EventArgs>(OnSelectionChanged);
				// A level is enabled only if there are more columns than its position. Example: 3
				// columns and 5 levels enable levels 0 to 2 and disable levels 3 and 4, together
				// with their direction lists.
				if (items.Length - 1 > s) {
					dropDowns[s].Enabled = true;
					AHCCDIPNNKHOBDIBDCGDOFKEKEEGKDNEFGNA[s].Enabled = true;
				} else {
					dropDowns[s].Enabled = false;
					AHCCDIPNNKHOBDIBDCGDOFKEKEEGKDNEFGNA[s].Enabled = false;
				}
			}
			BLODBPFENJCDCBCOEAPAPOHMDMEDPKAJLLNJ = true;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool[] GetSelectedDimensions() {
			bool[] a = new bool[dimensionCount];
			MarkSelectedDimensions(ref a, GHNDMBAIBGACICJIDAIMHHADNKNOKBOIHLMD, "Column ".Length);
			return a;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void MarkSelectedDimensions(ref bool[] a, Eto.Forms.DropDown[] b, int c) {
			GmsManager.GDXDimNameOderValueStruct[] e = ParseSelections(b, c);
			for (int i = 0; i < sortLevelCount; i++) {
				if (e[i].DimNameOderValue == GmsManager.DimNameOderValueEnum.DimName) {
					a[e[i].PositionNr] = true;
				}
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private GmsManager.GDXDimNameOderValueStruct[] ParseSelections(Eto.Forms.DropDown[] a, int b) {
			GmsManager.GDXDimNameOderValueStruct[] c = new GmsManager.GDXDimNameOderValueStruct[sortLevelCount];
			for (int s = 0; s < sortLevelCount; s++) {
				if (a[s].SelectedValue == null) {
					c[s] = new GmsManager.GDXDimNameOderValueStruct(GmsManager.DimNameOderValueEnum.None, -1, -1);
					continue;
				}
				string e = a[s].SelectedValue.ToString();
				int i;
				if (dimensionIndexByName.ContainsKey(e)) {
					c[s] = new GmsManager.GDXDimNameOderValueStruct(GmsManager.DimNameOderValueEnum.DimName, dimensionIndexByName[e], s);
				} else if (int.TryParse(e.Substring(b), out i)) {
					c[s] = new GmsManager.GDXDimNameOderValueStruct(GmsManager.DimNameOderValueEnum.Value, i, s);
				} else {
					c[s] = new GmsManager.GDXDimNameOderValueStruct(GmsManager.DimNameOderValueEnum.None, -1, -1);
				}
			}
			return c;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private System.Collections.Generic.Dictionary<string, int> BuildDimensionIndex() {
			System.Collections.Generic.Dictionary<string, int> a = new System.Collections.Generic.Dictionary<string, int>();
			dimensionCount = MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.Domains.Length;
			for (int s = 0; s < dimensionCount; s++) {
				a.Add(MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.Domains[s], s);
			}
			return a;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CreateSortTypeSection(Eto.Drawing.Graphics a, int s, Eto.Drawing.Font c, int e) {
			Eto.Forms.Panel h = JMAPELPCJJKGJAAKNJBMOKMGAKFGJBDIOEBK(s);
			Eto.Forms.TableLayout dt = new Eto.Forms.TableLayout(1, 6);
			dt.Spacing = new Eto.Drawing.Size(0, 2);
			dt.Padding = new Eto.Drawing.Padding(2, 2);
			int f = 0;
			DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP(dt, 0, f++, e, "Sort Type", c);
			c = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 9f, Eto.Drawing.FontStyle.None, Eto.Drawing.FontDecoration.None);
			GMIGOOBLECLHLJIEJGDPBJLLPFLMMEKPHHPH = NBNALOJANAJBIMCGDFAIMALILAEDILDBAFOH(null, dt, 0, f++, e, "Default", "Default (keys by appearance)", new System.EventHandler<System.EventArgs>(CHMIBGNJBMAKCMAHJCGFGDPNDCIJHCBFCCGD));
			GMIGOOBLECLHLJIEJGDPBJLLPFLMMEKPHHPH.Checked = FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().SortElements == GmsManager.SortElementsEnum.NoSort;
			BMIKKMGFKAPOJKJCEOAFGKDJHEAEHNEEFHFM = NBNALOJANAJBIMCGDFAIMALILAEDILDBAFOH(GMIGOOBLECLHLJIEJGDPBJLLPFLMMEKPHHPH, dt, 0, f++, e, "AllAscending", "Sort element names ascending", new System.EventHandler<System.EventArgs>(CHMIBGNJBMAKCMAHJCGFGDPNDCIJHCBFCCGD));
			BMIKKMGFKAPOJKJCEOAFGKDJHEAEHNEEFHFM.Checked = FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().SortElements == GmsManager.SortElementsEnum.SortKeysAscending;
			OOHGBJPOGAJJGEBEBGKNHBMGOGHHNAJBPKIE = NBNALOJANAJBIMCGDFAIMALILAEDILDBAFOH(GMIGOOBLECLHLJIEJGDPBJLLPFLMMEKPHHPH, dt, 0, f++, e, "Alldescending", "Sort element names descending", new System.EventHandler<System.EventArgs>(CHMIBGNJBMAKCMAHJCGFGDPNDCIJHCBFCCGD));
			OOHGBJPOGAJJGEBEBGKNHBMGOGHHNAJBPKIE.Checked = FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().SortElements == GmsManager.SortElementsEnum.SortKeysDescending;
			JKMFFLMAHCEFNKNIOABOMBACDDMHEDKABFAE = IECADHJPFOIMNKLODMDKIJOJFOLMCIMACJHH(dt, 0, f++, e, "Selected", "Sort selected Columns", new System.EventHandler<System.EventArgs>(OnSortSelectedChanged));
			if (FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().SortSelected) {
				JKMFFLMAHCEFNKNIOABOMBACDDMHEDKABFAE.Checked = true;
			}
			GmsManager.ThreadingExtensions.AddControlSync(h, dt);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CreateSortColumnsSection(ref Eto.Forms.Panel a, GmsManager.ColumnRowsBoth b, ref Eto.Forms.DropDown[] c, ref Eto.Forms.DropDown[] e, int f, Eto.Drawing.Font g, int h, bool[] i) {
			Eto.Forms.TableLayout s = new Eto.Forms.TableLayout(2, sortLevelCount + 1);
			s.Spacing = new Eto.Drawing.Size(2, 2);
			s.Padding = new Eto.Drawing.Padding(2, 2);
			a = JMAPELPCJJKGJAAKNJBMOKMGAKFGJBDIOEBK(f);
			a.Enabled = FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN().SortSelected;
			AppShell.TextLabel r = DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP(s, 0, 0, h, b == GmsManager.ColumnRowsBoth.Col ? "Sorting Columns" : "Sorting Rows", g);
			c = new Eto.Forms.DropDown[sortLevelCount];
			for (int v = 0; v < sortLevelCount; v++) {
				c[v] = AddDropDown(s, 0, v + 1, h, new System.EventHandler<System.EventArgs>(OnSelectionChanged));
			}
			DMCNHMKALOKHIENMHFJAHKPJDDEOJEDMJGAP(s, 1, 0, h, "Direction", g);
			// "Ascending" comes first so that index 0 means ascending, which ApplySortSelection
			// relies on.
			Eto.Forms.ListItem[] q = new Eto.Forms.ListItem[] { "Ascending", "Descending" };
			e = new Eto.Forms.DropDown[sortLevelCount];
			for (int w = 0; w < sortLevelCount; w++) {
				e[w] = AddDropDown(s, 1, w + 1, h, new System.EventHandler<System.EventArgs>(OnSelectionChanged));
				e[w].Items.AddRange(q);
				e[w].SelectedIndex = 0;
			}
			if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Windows) {
				// Example on Windows: header height 20, 6 rows, drop-down height 24, spacing 2,
				// padding vertical 4: 20 + 5 × 26 + 4 + 4 = 158.
				a.Height = r.Height + (s.Rows.Count - 1) * (e[0].DefaultSize.Height + s.Spacing.Height) + s.Padding.Vertical + s.Spacing.Height * 2;
			}
			GmsManager.ThreadingExtensions.AddControlSync(a, s);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void PDOIBKCPEMAGPLHHCPBJAOMHFBPBNDHBHOOO() {
			if (MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ() != null && MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD != null) {
				dimensionCount = MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.Domains.Length;
			} else {
				dimensionCount = 0;
			}
			if (dimensionCount == 0) {
				return;
			}
			bool[] a = new bool[dimensionCount];
			int b = MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA;
			FillColumnDropDowns(ref GHNDMBAIBGACICJIDAIMHHADNKNOKBOIHLMD, GmsManager.ColumnRowsBoth.Col, b, MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ().ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, a);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal override void OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH() {
			layoutCreated = false;
			Eto.Drawing.Graphics a = new Eto.Drawing.Graphics(new Eto.Drawing.Bitmap(400, 50, Eto.Drawing.PixelFormat.Format24bppRgb));
			try {
				string dt = "Sort selected Rows and Columns";
				Eto.Drawing.Font h = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 10f, Eto.Drawing.FontStyle.Bold, Eto.Drawing.FontDecoration.None);
				Eto.Drawing.SizeF e = a.MeasureString(dt, h);
				int b = (int)e.Width + PageBuilding.InstallPageBuilder.ACKDPFMGOAIFFFDKCIEAFBNBOFBBFBNDKNML * 5;
				int s = 0;
				KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG = new Eto.Forms.TableLayout(3, 1);
				KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.BackgroundColor = Eto.Drawing.SystemColors.ControlDarkDark;
				KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.Spacing = new Eto.Drawing.Size(5, 0);
				KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG.Padding = new Eto.Drawing.Padding(5, 0);
				// The sort-type section must come first: it creates the checkbox that the column
				// panel's visibility reads a few lines below.
				CreateSortTypeSection(a, s++, h, b);
				bool[] c = new bool[dimensionCount];
				CreateSortColumnsSection(ref EDBBOEMIMLLDFHDHFAMIMKADFEFFCHLMBAMK, GmsManager.ColumnRowsBoth.Col, ref GHNDMBAIBGACICJIDAIMHHADNKNOKBOIHLMD, ref AHCCDIPNNKHOBDIBDCGDOFKEKEEGKDNEFGNA, s++, h, b, c);
				// The column panel is shown only while "Sort selected" is checked.
				EDBBOEMIMLLDFHDHFAMIMKADFEFFCHLMBAMK.Visible = JKMFFLMAHCEFNKNIOABOMBACDDMHEDKABFAE.Checked == true;
				// Cleared so the first PDOIBKCPEMAGPLHHCPBJAOMHFBPBNDHBHOOO after building the layout fills the
				// lists.
				hasApplied = false;
			} finally {
				// The measuring Graphics is disposed even if building the layout throws.
				if (a != null) {
					a.Dispose();
				}
			}
			layoutCreated = true;
			GmsManager.ThreadingExtensions.AddControlSync(EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA, KEJNEJGOHGLPDBFHKPIMAEHCIKKNNECIEFMG);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AttachContent() {
			contentHost.Content = EPLPOOOIEMIICDMHKGEMOEMDHHPAFDHEKAPA;
		}
	}
}
