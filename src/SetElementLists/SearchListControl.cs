/*
 * Builds and runs a searchable list made of a header label, a search box and a SetElementGrid,
 * stacked in three rows of a table inside hostPanel. BuildLayout sizes everything through
 * OMKGOILIFCOIPONIMJNAAKEKHAHHIEFOOOFO and then places the controls. SetItems stores the
 * row-to-item indices, sets the scroll limits and marks, and attaches the search handler.
 * UpdateScrollBar, called from RefreshGrid, SetItems, the sizing method and the height setter,
 * adds a scrollbar only when the rows overflow the grid's height. Typing in the search box turns
 * the rows whose text contains the term, with case ignored, into highlight ranges on the grid, and
 * Dispose detaches both handlers and disposes the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eto.Forms;
using Eto.Drawing;
using GmsManager;

namespace SetElementLists
{
    internal partial class DomainElementList
    {
        /// <summary>
        /// The grid that draws the rows; the layout code, both handlers and Dispose all reach it
        /// through this field.
        /// </summary>
        internal SetElementGrid FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC;
        /// <summary>
        /// This list's own page, which the search reads for the second text list and the sort
        /// mappings; Dispose only drops this reference.
        /// </summary>
        internal ZALTARIA.GdxPage OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK;
        internal TableLayout layoutTable;
        internal Panel hostPanel;
        internal Panel gridPanel;
        internal ElementListsHost owner;
        internal AppShell.CaptionLabel headerLabel;
        internal TextBox searchTextBox;
        private bool stateFlag1;
        private bool stateFlag2;
        private bool disposed;
        /// <summary>
        /// Row handed to RefreshGrid by the redraw paths.
        /// </summary>
        internal int currentRow;
        /// <summary>
        /// Maps each grid row to an item index; SetItems sets it and the search reads it, and an
        /// index at or past the first text list's count continues into the second list.
        /// </summary>
        internal int[] itemIndices;
        /// <summary>
        /// Chooses which of the page's sort mappings the search applies to rows.
        /// </summary>
        internal int sortIndex;
        internal string firstText;
        internal string secondText;

        /// <summary>
        /// The finalizer passes false, so it neither unsubscribes handlers nor disposes the FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC,
        /// objects that may already have been finalized.
        /// </summary>
        ~DomainElementList() { if (!Environment.HasShutdownStarted) Dispose(false); } // not at the program's exit: its finalizers run after Eto's platform is gone
        /// <summary>
        /// Dispose(true) releases the handlers and the grid; SuppressFinalize then keeps the
        /// finalizer from calling Dispose(false) afterward.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The flag turns any second call into a no-op, so the grid is disposed at most once.
            if (!disposed)
            {
                // Handler removal and grid disposal happen only on the explicit Dispose path,
                // never from the finalizer.
                if (disposing)
                {
                    // Each null check lets Dispose run on a list whose controls were never
                    // created.
                    if (searchTextBox != null)
                    {
                        searchTextBox.TextChanged -= SearchTextBox_TextChanged;
                    }

                    if (layoutTable != null)
                    {
                        layoutTable.SizeChanged -= LayoutTable_SizeChanged;
                    }

                    if (FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC != null)
                    {
                        FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.Dispose();
                    }

                    // Only the reference is cleared; the page itself is not disposed here.
                    OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK = null;
                }

                disposed = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LayoutTable_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                Size size = FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.Size;

                // A height of 1 or less is skipped so the scrollbar step is not set from a FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC
                // that has not been laid out yet.
                if (size.Height > 1)
                {
                    // These steps match RefreshGrid's, except that the scrollbar step is taken
                    // from EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() minus 3 rather than recomputed
                    // by UpdateScrollBar.
                    FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.EAGANLCNJHAFOEOIEAKBNIEHCKKELEMBAJDB(FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() - 3);
                    FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
                    FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();
                    FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // An exception during a resize is logged under its code and swallowed, so the
                // layout pass carries on.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error SL1081", this, Severity.Normal);
            }
        }

        /// <summary>
        /// Does nothing until the grid's AEAGJBEDLIBMNLJOCAJHIDCFLAHMIBGJIOBM() returns data; it
        /// then recomputes the scrollbar before running the same grid calls as a resize.
        /// </summary>
        internal void RefreshGrid(int row)
        {
            if (FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.AEAGJBEDLIBMNLJOCAJHIDCFLAHMIBGJIOBM() != null)
            {
                UpdateScrollBar();
                FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
                FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();
                FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
            }
        }

        /// <summary> Redraws the list at the row it stands on. </summary>
        internal void MOKNIBCFDHJOBEHOLPIOBBIEHFELOJDBPOOC()
        {
            RefreshGrid(currentRow);
        }

        /// <summary> Gives the list a new height; the scroll bar follows it. </summary>
        internal void KCGPEJJNFEPLPDNGPIPCBGEODCMNAODKKKPL(int height)
        {
            // A new height can change whether the rows overflow, so the scrollbar is recomputed at
            // once.
            hostPanel.Height = height;
            UpdateScrollBar();
        }

        internal void UpdateScrollBar()
        {
            // Without row data there is nothing to measure, so the current bar is left as it is.
            if (FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.AEAGJBEDLIBMNLJOCAJHIDCFLAHMIBGJIOBM() == null)
            {
                return;
            }

            // A scrollbar is attached only when the rows need more height than the FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC has. Its
            // large step is the number of whole rows that fit, minus one; a FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC 200 high with
            // rows of 20 gives 9.
            if (FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.Height < FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.AEAGJBEDLIBMNLJOCAJHIDCFLAHMIBGJIOBM().Length * FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD)
            {
                // The bar goes into cell (1, 0) of the grid's layout, beside the rows, with a
                // Maximum of one step per item.
                FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.FBNIJIOGICAKKLPDHEAHADKPPPJIKPJFOMLG.Add(FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA, 1, 0);
                gridPanel.Padding = new Eto.Drawing.Padding(2, 2, 2, 2);
                FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum = itemIndices.Length;
                FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.EAGANLCNJHAFOEOIEAKBNIEHCKKELEMBAJDB((int)((double)FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.Height / (double)FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD) - 1);
            }
            else
            {
                // Putting null into that same cell leaves no bar beside rows that all fit.
                FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.FBNIJIOGICAKKLPDHEAHADKPPPJIKPJFOMLG.Add(null, 1, 0);
                gridPanel.Padding = new Eto.Drawing.Padding(2, 2, 2, 2);
            }
        }

        internal void SetItems(int[] items, int[] marked)
        {
            itemIndices = items;
            // The scroll maximum and the grid's count both take the item count; 5 items give 5 for
            // each.
            FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum = items.Length;
            FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA = items.Length;
            FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.CONFNNOJKKOCDNCIIIJMLPMCOPPOJENKHLMM();
            // marked holds positions in items, and each one becomes true in a fresh flag array of
            // items.Length, so items of length 5 and marked {0, 3} give [true, false, false, true,
            // false]. A position at or past items.Length throws, and a null marked keeps the
            // previous flags.
            if (marked != null)
            {
                FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.AAKECLFCCKOKEKEOANBBBDIHCKMEKJKLPLEM = new bool[items.Length];
                for (int i = 0; i < marked.Length; i++)
                {
                    FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.AAKECLFCCKOKEKEOANBBBDIHCKMEKJKLPLEM[marked[i]] = true;
                }
            }
            // The search handler is attached only here, once itemIndices exists, because the
            // search loops over it.
            searchTextBox.TextChanged += SearchTextBox_TextChanged;
            RefreshGrid(currentRow);
            UpdateScrollBar();
        }

        /// <summary>
        /// Positions stack top to bottom: the search box sits one pixel below the header and the
        /// FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC panel one pixel below the search box, so the header and search box heights must be
        /// set before these offsets are computed.
        /// </summary>
        internal void OMKGOILIFCOIPONIMJNAAKEKHAHHIEFOOOFO()
        {
            // Every height scales by the screen factor; at 1.5 the header is 33 high, the search
            // box is 30 high at top 34, and gridPanel starts at 34 + 30 + 1 = 65.
            float factor = Fonts.ScreenResolutionFactor;
            // hostPanel's top is the sum of two ElementListsHost values.
            hostPanel.Top = ElementListsHost.NBJAJDFBPBBGKHAOCMENOBDIKMKDJJAEDDFM + ElementListsHost.KAKELFNOACLBBFJHFJCIPFKAFJJGNADBJKFO;
            headerLabel.Font = new Eto.Drawing.Font(Base.StandardFontName, 8, Eto.Drawing.FontStyle.None, Eto.Drawing.FontDecoration.None);
            headerLabel.Width = Base.SetListenBreite;
            headerLabel.Height = (int)(22 * factor);
            searchTextBox.Height = (int)(20 * factor);
            searchTextBox.Font = new Eto.Drawing.Font(Base.StandardFontName, 8, Eto.Drawing.FontStyle.None, Eto.Drawing.FontDecoration.None);
            searchTextBox.Top = headerLabel.Height + 1;
            gridPanel.Top = searchTextBox.Top + searchTextBox.Height + 1;
            // The scrollbar is fitted before the grid's font and widths are set.
            UpdateScrollBar();
            FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.IMMKLOAJPKKPGIDCDOMBCABPLOAFBGADCKDP = new Eto.Drawing.Font(Base.StandardFontName, 8, Eto.Drawing.FontStyle.None, Eto.Drawing.FontDecoration.None);
            FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[0] = Base.SetListenBreite;
            FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[0] = Base.SetListenBreite;
            // A top offset of 2 matches gridPanel's padding of 2, and a left equal to the grid's
            // width puts the bar just right of the rows.
            FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Top = gridPanel.Top + 2;
            FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Left = FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.Width;
            FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.NHKMFBPMKMGOJJDFAKFCKJMIKLLFMCEOJEEN();
            RefreshGrid(currentRow);
        }

        /// <summary>
        /// OMKGOILIFCOIPONIMJNAAKEKHAHHIEFOOOFO runs first so the sizes exist before the controls are placed into the table
        /// rows 0, 1 and 2.
        /// </summary>
        private void BuildLayout(string title)
        {
            OMKGOILIFCOIPONIMJNAAKEKHAHHIEFOOOFO();
            headerLabel.Left = 0;
            searchTextBox.Left = 1;
            FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.Left = 1;
            FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Width = AppShell.PanelScrollBar.OJABAGLPLNLDBHCMJDBPBEADKDDIOFFKKGBD;
            GmsManager.ThreadingExtensions.AddControlSync(hostPanel, layoutTable);
            // Header, search box and gridPanel fill column 0, rows 0 to 2, from top to bottom.
            layoutTable.Add(headerLabel, 0, 0);
            layoutTable.Add(searchTextBox, 0, 1);
            layoutTable.Add(gridPanel, 0, 2);
            // Subscribed once the table holds its controls; Dispose removes this handler.
            layoutTable.SizeChanged += LayoutTable_SizeChanged;
            // The grid's own layout, which holds the scrollbar cell, goes into gridPanel.
            GmsManager.ThreadingExtensions.AddControlSync(gridPanel, FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.FBNIJIOGICAKKLPDHEAHADKPPPJIKPJFOMLG);
            gridPanel.BackgroundColor = Eto.Drawing.SystemColors.ControlDark;
            layoutTable.BackgroundColor = Eto.Drawing.SystemColors.ControlDark;
            headerLabel.BackgroundColor = Eto.Drawing.SystemColors.Control;
            hostPanel.BackgroundColor = Eto.Drawing.SystemColors.ControlDark;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SearchTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox txtSuchbegriff = (TextBox)sender;
                // The first list comes from the owner's page and the second from this list's page;
                // item indices point into the two together.
                List<string> ListeZumSuchen = owner.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ;
                List<string> ListeZumSuchen2 = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD;
                // Both the term and each entry are upper-cased with the current culture, so "abc"
                // matches "xABCy".
                string Suchbegriff = txtSuchbegriff.Text.ToUpper();
                // An empty term clears the highlights of the previous term and searches nothing.
                if (Suchbegriff == "")
                {
                    FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GmsManager.GDXZeilenUndSpaltenMarkierungsStruct>();
                    FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.LCIHBKLLPAOOBEFGPIINOCDKJBHJLBDFHHDC();
                    FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
                    return;
                }
                int[] Mapping = null;
                List<GmsManager.GDXZeilenUndSpaltenMarkierungsStruct> neudaten1 = new List<GmsManager.GDXZeilenUndSpaltenMarkierungsStruct>();

                // When sort mappings exist, the FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC row i shows the item at Mapping[i], so the
                // mapping for the current sortIndex must be applied to find the text that row
                // displays.
                if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC != null)
                {
                    Mapping = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC[sortIndex];
                }

                // i is the grid row; its item index comes from itemIndices, through the sort
                // mapping when there is one, so the mapping needs at least itemIndices.Length
                // entries.
                for (int i = 0; i < itemIndices.Length; i++)
                {
                    int itemIndex;
                    if (Mapping != null)
                    {
                        itemIndex = itemIndices[Mapping[i]];
                    }
                    else
                    {
                        itemIndex = itemIndices[i];
                    }
                    int listIndex;
                    // Indices run across both lists: with 10 entries in the first list, item index
                    // 12 reads entry 2 of the second list and index 7 reads entry 7 of the first.
                    if (itemIndex >= ListeZumSuchen.Count)
                    {
                        listIndex = itemIndex - ListeZumSuchen.Count;
                    }
                    else
                    {
                        listIndex = itemIndex;
                    }
                    string entry;
                    if (itemIndex >= ListeZumSuchen.Count)
                    {
                        entry = ListeZumSuchen2[listIndex];
                    }
                    else
                    {
                        entry = ListeZumSuchen[listIndex];
                    }
                    if (entry.ToUpper().Contains(Suchbegriff))
                    {
                        // Matches are stored as row ranges (Oben, 0, row, 0) in column 0; a match
                        // extends the last range when that range's Oben is i - 1, so matches on
                        // rows 3 and 4 give one range from 3 to 4, and otherwise a one-row range
                        // starts.
                        if (neudaten1.Count == 0)
                        {
                            neudaten1.Add(new GmsManager.GDXZeilenUndSpaltenMarkierungsStruct(i, 0, i, 0));
                        }
                        else if (neudaten1[neudaten1.Count - 1].Oben == i - 1)
                        {
                            var alt = neudaten1[neudaten1.Count - 1];
                            neudaten1[neudaten1.Count - 1] = new GmsManager.GDXZeilenUndSpaltenMarkierungsStruct(alt.Oben, 0, i, 0);
                        }
                        else
                        {
                            neudaten1.Add(new GmsManager.GDXZeilenUndSpaltenMarkierungsStruct(i, 0, i, 0));
                        }
                    }
                }

                // The whole marking list is replaced, so marks from the previous term disappear.
                FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = neudaten1;
                FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.LCIHBKLLPAOOBEFGPIINOCDKJBHJLBDFHHDC();
                FPMLPPJCHILOPJOGAPPODEFPLBDMIHIGIKAC.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed; if one happens before the list is replaced, the
                // old marks stay.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 10800", this, Severity.Normal);
            }
        }
    }
}
