using Eto.Drawing;
using Eto.Forms;
using GmsManager;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TalroDor
{
    internal class KeyMapping : GmsGrid.GridBase
    {
        private KeyMappingForm BaseForm;
        internal string[][] TextList;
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
        private int SortColumn
        {
            get;
            set;
        }
        ~KeyMapping()
        {
            Dispose(true);
        }
        public override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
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
                // path also passes true.
                MouseDoubleClick -= OnGridDoubleClick;
            }
            Disposed = true;
        }
        internal override string GetText(int Spalte, int Zeile)
        {
            if (!SortAscending)
            {
                // When sorting descending, the view index is mirrored, so the stored arrays stay
                // ascending and only the read order flips. Example: with 5 entries, view row 0
                // reads stored row 4.
                Zeile = TextList[0].Length - Zeile - 1;
            }
            if (Zeile >= TextList[0].Length)
            {
                return null;
            }
            if (Spalte == 0)
            {
                return TextList[0][Zeile];
            }
            if (Spalte == 1)
            {
                return TextList[1][Zeile];
            }
            return null;
        }
        internal void FillTextList()
        {
            var weg = BaseForm.ListOfAssignments;
            var Liste = new List<string>();
            var Lfg = new List<string>();
            try
            {
                foreach (var KPP in weg)
                {
                    if (!BaseForm.KeyNames.ContainsKey(KPP.Value))
                    {
                        continue;
                    }
                    // Assignments whose key has no entry in KeyNames are skipped, so an assignment
                    // only shows up when its key can be named.
                    Liste.Add(KPP.Key);
                    Lfg.Add(BaseForm.KeyNames[KPP.Value]);
                }
                foreach (var KeyAssign in BaseForm.KeyNames.Keys)
                {
                    // Keys that already have an assignment, or that appear in the hidden set, are
                    // not listed again as undefined.
                    if (weg.ContainsValue(KeyAssign))
                    {
                        continue;
                    }
                    if (Eto.KeyConverterKlasse.NichtAnzeigenHash.Contains(KeyAssign))
                    {
                        continue;
                    }
                    Liste.Add("<Undefined>");
                    Lfg.Add(BaseForm.KeyNames[KeyAssign]);
                }
                // Column 0 holds assignment names and column 1 holds key names. Both arrays always
                // have the same length, because every row adds to both lists.
                TextList = new string[2][];
                TextList[0] = Liste.ToArray();
                TextList[1] = Lfg.ToArray();
                BaseForm.OkKnopf.Enabled = weg.Count > 0;
                if (weg.Count > 0)
                {
                    // When there are assignments and no selection, the first data row is selected.
                    // Grid row 1 is the first data row, because row 0 is the header.
                    if (AlleMarkierungen == null || AlleMarkierungen.Count == 0)
                    {
                        AlleMarkierungen = new List<GDXZeilenUndSpaltenMarkierungsStruct> { new GDXZeilenUndSpaltenMarkierungsStruct(1, 0, 1, 1) };
                    }
                }

                // OK stays enabled only when exactly one selection covers a single row between 1
                // and the number of assignments. That means an undefined row, or a multi-row
                // selection, turns OK off.
                if (AlleMarkierungen == null || AlleMarkierungen.Count != 1 || AlleMarkierungen[0].Oben != AlleMarkierungen[0].Unten || (AlleMarkierungen[0].Oben > weg.Count) || AlleMarkierungen[0].Oben <= 0)
                {
                    BaseForm.OkKnopf.Enabled = false;
                }
                RowMaximum = TextList[0].Length;
                if (Slider != null)
                {
                    Slider.Maximum = RowMaximum;
                    Slider.SetSliderPosition(GetVisibleRowCount() - 2);
                }
            }
            catch (Exception Exception)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(Exception, "Error KB1501", Severity.Normal, false);
            }
        }
        internal void LadeListeHerunterUndZeigeAn()
        {
            FillTextList();
            SortlistsForColumn();
            RefreshGrid();
            FocusKnopf.Enabled = true;
        }
        internal override void CreateTextList()
        {
            try
            {
                if (TextList == null)
                {
                    return;
                }
                if (TextList.Length == 0)
                {
                    return;
                }
                AnzeigeText = new string[2][];
                for (var Y = 0; Y < 2; Y++)
                {
                    AnzeigeText[Y] = new string[0];
                }
                // RowMaximum is at least 1, even when the list is empty.
                RowMaximum = GmsManager.MathBase.Max(TextList[0].Length, 1);
                // Anzahl is the exclusive end of the rows built for display, capped at the number
                // of entries. Example: top row 3, 10 visible rows and 8 entries give 8, so 5 rows
                // are built.
                var Anzahl = GmsManager.MathBase.Min(GetFirstTopRow() + GetVisibleRowCount(), TextList[0].Length);
                // A top row past the end is reset to 0. The current pass still uses the Anzahl
                // computed above.
                if (GetFirstTopRow() > TextList[0].Length)
                {
                    SetzeTopRow(0);
                }
                if (Anzahl <= 0)
                {
                    return;
                }
                for (var Y = 0; Y < 2; Y++)
                {
                    AnzeigeText[Y] = new string[Anzahl - GetFirstTopRow()];
                    for (var T = GetFirstTopRow(); T < Anzahl; T++)
                    {
                        AnzeigeText[Y][T - GetFirstTopRow()] = GetText(Y, T);
                    }
                }
            }
            catch (Exception Exception)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(Exception, "Error KB1502", GmsManager.Severity.Normal, false);
            }
        }
        protected override void OnPaint(PaintEventArgs Em)
        {
            base.OnPaint(Em);
        }
        private void SetzeBreite()
        {
            bool sb;
            if (GmsManager.Base.FileSystem == FileSystemEnum.OS)
            {
                sb = true;
            }
            else
            {
                // The slider is shown when the entries do not fit. Two of the visible rows are
                // kept out of the count for the data area.
                sb = GetVisibleRowCount() - 2 < TextList[0].Length;
            }
            if (IsSliderVisible() == sb)
            {
                return;
            }
            SetSliderVisible(sb);
            // The grid narrows by the slider's width while the slider is visible. The width never
            // drops below 1.
            this.Width = GmsManager.MathBase.Max(BaseForm.MenuNeu.Width - (sb ? Slider.Width : 0), 1);
        }
        internal override void MenuNeu_SizeChanged(object Sender, EventArgs Args)
        {
            try
            {
                // This returns early when the host panel size has not changed, so the list is not
                // reloaded on repeated size events. FormSize is set only after the reload
                // succeeds.
                if (FormSize.Width == HostPanel.Width && FormSize.Height == HostPanel.Height)
                {
                    return;
                }
                base.MenuNeu_SizeChanged(Sender, Args);
                LadeListeHerunterUndZeigeAn();
                Slider.SetSliderPosition(GetFullyVisibleRowCount() - 1);
                SetzeBreite();
                FocusKnopf.Enabled = true;
                FormSize = HostPanel.Size;
            }
            catch (Exception Exception)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(Exception, "Error 14001", GmsManager.Severity.Normal, false);
            }
        }
        private void OrdneZeilenUm(int[] A)
        {
            var WriteHelp = new string[2][];
            for (var Y = 0; Y < 2; Y++)
            {
                WriteHelp[Y] = new string[TextList[0].Length];
                for (var n = 0; n < A.Length; n++)
                {
                    // Only the first A.Length rows are rewritten; any rows beyond that keep their
                    // old content, and every entry of A must be a valid row index.
                    WriteHelp[Y][n] = TextList[Y][A[n]];
                }
                for (var n = 0; n < A.Length; n++)
                {
                    TextList[Y][n] = WriteHelp[Y][n];
                }
            }
        }
        internal void SortlistsForColumn()
        {
            var Spalte = SortColumn;
            if (Spalte == 0)
            {
                // Array.Sort with a second array reorders both arrays together, which keeps each
                // name paired with its key in the same row.
                Array.Sort(TextList[0], TextList[1]);
            }
            else if (Spalte == 1)
            {
                Array.Sort(TextList[1], TextList[0]);
            }
            CreateTextList();
        }
        internal override void PictureBoxVorneOnMouseDown(object a, MouseEventArgs b)
        {
            try
            {
                base.PictureBoxVorneOnMouseDown(a, b);
                if (b.Buttons != MouseButtons.Alternate)
                {
                    return;
                }
                var Spalte = -1;
                var Zeile = -1;
                if (ZellenInfo != null)
                {
                    HitTest(b.X, b.Y, out Spalte, out Zeile);
                }
                SetzeMenuImContextMenu(Spalte, Zeile);
                // Grid row 0 is the header, so the hit row is shifted by one and made relative to
                // the scroll position. A result of -1 or less means a header click or a miss, and
                // then no menu items are added.
                var filt = Zeile + GetFirstTopRow() - 1;
                // A new menu replaces the previous one on every right-click, so items from an
                // earlier row never carry over.
                ContextMenu = new ContextMenu();
                if (filt <= -1)
                {
                    return;
                }
                // Edit and Delete are offered only for a single selected cell. Copy is offered for
                // any selection.
                if (AlleMarkierungen.Count == 1 && AlleMarkierungen[0].Links == AlleMarkierungen[0].Rechts && AlleMarkierungen[0].Oben == AlleMarkierungen[0].Unten)
                {
                    ContextMenu.Items.Add("Edit values", null, WerteBearbeitenOnClick);
                }
                ContextMenu.Items.Add("Copy", GmsManager.ImageAndFontBase.ToolTipImages["Copy"], KopierenOnClick);
                if (AlleMarkierungen.Count == 1 && AlleMarkierungen[0].Links == AlleMarkierungen[0].Rechts && AlleMarkierungen[0].Oben == AlleMarkierungen[0].Unten)
                {
                    ContextMenu.Items.Add("Delete", null, BaseForm.LoeschenOnClick);
                }
            }
            catch (Exception Exception)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(Exception, "Error KB1084", GmsManager.Severity.Normal, false);
            }
        }
        internal override void PictureBoxVorneOnMouseUp(object a, MouseEventArgs MMausMD)
        {
            int Zeile; int Spalte;
            try
            {
                // A drag that was in progress is ended here, and the click is not treated as a
                // header click.
                if (LetzteZeile > -1)
                {
                    CreateTextList();
                    Cursor = Cursors.Arrow;
                    FocusKnopf.Enabled = true;
                    LetzteZeile = -1;
                    Maustasteistgedrueckt = false;
                    return;
                }
                GetZelle(MMausMD, false, out Zeile, out Spalte);
                // A sort is triggered only by a header click where the mouse did not move between
                // down and up. A second click on the same column reverses the order, and a
                // different column starts ascending.
                if (Zeile == 0 && Spalte > -1 && MausDownPosition.X == MMausMD.X && MausDownPosition.Y == MMausMD.Y)
                {
                    // After a new sort the view jumps back to the top.
                    SetzeTopRow(0);
                    if (SortColumn == Spalte)
                    {
                        SortAscending = !SortAscending;
                    }
                    else
                    {
                        SortAscending = true;
                    }
                    SortColumn = Spalte;
                    SortlistsForColumn();
                }
                CreateTextList();
                FocusKnopf.Enabled = true;
            }
            catch (Exception Exception)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(Exception, "Error 14002", GmsManager.Severity.Normal, true);
            }
        }
        private void SetzeComboBox(int a)
        {
            // The index a is taken as a stored row index and is not mapped through the descending
            // flip that GetText applies.
            BaseForm.SelectedKeyName = TextList[0][a];
            BaseForm.txtKeyName.Text = TextList[0][a];
            BaseForm.ComboBoxKeyCodes.SelectedValue = TextList[1][a];
            BaseForm.txtKeyName.Focus();
        }
        public override void OnTextInput(TextInputEventArgs KPP)
        {
            try
            {
                if (KPP.KeyChar == '\r')
                {
                    if (AlleMarkierungen != null && AlleMarkierungen.Count == 1 && AlleMarkierungen[0].Oben == AlleMarkierungen[0].Unten)
                    {
                        // The selection row is 1-based because of the header, so 1 is subtracted
                        // to get the data index.
                        SetzeComboBox(AlleMarkierungen[0].Oben - 1);
                    }
                }
                base.OnTextInput(KPP);
            }
            catch (Exception Exception)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(Exception, "Error 14003", GmsManager.Severity.Normal, false);
            }
        }
        private void OnGridDoubleClick(object a, MouseEventArgs KPP)
        {
            try
            {
                var Zeile = -1;
                var Spalte = -1;
                if (ZellenInfo != null)
                {
                    HitTest(KPP.X, KPP.Y, out Spalte, out Zeile);
                }
                var mz = GetFirstTopRow() + Zeile - 1;
                if (mz > -1)
                {
                    SetzeComboBox(mz);
                }
                KPP.Handled = true;
            }
            catch (Exception Exception)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(Exception, "Error 14004", GmsManager.Severity.Normal, true);
            }
        }
    }
}
