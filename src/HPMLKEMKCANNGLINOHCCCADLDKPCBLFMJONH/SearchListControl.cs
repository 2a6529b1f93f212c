using System;
using System.Collections.Generic;
using System.Linq;
using Eto.Forms;
using Eto.Drawing;
using GmsManager;

namespace HPMLKEMKCANNGLINOHCCCADLDKPCBLFMJONH
{
    internal class SearchListControl
    {
        internal AEJKIOGLKEFBOCPOCAIHGEPCFMOJLEIJEDGG grid;
        internal ZALTARIA.PNOKHNNIJGMCPLNIKINOJMJECINBGBOGKPLD dataSource;
        internal TableLayout layoutTable;
        internal Panel hostPanel;
        internal Panel gridPanel;
        internal GLIOBEJBPOFAODMJKBDJOCOGCBJCPAJFKAIH owner;
        internal HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.AKDEKFDNHLKCOOPMLMADCDFLOGCJNKMINNPO headerLabel;
        internal TextBox searchTextBox;
        private bool stateFlag1;
        private bool stateFlag2;
        private bool disposed;
        internal int currentRow;
        internal int[] itemIndices;
        internal int sortIndex;
        internal string firstText;
        internal string secondText;

        /// <summary>
        /// The finalizer passes true, so it also unsubscribes handlers and disposes the grid,
        /// objects that may already have been finalized.
        /// </summary>
        ~SearchListControl() { Dispose(true); }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag makes repeated calls do nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    if (searchTextBox != null)
                    {
                        searchTextBox.TextChanged -= SearchTextBox_TextChanged;
                    }

                    if (layoutTable != null)
                    {
                        layoutTable.SizeChanged -= LayoutTable_SizeChanged;
                    }

                    if (grid != null)
                    {
                        grid.Dispose();
                    }

                    dataSource = null;
                }

                disposed = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LayoutTable_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                Size size = grid.Size;

