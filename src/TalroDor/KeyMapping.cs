/*
 * Fills and drives a two-column grid of key bindings for a settings form. RefreshData builds
 * ColumnData from the form's key-to-command and command-to-name maps, and SortlistsForColumn sorts
 * both columns in step. GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM then copies the visible slice into
 * the base grid's text arrays. JHJJHOODBANDDBAMMHFGEJGOAKGLNOIKHGOE is the cell accessor those
 * steps use, and it reads rows from the end when KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ is false.
 * The mouse, Enter and double-click handlers turn a screen row into a data row and push that row's
 * key and command into the form's editors.
 */
using Eto.Drawing;
using Eto.Forms;
using GmsManager;
using System;
using System.Collections.Generic;
using System.Linq;

namespace KeyBindingSettings
{
    internal partial class EntryControl : GridControls.ListGrid
    {
        /// <summary>
        /// The form whose key maps, Delete button, key box and command drop-down this grid reads
        /// and writes; RefreshData, SetzeBreite, SetzeComboBox and the context menu all dereference
        /// it, so it must be set before they run.
        /// </summary>
        private KeyBindingsForm BaseForm;
        /// <summary>
        /// Two parallel arrays: [0] holds key texts and [1] holds command names, and the same index
        /// in both is one row. It stays null until RefreshData runs, and any reordering must move
        /// both arrays together or rows come apart.
        /// </summary>
        internal string[][] ColumnData;
        /// <summary>
        /// The size recorded at the end of the last full resize pass; the resize handler returns
        /// early while DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP still has this size.
        /// </summary>
        private Eto.Drawing.Size FormSize
        {
            get;
            set;
        }
        private bool Disposed
        {
            get;
            set;
        }
        /// <summary>
        /// Column the rows are sorted by: 0 sorts by key text and 1 by command name; any other
        /// value leaves the rows in the order RefreshData built them.
        /// </summary>
        private int SortColumn
        {
            get;
            set;
        }
        ~EntryControl()
        {
            if (!Environment.HasShutdownStarted) // not at the program's exit: its finalizers run after Eto's platform is gone
                Dispose(false);
        }
        public override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The Disposed flag makes repeated calls do nothing. Only the Disposing=true path calls
        /// base.Dispose; the false path merely sets the flag.
        /// </summary>
        private void Dispose(bool Disposing)
        {
            if (Disposed)
            {
                return;
            }
            if (Disposing)
            {
                base.Dispose();
                // The double-click handler is detached only on an explicit Dispose. The finalizer
                // path passes false.
                MouseDoubleClick -= OnGridDoubleClick;
            }
            Disposed = true;
        }
        /// <summary>
        /// Returns a cell's text, or null for a column other than 0 or 1 or for a row past the end.
        /// When KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ is false the row is mirrored: with 5 rows, row
        /// 0 reads data row 4 and row 4 reads row 0, so the grid shows descending order without
        /// sorting again.
        /// </summary>
        internal override string JHJJHOODBANDDBAMMHFGEJGOAKGLNOIKHGOE(int Spalte, int Zeile)
        {
            if (!KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ)
            {
                Zeile = ColumnData[0].Length - Zeile - 1;
            }
            if (Zeile >= ColumnData[0].Length)
            {
                return null;
            }
            if (Spalte == 0)
            {
                return ColumnData[0][Zeile];
            }
            if (Spalte == 1)
            {
                return ColumnData[1][Zeile];
            }
            return null;
        }
        /// <summary>
        /// Builds one row per bound key whose command has a display name, then one
        /// &lt;Undefined&gt; row per named command that has no key and is not in NichtAnzeigenHash.
        /// Keys whose command has no name are dropped. Example: keys A-&gt;c1 and B-&gt;cX, with
        /// names only for c1 and c2, give (A, name of c1) and (&lt;Undefined&gt;, name of c2).
        /// </summary>
        internal void RefreshData()
        {
            var weg = BaseForm.KeyNameToCommand;
            var Liste = new List<string>();
            var Lfg = new List<string>();
            try
            {
                foreach (var KPP in weg)
                {
                    if (!BaseForm.CommandToCommandName.ContainsKey(KPP.Value))
                    {
                        continue;
                    }
                    Liste.Add(KPP.Key);
                    Lfg.Add(BaseForm.CommandToCommandName[KPP.Value]);
                }
                foreach (var KeyAssign in BaseForm.CommandToCommandName.Keys)
                {
                    // ContainsValue scans the whole key map, so this loop costs the number of keys
                    // times the number of commands.
                    if (weg.ContainsValue(KeyAssign))
                    {
                        continue;
                    }
                    if (Eto.KeyConverterKlasse.NichtAnzeigenHash.Contains(KeyAssign))
                    {
                        continue;
                    }
                    Liste.Add("<Undefined>");
                    Lfg.Add(BaseForm.CommandToCommandName[KeyAssign]);
                }
                // Assigned only after both lists are complete, so an exception thrown earlier
                // leaves the previous ColumnData in place.
                ColumnData = new string[2][];
                ColumnData[0] = Liste.ToArray();
                ColumnData[1] = Lfg.ToArray();
                // Delete starts enabled only when at least one key is bound; the check below can
                // still turn it off.
                BaseForm.DeleteButton.Enabled = weg.Count > 0;
                if (weg.Count > 0)
                {
                    // When keys are bound but nothing is selected, a single default selection
                    // entry is built from fixed values, so the check below has one entry to test.
                    if (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI == null || KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count == 0)
                    {
                        KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new List<GDXZeilenUndSpaltenMarkierungsStruct> { new GDXZeilenUndSpaltenMarkierungsStruct(1, 0, 1, 1) };
                    }
                }

                // Delete stays enabled only when exactly one selection covers a single row between
                // 1 and the number of rows. The rows are sorted, so the bound ones need not come
                // first: a multi-row selection turns Delete off, an undefined row does not.
                if (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI == null || KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count != 1 || KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Oben != KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Unten || (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Oben > ColumnData[0].Length) || KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Oben <= 0)
                {
                    BaseForm.DeleteButton.Enabled = false;
                }
                // The row count is stored and, when ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA exists,
                // becomes its Maximum.
                JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA = ColumnData[0].Length;
                if (ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA != null)
                {
                    ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum = JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA;
                    ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.EAGANLCNJHAFOEOIEAKBNIEHCKKELEMBAJDB(EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() - 2);
                }
            }
            catch (Exception Exception)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(Exception, "Error KB1501", Severity.Normal, false);
            }
        }
        /// <summary>
        /// The order matters: sorting needs the fresh arrays from RefreshData, and
        /// SortlistsForColumn already refills the visible texts before
        /// JLLHJJIBJPCDMOFCOOKEIHENCFKPEINKKEKH runs.
        /// </summary>
        internal void ReloadEntries()
        {
            RefreshData();
            SortlistsForColumn();
            JLLHJJIBJPCDMOFCOOKEIHENCFKPEINKKEKH();
            CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
        }
        /// <summary>
        /// Copies the rows from FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() up to that value plus
        /// EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK(), capped at the row count. Each cell is read
        /// through JHJJHOODBANDDBAMMHFGEJGOAKGLNOIKHGOE, so the descending flip applies. Example:
        /// first 10, count 20 and 25 rows give Anzahl 25 and 15 texts per column, rows 10 to 24.
        /// The base call in finally also runs after each early return.
        /// </summary>
        internal override void GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM()
        {
            try
            {
                if (ColumnData == null)
                {
                    return;
                }
                if (ColumnData.Length == 0)
                {
                    return;
                }
                // Reset to empty arrays first, so an empty list or the Anzahl <= 0 return leaves
                // no stale texts behind.
                NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL = new string[2][];
                for (var Y = 0; Y < 2; Y++)
                {
                    NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[Y] = new string[0];
                }
                // JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA is at least 1, even when the list is empty.
                JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA = GmsManager.MathBase.Max(ColumnData[0].Length, 1);
                var Anzahl = GmsManager.MathBase.Min(FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK(), ColumnData[0].Length);
                if (FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() > ColumnData[0].Length)
                {
                    NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(0);
                }
                if (Anzahl <= 0)
                {
                    return;
                }
                for (var Y = 0; Y < 2; Y++)
                {
                    NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[Y] = new string[Anzahl - FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA()];
                    for (var T = FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA(); T < Anzahl; T++)
                    {
                        NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL[Y][T - FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA()] = JHJJHOODBANDDBAMMHFGEJGOAKGLNOIKHGOE(Y, T);
                    }
                }
            }
            catch (Exception Exception)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(Exception, "Error KB1502", GmsManager.Severity.Normal, false);
            }
            finally
            {
                // The rows on screen are laid out from the texts taken.
                base.GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();
            }
        }
        protected override void OnPaint(PaintEventArgs Em)
        {
            base.OnPaint(Em);
        }
        /// <summary>
        /// sb is always true when Base.FileSystem is OS; otherwise it is true only when the rows
        /// outnumber EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() - 2. Example: a value of 12 and 11 rows
        /// gives 10 &lt; 11, so true. Nothing changes unless sb differs from
        /// HJIMDAOIIFLEELFDDMMNHHOPGMPICOGHLFKA().
        /// </summary>
        private void SetzeBreite()
        {
            bool sb;
            if (GmsManager.Base.FileSystem == FileSystemEnum.OS)
            {
                sb = true;
            }
            else
            {
                sb = EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() - 2 < ColumnData[0].Length;
            }
            if (HJIMDAOIIFLEELFDDMMNHHOPGMPICOGHLFKA() == sb)
            {
                return;
            }
            BJOAOIAMOBKAHBNCKBCJEGBJMNIMFHCJGAJB(sb);
            // When sb is true the width loses ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA's width, and it
            // never drops below 1.
            this.Width = GmsManager.MathBase.Max(BaseForm.EntryPanel.Width - (sb ? ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Width : 0), 1);
        }
        /// <summary>
        /// Runs the base handler, rebuilds, sorts and resizes, and records FormSize last. A failure
        /// before that line leaves the old size stored, so the next event tries the whole pass
        /// again.
        /// </summary>
        internal override void MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(object Sender, EventArgs Args)
        {
            try
            {
                if (FormSize.Width == DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Width && FormSize.Height == DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Height)
                {
                    return;
                }
                base.MCGDDEEKLEBBLMHHEONHPEBEJPGNAIOLNEOB(Sender, Args);
                ReloadEntries();
                ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.EAGANLCNJHAFOEOIEAKBNIEHCKKELEMBAJDB(PFBAPPDGPPGPKFFNPACMEIICNGLDCGEHBBFB() - 1);
                SetzeBreite();
                CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
                FormSize = DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP.Size;
            }
            catch (Exception Exception)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(Exception, "Error 14001", GmsManager.Severity.Normal, false);
            }
        }
        /// <summary>
        /// Row n takes the old row A[n] in both columns; WriteHelp holds the copies so that later
        /// reads are not affected by earlier writes. Example: A = {2,0,1} on rows x,y,z gives
        /// z,x,y. Rows at index A.Length and beyond keep their values.
        /// </summary>
        private void OrdneZeilenUm(int[] A)
        {
            var WriteHelp = new string[2][];
            for (var Y = 0; Y < 2; Y++)
            {
                WriteHelp[Y] = new string[ColumnData[0].Length];
                for (var n = 0; n < A.Length; n++)
                {
                    WriteHelp[Y][n] = ColumnData[Y][A[n]];
                }
                for (var n = 0; n < A.Length; n++)
                {
                    ColumnData[Y][n] = WriteHelp[Y][n];
                }
            }
        }
        /// <summary>
        /// Array.Sort with a keys array and an items array reorders both together, ascending by the
        /// default string comparison; equal texts may swap places. The descending view comes from
        /// the flip in JHJJHOODBANDDBAMMHFGEJGOAKGLNOIKHGOE, not from here.
        /// </summary>
        internal void SortlistsForColumn()
        {
            var Spalte = SortColumn;
            if (Spalte == 0)
            {
                Array.Sort(ColumnData[0], ColumnData[1]);
            }
            else if (Spalte == 1)
            {
                Array.Sort(ColumnData[1], ColumnData[0]);
            }
            GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();
        }
        /// <summary>
        /// Only the Alternate button builds a menu. The hit row becomes a data index as Zeile +
        /// FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() - 1, so screen row 1 is the first shown data row;
        /// with first 0, a hit on row 0 or a miss (-1) gives an empty menu.
        /// </summary>
        internal override void FELAGMNEPKEEELDOPOCKOJGJPAACCFHEGKEE(object a, MouseEventArgs b)
        {
            try
            {
                base.FELAGMNEPKEEELDOPOCKOJGJPAACCFHEGKEE(a, b);
                if (b.Buttons != MouseButtons.Alternate)
                {
                    return;
                }
                var Spalte = -1;
                var Zeile = -1;
                if (ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ != null)
                {
                    LBKJHOCKMFNHNBPHJFNLHFGAEMNLNHLENCMA(b.X, b.Y, out Spalte, out Zeile);
                }
                LMDGCFPNHKLCIPECIJJJICKCHBKIBHMGLLEB(Spalte, Zeile);
                var filt = Zeile + FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() - 1;
                // A fresh menu on each click keeps items from an earlier click from piling up.
                ContextMenu = new ContextMenu();
                if (filt <= -1)
                {
                    return;
                }
                // Edit and Delete are offered only when the selection is exactly one single cell;
                // Copy is offered for any selection.
                if (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count == 1 && KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Links == KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Rechts && KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Oben == KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Unten)
                {
                    ContextMenu.Items.Add("Edit values", null, DNPEEMFMAOLFCBAECENBMPFPMLDGMOBLAOPF);
                }
                ContextMenu.Items.Add("Copy", GmsManager.ImageAndFontBase.ToolTipImages["Copy"], BDCANNFKMLDBDGFIDHCMHNIGJCIBNCHECLBP);
                if (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count == 1 && KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Links == KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Rechts && KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Oben == KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Unten)
                {
                    ContextMenu.Items.Add("Delete", null, BaseForm.DeleteKey_Click);
                }
            }
            catch (Exception Exception)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(Exception, "Error KB1084", GmsManager.Severity.Normal, false);
            }
        }
        /// <summary>
        /// If FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP is above -1, this event only ends that state: it
        /// refreshes, restores the arrow cursor and sets the field back to -1.
        /// </summary>
        internal override void KGHBKMJFDIOBFHIMKOLLLMFACHBOHPAIAEEK(object a, MouseEventArgs MMausMD)
        {
            int Zeile; int Spalte;
            try
            {
                if (FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP > -1)
                {
                    GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();
                    Cursor = Cursors.Arrow;
                    CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
                    FEAICLODBHHPEEHLFNEIDPACFCMACIBMLKEP = -1;
                    JIHOKMJLMLEFIBALANLECCKMNCPLEKNFMIGE = false;
                    return;
                }
                FLHOAMMMHLIKAAENCIFMHMOFLECMJKMOECDA(MMausMD, false, out Zeile, out Spalte);
                // Row 0 at the same point as MPFLLONANIAACCHAAHILIFMAOFFKNBMFKAFI counts as a
                // header click. Clicking the current sort column again flips the direction, while
                // a new column starts with KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ true.
                if (Zeile == 0 && Spalte > -1 && MPFLLONANIAACCHAAHILIFMAOFFKNBMFKAFI.X == MMausMD.X && MPFLLONANIAACCHAAHILIFMAOFFKNBMFKAFI.Y == MMausMD.Y)
                {
                    NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(0);
                    if (SortColumn == Spalte)
                    {
                        KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ = !KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ;
                    }
                    else
                    {
                        KDNABPKJENABNFJPMNLLMMHJOJKPNHCDBPJJ = true;
                    }
                    SortColumn = Spalte;
                    SortlistsForColumn();
                }
                GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();
                CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
            }
            catch (Exception Exception)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(Exception, "Error 14002", GmsManager.Severity.Normal, true);
            }
        }
        /// <summary>
        /// Loads data row a into the form's editors, with PreviousKeyText taken from the same key
        /// cell, then focuses the key box.
        /// </summary>
        private void SetzeComboBox(int a)
        {
            // The row shown at a, through the descending flip.
            BaseForm.PreviousKeyText = JHJJHOODBANDDBAMMHFGEJGOAKGLNOIKHGOE(0, a);
            BaseForm.KeyCombinationBox.Text = JHJJHOODBANDDBAMMHFGEJGOAKGLNOIKHGOE(0, a);
            BaseForm.CommandDropDown.SelectedValue = JHJJHOODBANDDBAMMHFGEJGOAKGLNOIKHGOE(1, a);
            BaseForm.KeyCombinationBox.Focus();
        }
        /// <summary>
        /// Enter loads the row when one selection covers a single row. Oben counts from 1, so Oben
        /// 1 is data row 0, the same -1 shift the mouse handlers use.
        /// </summary>
        protected override void OnTextInput(TextInputEventArgs KPP)
        {
            try
            {
                if (KPP.KeyChar == '\r')
                {
                    if (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI != null && KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count == 1 && KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Oben == KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Unten)
                    {
                        SetzeComboBox(KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0].Oben - 1);
                    }
                }
                base.OnTextInput(KPP);
            }
            catch (Exception Exception)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(Exception, "Error 14003", GmsManager.Severity.Normal, false);
            }
        }
        /// <summary>
        /// Maps the hit the same way as the right-click handler. Handled is set even when no row
        /// was hit.
        /// </summary>
        private void OnGridDoubleClick(object a, MouseEventArgs KPP)
        {
            try
            {
                var Zeile = -1;
                var Spalte = -1;
                if (ILCFCKMAFHGCLKPHLJCLOBMMPGJJJLCHIMGJ != null)
                {
                    LBKJHOCKMFNHNBPHJFNLHFGAEMNLNHLENCMA(KPP.X, KPP.Y, out Spalte, out Zeile);
                }
                // Example: first shown row 4 and screen row 2 give data row 5; a miss (Zeile -1)
                // with first 0 gives -2, so nothing is loaded.
                var mz = FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() + Zeile - 1;
                if (mz > -1)
                {
                    SetzeComboBox(mz);
                }
                KPP.Handled = true;
            }
            catch (Exception Exception)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(Exception, "Error 14004", GmsManager.Severity.Normal, true);
            }
        }
    }
}