                // A height of 1 or less is skipped so the scrollbar step is not set from a grid
                // that has not been laid out yet.
                if (size.Height > 1)
                {
                    grid.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.EAGANLCNJHAFOEOIEAKBNIEHCKKELEMBAJDB(grid.EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() - 3);
                    grid.PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
                    grid.GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();
                    grid.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error SL1081", this, Severity.Normal);
            }
        }

        internal void RefreshGrid(int row)
        {
            if (grid.AEAGJBEDLIBMNLJOCAJHIDCFLAHMIBGJIOBM() != null)
            {
                UpdateScrollBar();
                grid.PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
                grid.GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();
                grid.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
            }
        }

        internal void UpdateScrollBar()
        {
            if (grid.AEAGJBEDLIBMNLJOCAJHIDCFLAHMIBGJIOBM() == null)
            {
                return;
            }

            // A scrollbar is attached only when the rows need more height than the grid has. Its
            // large step is the number of whole rows that fit, minus one; a grid 200 high with
            // rows of 20 gives 9.
            if (grid.Height < grid.AEAGJBEDLIBMNLJOCAJHIDCFLAHMIBGJIOBM().Length * grid.MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD)
            {
                grid.FBNIJIOGICAKKLPDHEAHADKPPPJIKPJFOMLG.Add(grid.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA, 1, 0);
                gridPanel.Padding = new Eto.Drawing.Padding(2, 2, 2, 2);
                grid.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum = itemIndices.Length;
                grid.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.EAGANLCNJHAFOEOIEAKBNIEHCKKELEMBAJDB((int)((double)grid.Height / (double)grid.MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD) - 1);
            }
            else
            {
                // Setting the scrollbar cell to null removes it when every row fits.
                grid.FBNIJIOGICAKKLPDHEAHADKPPPJIKPJFOMLG.Add(null, 1, 0);
                gridPanel.Padding = new Eto.Drawing.Padding(2, 2, 2, 2);
            }
        }

        /// <summary>
        /// itemIndices and the scrollbar maximum must be set before the refresh and scrollbar
        /// update, which read them.
        /// </summary>
        internal void SetItems(int[] items, int[] marked)
        {
            itemIndices = items;
            grid.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum = items.Length;
            grid.JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA = items.Length;
            grid.CONFNNOJKKOCDNCIIIJMLPMCOPPOJENKHLMM();
            if (marked != null)
            {
                // The marked array is sized to the new item count, so every value in marked must
                // lie in 0 to items.Length - 1 or the assignment below throws. When marked is null
                // the previous marks stay as they were.
                grid.AAKECLFCCKOKEKEOANBBBDIHCKMEKJKLPLEM = new bool[items.Length];
                for (int i = 0; i < marked.Length; i++)
                {
                    grid.AAKECLFCCKOKEKEOANBBBDIHCKMEKJKLPLEM[marked[i]] = true;
                }
            }
            // The handler is added on every call, so calling SetItems more than once makes each
            // keystroke run the search that many times; Dispose removes only one subscription.
            searchTextBox.TextChanged += SearchTextBox_TextChanged;
            RefreshGrid(currentRow);
            UpdateScrollBar();
        }

        /// <summary>
        /// Positions stack top to bottom: the search box sits one pixel below the header and the
        /// grid panel one pixel below the search box, so the header and search box heights must be
        /// set before these offsets are computed.
        /// </summary>
        internal void ApplyLayout()
        {
            float factor = Fonts.ScreenResolutionFactor;
            hostPanel.Top = GLIOBEJBPOFAODMJKBDJOCOGCBJCPAJFKAIH.NBJAJDFBPBBGKHAOCMENOBDIKMKDJJAEDDFM + GLIOBEJBPOFAODMJKBDJOCOGCBJCPAJFKAIH.KAKELFNOACLBBFJHFJCIPFKAFJJGNADBJKFO;
            headerLabel.Font = new Eto.Drawing.Font(Base.StandardFontName, 8, Eto.Drawing.FontStyle.None, Eto.Drawing.FontDecoration.None);
            headerLabel.Width = Base.SetListenBreite;
            // Heights scale with the screen resolution factor; at a factor of 1.5 the header is 33
            // and the search box 30.
            headerLabel.Height = (int)(22 * factor);
            searchTextBox.Height = (int)(20 * factor);
            searchTextBox.Font = new Eto.Drawing.Font(Base.StandardFontName, 8, Eto.Drawing.FontStyle.None, Eto.Drawing.FontDecoration.None);
            searchTextBox.Top = headerLabel.Height + 1;
            gridPanel.Top = searchTextBox.Top + searchTextBox.Height + 1;
            UpdateScrollBar();
            grid.IMMKLOAJPKKPGIDCDOMBCABPLOAFBGADCKDP = new Eto.Drawing.Font(Base.StandardFontName, 8, Eto.Drawing.FontStyle.None, Eto.Drawing.FontDecoration.None);
            grid.CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[0] = Base.SetListenBreite;
            grid.BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[0] = Base.SetListenBreite;
            grid.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Top = gridPanel.Top + 2;
            grid.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Left = grid.Width;
            grid.NHKMFBPMKMGOJJDFAKFCKJMIKLLFMCEOJEEN();
            RefreshGrid(currentRow);
        }

        /// <summary>
        /// ApplyLayout runs first so the sizes exist before the controls are placed into the table
        /// rows 0, 1 and 2.
        /// </summary>
        private void BuildLayout(string title)
        {
            ApplyLayout();
            headerLabel.Left = 0;
            searchTextBox.Left = 1;
            grid.Left = 1;
            grid.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Width = HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.JFHOPGDEMFEOAEMKBDOKPIEEAIICHGELFPEK.OJABAGLPLNLDBHCMJDBPBEADKDDIOFFKKGBD;
            GmsManager.ThreadingExtensions.AddControlSync(hostPanel, layoutTable);
            layoutTable.Add(headerLabel, 0, 0);
            layoutTable.Add(searchTextBox, 0, 1);
            layoutTable.Add(gridPanel, 0, 2);
            layoutTable.SizeChanged += LayoutTable_SizeChanged;
            GmsManager.ThreadingExtensions.AddControlSync(gridPanel, grid.FBNIJIOGICAKKLPDHEAHADKPPPJIKPJFOMLG);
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
                List<string> ListeZumSuchen = owner.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ;
                List<string> ListeZumSuchen2 = dataSource.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD;
                string Suchbegriff = txtSuchbegriff.Text.ToUpper();
                // An empty term returns before any highlight is set, so the highlights from the
                // previous term stay on the grid.
                if (Suchbegriff == "")
                {
                    return;
                }
                int[] Mapping = null;
                List<GmsManager.GDXZeilenUndSpaltenMarkierungsStruct> neudaten1 = new List<GmsManager.GDXZeilenUndSpaltenMarkierungsStruct>();

                // When sort mappings exist, the grid row i shows the item at Mapping[i], so the
                // mapping for the current sortIndex must be applied to find the text that row
                // displays.
                if (dataSource.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC != null)
                {
                    Mapping = dataSource.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC[sortIndex];
                }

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
                    // Item indices span two lists laid end to end: values below the first list's
                    // count index into it, and larger values index into the second list after
                    // subtracting that count. With 10 entries in the first list, index 12 reads
                    // entry 2 of the second.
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
                    // The search is case-insensitive because both the entry and the term are
                    // upper-cased before the substring test.
                    if (entry.ToUpper().Contains(Suchbegriff))
                    {
                        // Matching rows are collapsed into runs: a match directly after the
                        // previous run's bottom row extends that run, otherwise a new one-row run
                        // starts. For example, matches at rows 2, 3, 4 and 7 give two runs, 2 to 4
                        // and 7 to 7.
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

                grid.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = neudaten1;
                grid.LCIHBKLLPAOOBEFGPIINOCDKJBHJLBDFHHDC();
                grid.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
            }
            catch (Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 10800", this, Severity.Normal);
            }
        }
    }
}
