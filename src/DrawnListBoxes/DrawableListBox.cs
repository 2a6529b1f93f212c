/*
 * Implements a list box that draws its own rows on an Eto Drawable, taking its strings, scroll
 * bar, mark arrays and list type from a host container. The host scroll bar's Value is the index
 * of the first visible row, and all row geometry comes from Font.Height. OnPaint draws in stages
 * (background, marks and cursor, selection, text), and a failing stage logs once and stops the
 * rest. Mouse, key and text handlers move cursorIndex and selectedIndex, then enable a UI timer
 * that refreshes the colours, stops itself and invalidates the control. Double-click parses the
 * clicked entry into a file path and a line, and opens that file in an editor tab.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;

namespace DrawnListBoxes
{
    internal partial class DrawableListBox : Drawable
    {
        /// <summary>
        /// Returns the host's scroll bar, which can be null; FirstVisibleIndex checks for that, but
        /// SetFirstVisibleIndex and the input handlers dereference it directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private AppShell.VerticalScrollBarControl ScrollBar()
        {
            return this.host.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ListBoxTyp ListType()
        {
            return this.host.MJLHLEGNBEMNAAJAGPADMCGHICAFENGJBHGO;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool[] MarkedItems()
        {
            return this.host.MOHEAOOODMDMECHKIFDNNMFPLKNFKBBKHAFB;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool[] SuggestionMarks()
        {
            return this.host.DPFDEOBBGICGAJOPIGKKFAEMNGEKFGMGCIIO;
        }

        /// <summary>
        /// Exclusive end of the painted range: first visible row plus the row count, capped at the
        /// item count and floored at 0. Example: 50 items, first row 45, 10 rows gives min(50, 55)
        /// = 50, so painting stops at the last item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int LastVisibleIndex()
        {
            return global::GmsManager.MathBase.Max(global::GmsManager.MathBase.Min(this.ItemList().Count, this.FirstVisibleIndex() + this.VisibleRowCount()), 0);
        }

        /// <summary>
        /// With no scroll bar the list is treated as scrolled to the top.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int FirstVisibleIndex()
        {
            bool flag = this.ScrollBar() != null;
            int result;
            if (flag)
            {
                result = this.ScrollBar().Value;
            }
            else
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Caps the index only at the scroll bar Maximum, not at 0, so callers clamp the lower end
        /// themselves (as the text painter and OnTextInput do).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetFirstVisibleIndex(int index)
        {
            this.ScrollBar().Value = global::GmsManager.MathBase.Min(index, this.ScrollBar().Maximum);
        }

        /// <summary>
        /// Side effect: a null Font is replaced by a 10pt monospace font before measuring. The +1
        /// counts a partly shown bottom row. Example: height 200 and font height 14 give 200/14 =
        /// 14, plus 1 = 15 rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int VisibleRowCount()
        {
            bool flag = this.Font == null;
            if (flag)
            {
                this.Font = global::Eto.Drawing.Fonts.Monospace(10f, global::Eto.Drawing.FontStyle.None, global::Eto.Drawing.FontDecoration.None);
            }
            global::Eto.Drawing.Size size = this.Size;
            return size.Height / this.Font.Height + 1;
        }

        /// <summary>
        /// Null when no host is attached; nearly every handler tests for null before indexing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<string> ItemList()
        {
            bool flag = this.host != null;
            List<string> result;
            if (flag)
            {
                result = this.host.JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE();
            }
            else
            {
                result = null;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DrawableListBox()
        {
        }

        /// <summary>
        /// Wires the control to its form and host, and sets a 9pt monospace font. The timer
        /// interval is 1.0, in seconds for Eto's UITimer. Because OnTimerElapsed stops the timer,
        /// each enable yields one delayed repaint.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Initialize(AppShell.MainForm form, ListBoxTemplate container, bool selectMode)
        {
            this.mainForm = form;
            this.host = container;
            this.mouseSelectMode = selectMode;
            this.Font = global::Eto.Drawing.Fonts.Monospace(9f, global::Eto.Drawing.FontStyle.None, global::Eto.Drawing.FontDecoration.None);
            this.timer = new global::Eto.Forms.UITimer();
            this.timer.Elapsed += new EventHandler<EventArgs>(this.OnTimerElapsed);
            this.timer.Interval = 1.0;
        }

        /// <summary>
        /// Returns null rather than throwing when there is no list, the list is empty, nothing is
        /// selected (-1), or the stored index is at or past the current count because the list
        /// shrank.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string SelectedItem()
        {
            bool flag = this.ItemList() == null || this.ItemList().Count == 0 || this.selectedIndex == -1 || this.selectedIndex >= this.ItemList().Count;
            string result;
            if (flag)
            {
                result = null;
            }
            else
            {
                result = this.ItemList()[this.selectedIndex];
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int GetSelectedIndex()
        {
            return this.selectedIndex;
        }

        /// <summary>
        /// For ListBoxTyp.WortVorschlag the index is taken as given, so -1 can clear the selection.
        /// For every other type it is clamped to [0, count-1]. Example: 5 items, index 9 gives 4
        /// and index -3 gives 0; an empty list gives Min(0, -1) = -1. An index at or past the count
        /// leaves both indexes unchanged. Otherwise selectedIndex and cursorIndex move together,
        /// and ItemSelected is raised only for an index inside the list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetSelectedIndex(int index)
        {
            int num;
            bool flag = this.host.MJLHLEGNBEMNAAJAGPADMCGHICAFENGJBHGO == GmsManager.ListBoxTyp.WortVorschlag;
            if (flag)
            {
                num = index;
            }
            else
            {
                num = global::GmsManager.MathBase.Min(global::GmsManager.MathBase.Max(index, 0), (this.ItemList() == null) ? 0 : (this.ItemList().Count - 1));
            }
            bool flag2 = this.ItemList() != null && num >= this.ItemList().Count;
            if (flag2)
            {
                return;
            }
            this.selectedIndex = num;
            this.cursorIndex = num;
            bool flag3 = this.selectedIndex <= -1 || this.ItemList() == null || this.selectedIndex >= this.ItemList().Count;
            if (flag3)
            {
                return;
            }
            bool flag4 = this.ItemSelected != null;
            if (flag4)
            {
                // The selected string is passed as the sender and the event args are null.
                this.ItemSelected(this.ItemList()[this.selectedIndex], null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void TimerTick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raised by SetSelectedIndex with the item text as sender and null arguments.
        /// </summary>
        internal event EventHandler<SelectedEntryChangedEventArgs> ItemSelected;

        /// <summary>
        /// One-shot refresh handler. StopTimer is passed through SyncWithUI so the timer fires once
        /// per enable. The colours are then reread from the mainForm chain, falling back to black
        /// on white while KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH is null, and Invalidate schedules
        /// OnPaint with them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void OnTimerElapsed(object sender, EventArgs e)
        {
            try
            {
                GmsManager.ThreadingExtensions.SyncWithUI(this, new Action(this.StopTimer));
                this.foregroundColor = ((this.mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH != null) ? this.mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.DOLILIDECNGIEFEGABFCENMLGGOMEOICAFCN : global::Eto.Drawing.Colors.Black);
                this.backgroundColor = ((this.mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH != null) ? this.mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CHJBKMPIFLGBCCBMMPFAAHEFPNMLHIIMLIPH : global::Eto.Drawing.Colors.White);
                this.Invalidate();
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12802", GmsManager.Severity.Normal, false);
            }
        }

        /// <summary>
        /// Row is relative to the first visible row, not an item index. The text starts 3 px from
        /// the left. Example: row 2 with font height 14 and scrollOffset 0 gives y = 28.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal global::Eto.Drawing.PointF RowPosition(int row)
        {
            return new global::Eto.Drawing.PointF(3f, (float)(row * this.Font.Height - this.scrollOffset));
        }

        /// <summary>
        /// Spans the row width minus a 3 px inset on each side, hence Width - 6, for count rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal global::Eto.Drawing.Rectangle RowRectangle(int row, int count)
        {
            return new global::Eto.Drawing.Rectangle(3, row * this.Font.Height - this.scrollOffset, this.Size.Width - 6, this.Font.Height * count);
        }

        /// <summary>
        /// Same rectangle as RowRectangle, but 1 px taller when Base.FileSystem is
        /// FileSystemEnum.OS, so outlines drawn with it cover the row's bottom edge on that
        /// setting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal global::Eto.Drawing.Rectangle RowBounds(int row, int count)
        {
            return new global::Eto.Drawing.Rectangle(3, row * this.Font.Height - this.scrollOffset, this.Size.Width - 6, this.Font.Height * count + ((GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.OS) ? 1 : 0));
        }

        /// <summary>
        /// Clears the whole client area with backgroundColor, which OnTimerElapsed refreshes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void PaintBackground()
        {
            this.graphics.FillRectangle(new global::Eto.Drawing.SolidBrush(this.backgroundColor), 0f, 0f, (float)this.Size.Width, (float)this.Size.Height);
        }

        /// <summary>
        /// Draws nothing when selectedIndex lies outside [first, first + rows]; the upper bound is
        /// inclusive, and -1 always falls below. BackGroundAuswahl and FontAuswahl lists get a 1 px
        /// outline in the foreground colour. Other types get a filled bar in the colour read from
        /// the mainForm chain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void PaintSelection()
        {
            bool flag = this.selectedIndex < this.FirstVisibleIndex() || this.selectedIndex > this.FirstVisibleIndex() + this.VisibleRowCount();
            if (flag)
            {
                return;
            }
            bool flag2 = this.ListType() == GmsManager.ListBoxTyp.BackGroundAuswahl || this.ListType() == GmsManager.ListBoxTyp.FontAuswahl;
            if (flag2)
            {
                this.graphics.DrawRectangle(new global::Eto.Drawing.Pen(this.foregroundColor, 1f), this.RowBounds(this.selectedIndex - this.FirstVisibleIndex(), 1));
            }
            else
            {
                this.graphics.FillRectangle(new global::Eto.Drawing.SolidBrush(this.mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.HCANMBENFHNMNOBGFNKLGLNLCNJIEGGIHBHD), this.RowBounds(this.selectedIndex - this.FirstVisibleIndex(), 1));
            }
        }

        /// <summary>
        /// Paints mark and cursor highlights before the selection and the text. The loop range is
        /// clipped to MarkedItems().Length, so the mark array may be shorter than the item list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void DKNHOLNNLAPHMIHGPJKDDLAKHLFHKPACIBCO()
        {
            int num = global::GmsManager.MathBase.Max(this.FirstVisibleIndex(), 0);
            int num2 = global::GmsManager.MathBase.Min(this.LastVisibleIndex(), this.MarkedItems().Length);
            // In mouse-select mode only the marked rows are highlighted (outlined for
            // BackGroundAuswahl, filled otherwise), and the cursor row gets no separate highlight.
            bool flag = this.mouseSelectMode;
            if (flag)
            {
                bool flag2 = this.ListType() == GmsManager.ListBoxTyp.BackGroundAuswahl;
                if (flag2)
                {
                    for (int i = num; i < num2; i++)
                    {
                        if (this.MarkedItems()[i])
                        {
                            this.graphics.DrawRectangle(new global::Eto.Drawing.Pen(global::Eto.Drawing.SystemColors.HighlightBackGroundListBox, 1f), this.RowBounds(i - this.FirstVisibleIndex(), 1));
                        }
                    }
                }
                else
                {
                    for (int j = num; j < num2; j++)
                    {
                        if (this.MarkedItems()[j])
                        {
                            this.graphics.FillRectangle(new global::Eto.Drawing.SolidBrush(global::Eto.Drawing.SystemColors.HighlightBackGroundListBox), this.RowBounds(j - this.FirstVisibleIndex(), 1));
                        }
                    }
                }
                return;
            }
            // The same inclusive visibility window as PaintSelection: a cursor scrolled out of
            // view is not drawn.
            bool flag3 = this.cursorIndex < this.FirstVisibleIndex() || this.cursorIndex > this.FirstVisibleIndex() + this.VisibleRowCount();
            if (flag3)
            {
                return;
            }
            // WortVorschlag lists fill the marked rows and then outline the cursor row. All other
            // types fill only the cursor row.
            bool flag4 = this.ListType() == GmsManager.ListBoxTyp.WortVorschlag;
            if (flag4)
            {
                for (int k = num; k < num2; k++)
                {
                    if (this.MarkedItems()[k])
                    {
                        this.graphics.FillRectangle(new global::Eto.Drawing.SolidBrush(global::Eto.Drawing.SystemColors.HighlightBackGroundListBox), this.RowBounds(k - this.FirstVisibleIndex(), 1));
                    }
                }
                this.graphics.DrawRectangle(new global::Eto.Drawing.Pen(this.mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.HCANMBENFHNMNOBGFNKLGLNLCNJIEGGIHBHD, 1f), this.RowBounds(this.cursorIndex - this.FirstVisibleIndex(), 1));
            }
            else
            {
                this.graphics.FillRectangle(new global::Eto.Drawing.SolidBrush(global::Eto.Drawing.SystemColors.HighlightBackGroundListBox), this.RowBounds(this.cursorIndex - this.FirstVisibleIndex(), 1));
            }
        }

        /// <summary>
        /// Draws each visible item's text on top of the highlights. Rows that TryParseEntry accepts
        /// are drawn in blue, dark blue when the general background colour is white and light blue
        /// otherwise, and show the text with the trailing bracket part removed. All other rows show
        /// the raw string in the foreground colour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void AIDLIJNMHKBNAFIEHAPGLDJEEOMFLIMHBMHF()
        {
            global::Eto.Drawing.SolidBrush brush = new global::Eto.Drawing.SolidBrush(this.foregroundColor);
            global::Eto.Drawing.SolidBrush brush2 = new global::Eto.Drawing.SolidBrush((GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontGeneral.BackgroundColor == global::Eto.Drawing.Colors.White) ? global::Eto.Drawing.Colors.DarkBlue : global::Eto.Drawing.Colors.LightBlue);
            // The end index is read before the scroll position is clamped below, so it comes from
            // the unclamped first row.
            int num = this.LastVisibleIndex();
            // Forces a negative scroll value up to 0 before FirstVisibleIndex() is used as the
            // loop start and the row origin.
            this.SetFirstVisibleIndex(global::GmsManager.MathBase.Max(0, this.FirstVisibleIndex()));
            for (int i = this.FirstVisibleIndex(); i < num; i++)
            {
                global::Eto.Drawing.PointF position = this.RowPosition(i - this.FirstVisibleIndex());
                // Puts the text 4 px in from the left edge, one pixel past the row rectangles.
                position.X += 1f;
                string text;
                string path;
                int line;
                int column;
                // With a null project, only a RunProject entry ending in "[...]" that parses
                // completely returns true. Entries starting with "---" stop at the project check
                // and return false, so every other row takes the plain branch.
                bool flag = this.TryParseEntry(null, i, out text, out path, out line, out column);
                if (flag)
                {
                    this.graphics.DrawText(text, this.Font, brush2, position);
                }
                else
                {
                    this.graphics.DrawText(this.ItemList()[i], this.Font, brush, position);
                }
            }
        }

        /// <summary>
        /// Logs only when no earlier failure is recorded and remembers the code. Since OnPaint
        /// resets lastPaintError only after every stage succeeds, a failure that repeats on each
        /// repaint is logged once until a full paint succeeds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReportPaintError(Exception ex, int code)
        {
            bool flag = this.lastPaintError == 0;
            if (flag)
            {
                this.lastPaintError = code;
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error L" + code.ToString(), GmsManager.Severity.harmless, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPaint(global::Eto.Forms.PaintEventArgs e)
        {
            // Helpers draw through this field, so it is valid only while OnPaint is running.
            this.graphics = e.Graphics;
            try
            {
                this.PaintBackground();
            }
            catch (Exception ex)
            {
                this.ReportPaintError(ex, 6001);
                return;
            }
            try
            {
                // A null list leaves only the background. This return skips the reset at the end,
                // so any recorded paint error stays in place.
                bool flag = this.ItemList() == null;
                if (flag)
                {
                    return;
                }
                // Row positions are computed from FirstVisibleIndex alone because the pixel offset
                // is zeroed on every paint.
                this.scrollOffset = 0;
                this.DKNHOLNNLAPHMIHGPJKDDLAKHLFHKPACIBCO();
            }
            catch (Exception ex2)
            {
                this.ReportPaintError(ex2, 6002);
                return;
            }
            try
            {
                this.PaintSelection();
            }
            catch (Exception ex3)
            {
                this.ReportPaintError(ex3, 6003);
                return;
            }
            try
            {
                this.AIDLIJNMHKBNAFIEHAPGLDJEEOMFLIMHBMHF();
            }
            catch (Exception ex4)
            {
                this.ReportPaintError(ex4, 6004);
                return;
            }
            // Reached only after all four stages succeed, which re-enables logging of the next
            // paint failure.
            this.lastPaintError = 0;
        }

        /// <summary>
        /// Maps the pointer to an item, capped at the last item. Clicking the bottom visible row
        /// scrolls down by one so the partly shown row comes fully into view. Example: first row
        /// 10, 15 rows, a click in row 14 gives index 24 = 10 + 15 - 1, so the first row becomes
        /// 11. An empty list yields -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int ClampedIndexAt(global::Eto.Forms.MouseEventArgs e)
        {
            global::Eto.Drawing.Point location = (global::Eto.Drawing.Point)e.Location;
            int num = global::GmsManager.MathBase.Min(this.FirstVisibleIndex() + this.RowAt(location.Y), this.ItemList().Count - 1);
            bool flag = num == this.FirstVisibleIndex() + this.VisibleRowCount() - 1 && this.VisibleRowCount() > 1;
            if (flag)
            {
                this.SetFirstVisibleIndex(global::GmsManager.MathBase.Min(this.ScrollBar().Maximum, this.FirstVisibleIndex() + 1));
            }
            return num;
        }

        /// <summary>
        /// Same scroll-on-bottom-row behaviour as ClampedIndexAt, but a point below the last item
        /// returns -1 instead of clamping.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int IndexAt(global::Eto.Forms.MouseEventArgs e)
        {
            global::Eto.Drawing.Point location = (global::Eto.Drawing.Point)e.Location;
            int num = this.FirstVisibleIndex() + this.RowAt(location.Y);
            bool flag = num == this.FirstVisibleIndex() + this.VisibleRowCount() - 1 && this.VisibleRowCount() > 1;
            if (flag)
            {
                this.SetFirstVisibleIndex(global::GmsManager.MathBase.Min(this.ScrollBar().Maximum, this.FirstVisibleIndex() + 1));
            }
            bool flag2 = num < this.ItemList().Count;
            if (flag2)
            {
                return num;
            }
            return -1;
        }

        /// <summary>
        /// Returns the first path in the project's ADAJKADFCOHJKCFJMLDKHEECIPAGMCBMCHLK list that
        /// ends with the suffix, or null. An exception on one entry is ignored, so the scan goes on
        /// to the next entry; a failure of the enumeration itself also yields null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string FindFileEndingWith(CompileResults.CompileFileInfo project, string suffix)
        {
            bool flag = project == null || suffix == null;
            string result;
            if (flag)
            {
                result = null;
            }
            else
            {
                try
                {
                    foreach (string text in project.ADAJKADFCOHJKCFJMLDKHEECIPAGMCBMCHLK)
                    {
                        try
                        {
                            bool flag2 = text.EndsWith(suffix);
                            if (flag2)
                            {
                                return text;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception)
                {
                }
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Splits a list entry into display text, path, line and column. The outputs start as "",
        /// "", -1, -1, and an index of -1 or one past the list returns false with those values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool TryParseEntry(CompileResults.CompileFileInfo project, int index, out string text, out string path, out int line, out int column)
        {
            text = "";
            path = "";
            line = -1;
            column = -1;
            bool flag = index == -1 || index >= this.ItemList().Count;
            if (flag)
            {
                return false;
            }
            text = this.ItemList()[index];
            // RunProject entries carry a trailing location block of the form ["path",line,column].
            bool flag2 = this.ListType() == GmsManager.ListBoxTyp.RunProject && this.ItemList()[index].EndsWith("]");
            if (flag2)
            {
                int num = text.LastIndexOf('[');
                if (num <= -1)
                {
                    return false;
                }
                // Worked example: for Error ["a.gms",12,5], part is ["a.gms",12,5]. The quotes sit
                // at 1 and 7 and the commas at 8 and 11, so path = a.gms, line = 12, and column is
                // taken from 12 to Length - 2 (the -2 drops the closing bracket), giving 5. The
                // text becomes "Error ". A failed int.TryParse leaves 0 in line or column.
                string part = text.Substring(num);
                int num2 = part.IndexOf('"');
                if (num2 <= -1)
                {
                    return false;
                }
                int num3 = part.IndexOf('"', num2 + 1);
                if (num3 <= -1)
                {
                    return false;
                }
                int num4 = part.IndexOf(',', num3 + 1);
                if (num4 <= -1)
                {
                    return false;
                }
                int num5 = part.IndexOf(',', num4 + 1);
                if (num5 <= -1)
                {
                    return false;
                }
                path = part.Substring(num2 + 1, num3 - num2 - 1);
                int.TryParse(part.Substring(num4 + 1, num5 - num4 - 1), out line);
                int.TryParse(part.Substring(num5 + 1, part.Length - num5 - 2), out column);
                text = text.Substring(0, num);
                return true;
            }
            // Entries that are neither RunProject location entries nor lines starting with "---"
            // are rejected with path "" and line -1. The double-click handler reads those values
            // as "open the listing".
            bool flag3 = !text.StartsWith("---");
            if (flag3)
            {
                return false;
            }
            bool flag4 = text.StartsWith("--- GDXin=");
            if (flag4)
            {
                path = text.Substring("--- GDXin=".Length);
                line = 0;
            }
            // Without a '(' or a project, the method returns false here. Any GDXin path and line
            // set above stay in the out parameters for the caller.
            bool flag5 = !text.Contains('(') || project == null;
            if (flag5)
            {
                return false;
            }
            int num6 = text.IndexOf('(');
            if (num6 <= -1)
            {
                return false;
            }
            int num7 = 4;
            while (text.Length > num7 && text[num7] == '.')
            {
                num7++;
            }
            bool flag6 = text[num7] == '/' || text[num7] == '\\';
            if (flag6)
            {
                num7++;
            }
            path = text.Substring(num7, num6 - num7);
            // A path that DocumentTab.CKHIAILAPHGNNJEHLBDMGFMLOOHAHJKEIIIE rejects ends the parse.
            bool flag7 = !TextEditing.DocumentTab.CKHIAILAPHGNNJEHLBDMGFMLOOHAHJKEIIIE(path);
            if (flag7)
            {
                return false;
            }
            string directory = Path.GetDirectoryName(this.mainForm.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE);
            // A relative path is combined with the directory of the mainForm's
            // FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO path and passed to
            // PathTools.LLECCKFFJGPODBMDJBFJKMECNDMAIKDJGJDA. If that returns null, the path falls
            // back to the project file whose name ends with the relative path, which can itself be
            // null.
            bool flag8 = !Path.IsPathRooted(path);
            if (flag8)
            {
                string candidate = Path.Combine(directory, path);
                candidate = AppShell.PathTools.LLECCKFFJGPODBMDJBFJKMECNDMAIKDJGJDA(this.mainForm, project.CIJPFGNCFEKCGGKIKIJFCMPOOCJKHEHOJHEN, directory, candidate);
                bool flag9 = candidate != null;
                if (flag9)
                {
                    path = candidate;
                }
                else
                {
                    path = this.FindFileEndingWith(project, path);
                }
            }
            int num8 = text.IndexOf(')', num6);
            if (num8 <= -1)
            {
                return false;
            }
            // The number between '(' and the next ')' becomes the line. This branch still returns
            // false, so the double-click handler uses the path and line through its non-true
            // route.
            int.TryParse(text.Substring(num6 + 1, num8 - num6 - 1), out line);
            return false;
        }

        /// <summary>
        /// Converts an absolute line in a combined listing into a line inside fileName, using that
        /// file's call tables. Missing data or a negative input returns with line -1. For each call
        /// end, if end - PositionCall is at or before the target, line = target - end +
        /// PositionenCallsInDateiStartListe[i]. If the target instead falls inside [start, end], it
        /// takes the call's in-file start. Later entries overwrite earlier ones. The file name is
        /// returned unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string ResolveCallPosition(CompileResults.CompileFileInfo project, string fileName, ref int line)
        {
            int num = line;
            line = -1;
            bool flag = num <= -1 || project == null || project.AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM == null || project.CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB.EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG == null || fileName == null || !project.CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB.EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG.ContainsKey(fileName);
            if (flag)
            {
                return fileName;
            }
            var entry = project.CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB.EGFKCAGAKKPLPPKDOKNJNBOFKNKBENCKAJKG[fileName];
            int num2 = entry.PositionCall;
            int num3 = -1;
            List<int> list = entry.PositionenCallsAbsolutStartListe;
            List<int> list2 = entry.PositionenCallsAbsolutEndeListe;
            List<int> list3 = entry.PositionenCallsInDateiStartListe;
            // Worked example: PositionCall 2, ends [10, 30], in-file starts [5, 40], target 35.
            // Entry 0: 8 <= 35 gives 35 - 10 + 5 = 30. Entry 1: 28 <= 35 gives 35 - 30 + 40 = 45.
            // The result is 45.
            for (int i = 0; i < list2.Count; i++)
            {
                bool flag2 = list2[i] - num2 <= num;
                if (flag2)
                {
                    num3 = list2[i];
                    line = num - num3 + list3[i];
                }
                else
                {
                    bool flag3 = list2[i] >= num && list[i] <= num;
                    if (flag3)
                    {
                        line = list3[i];
                    }
                }
            }
            // When no call end qualified, the absolute line is used as it is.
            bool flag4 = num3 == -1;
            if (flag4)
            {
                line = num;
            }
            return fileName;
        }

        /// <summary>
        /// Only vertical wheel movement is forwarded to the scroll bar; a purely horizontal delta
        /// is ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseWheel(global::Eto.Forms.MouseEventArgs e)
        {
            try
            {
                base.OnMouseWheel(e);
                SizeF delta = e.Delta;
                if (delta.Height != 0f)
                {
                    this.ScrollBar().FFKFEODFOCCELAKMIGCLHIOBLJKBIFBJAEIC(e);
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12802a", GmsManager.Severity.Normal, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseDoubleClick(global::Eto.Forms.MouseEventArgs e)
        {
            try
            {
                // Marked handled before any work, so the base handler and other listeners see the
                // event as consumed.
                e.Handled = true;
                base.OnMouseDoubleClick(e);
                // A double-click below the last item yields -1 and does nothing. Otherwise
                // SetSelectedIndex raises ItemSelected before the jump.
                this.selectedIndex = this.IndexAt(e);
                if (this.selectedIndex == -1)
                {
                    return;
                }
                this.SetSelectedIndex(this.selectedIndex);
                // The project is looked up in ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC under the
                // active run tab's key. It stays null when there is no run tab or the key is
                // missing, which limits TryParseEntry to RunProject entries.
                TabStrips.TabStrip.StripTab run = this.mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO();
                CompileResults.CompileFileInfo project = null;
                if (run != null && run.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP != null && this.mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(run.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD))
                {
                    project = this.mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[run.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD];
                }
                string text;
                string path;
                int line;
                int column;
                // A true result means a RunProject entry with a full location. A .gdx path is
                // opened with the dedicated call; any other file is opened, and if it ends up
                // among the editor tabs with line >= 0 and column >= 1, the caret moves to the
                // 1-based position converted to 0-based.
                if (this.TryParseEntry(project, this.selectedIndex, out text, out path, out line, out column))
                {
                    if (path.EndsWith(".gdx"))
                    {
                        this.mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ(path, null, global::Eto.Drawing.Colors.White, null, false, true, false, true, GmsManager.ErrorType.none, true);
                        return;
                    }
                    this.mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PPBFKKNNKPFMCHLHEKNPGJCBMLFBBHPLMDNP(new string[] { path }, true);
                    bool flag4 = line < 0 || column <= 0 || !this.mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(path);
                    if (flag4)
                    {
                        return;
                    }
                    TextEditing.DocumentTab editor = this.mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[path];
                    editor.LNHJLNMPLOMCHPKAKLCPELMMAEINFMBPPNJL(line - 1, column - 1, 0, null, true, false, true);
                    editor.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
                    e.Handled = true;
                    editor.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = true;
                    return;
                }
                // From here the entry did not parse to true, so path and line are whatever
                // TryParseEntry left: "" and -1 for plain rows, or values from the GDXin and "---"
                // branches.
                if (run == null || run.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP == null)
                {
                    return;
                }
                // Without a project for the run, only a GDXin path (a .gdx extension) is opened.
                if (!this.mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(run.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD))
                {
                    if (path != null && Path.GetExtension(path) == ".gdx")
                    {
                        this.mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ(path, null, global::Eto.Drawing.Colors.White, null, false, true, false, true, GmsManager.ErrorType.none, true);
                    }
                    return;
                }
                // No line information: opens the run's .lst listing, found through PathTools from
                // the main directory and the run's GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD, using the
                // project's values when one is known. Example: a plain row such as "xyz" leaves
                // line -1 and lands here.
                bool flag8 = line <= -1;
                if (flag8)
                {
                    string listing = AppShell.PathTools.LHOFMOMOCGJAMFNPBIOOIPFCECDLHOLOMOIM(Path.GetDirectoryName(this.mainForm.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE), run.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD, ".lst");
                    if (project != null)
                    {
                        this.mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ(listing, project.KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, project.HPFGDIDKMIAAEAJMHJKGELGABGOFCOABKJAA, project.DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO, true, true, false, true, GmsManager.ErrorType.none, true);
                    }
                    else
                    {
                        this.mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ(listing, null, global::Eto.Drawing.Colors.White, null, false, true, false, true, GmsManager.ErrorType.none, true);
                    }
                    return;
                }
                // Maps the parsed listing line into the file before opening it. The resulting line
                // is used as 0-based.
                path = this.ResolveCallPosition(project, path, ref line);
                this.mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PPBFKKNNKPFMCHLHEKNPGJCBMLFBBHPLMDNP(new string[] { path }, true);
                if (!this.mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(path))
                {
                    return;
                }
                TextEditing.DocumentTab editor2 = this.mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[path];
                // A line inside the document moves the caret there, and a line equal to the line
                // count moves it to the last line. Anything else leaves the caret where it is, but
                // the editor is still focused.
                if (editor2.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count > line && line > -1)
                {
                    editor2.LNHJLNMPLOMCHPKAKLCPELMMAEINFMBPPNJL(line, 0, 0, null, true, false, true);
                }
                else
                {
                    bool flag12 = editor2.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count == line;
                    if (flag12)
                    {
                        editor2.LNHJLNMPLOMCHPKAKLCPELMMAEINFMBPPNJL(line - 1, 0, 0, null, true, false, true);
                    }
                }
                editor2.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
                e.Handled = true;
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12803", GmsManager.Severity.Normal, true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Only primary-button releases act. The cursor follows the click, and ClampedIndexAt may
        /// scroll by one row. In mouse-select mode the selection follows too, but without
        /// SetSelectedIndex, so ItemSelected is not raised. The timer then schedules the repaint.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseUp(global::Eto.Forms.MouseEventArgs e)
        {
            try
            {
                if (this.ItemList() == null)
                {
                    return;
                }
                if (e.Buttons != global::Eto.Forms.MouseButtons.Primary)
                {
                    return;
                }
                this.cursorIndex = this.ClampedIndexAt(e);
                if (this.mouseSelectMode)
                {
                    this.selectedIndex = this.cursorIndex;
                }
                this.timer.Enabled = true;
                global::Eto.Drawing.PointF point = this.PointToScreen(global::Eto.Drawing.Point.Empty);
                this.screenX = (int)point.X;
                this.screenY = (int)point.Y;
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12804", GmsManager.Severity.Normal, false);
            }
        }

        /// <summary>
        /// Context-menu action: opens a help page chosen by the host's list type. SetParVarListBox
        /// picks one of two pages from the mainForm flag PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO.
        /// Types not listed open nothing, and exceptions are swallowed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowDocumentation(object sender, EventArgs e)
        {
            try
            {
                GmsManager.ListBoxTyp listType = this.host.MJLHLEGNBEMNAAJAGPADMCGHICAFENGJBHGO;
                switch (listType)
                {
                    case GmsManager.ListBoxTyp.FontAuswahl:
                    case GmsManager.ListBoxTyp.ForeGroundAuswahl:
                    case GmsManager.ListBoxTyp.BackGroundAuswahl:
                        GmsManager.HelpKlasse.ShowHelp("https://help.example/documentation/gms-editor/#Formatting");
                        break;
                    case GmsManager.ListBoxTyp.GdxDropDown:
                        GmsManager.HelpKlasse.ShowHelp("https://help.example/documentation/#EditingElements");
                        break;
                    case GmsManager.ListBoxTyp.RunProject:
                        GmsManager.HelpKlasse.ShowHelp("https://help.example/documentation/gms-editor/");
                        break;
                    case GmsManager.ListBoxTyp.WortVorschlag:
                        GmsManager.HelpKlasse.ShowHelp("https://help.example/#AutoComplete");
                        break;
                    case GmsManager.ListBoxTyp.SetParVarListBox:
                        bool flag2 = this.mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO;
                        if (flag2)
                        {
                            GmsManager.HelpKlasse.ShowHelp("https://help.example/documentation/gdx-editor/#SymbolSelection");
                        }
                        else
                        {
                            GmsManager.HelpKlasse.ShowHelp("https://help.example/documentation/gms-editor/#SymbolSearch");
                        }
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Takes focus so later key and text input reach this control. A new context menu is
        /// created on every press, before the null-list check, so with no list the menu stays
        /// empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseDown(global::Eto.Forms.MouseEventArgs e)
        {
            try
            {
                this.Focus();
                this.ContextMenu = new global::Eto.Forms.ContextMenu();
                if (this.ItemList() == null)
                {
                    return;
                }
                // For WortVorschlag lists a click switches to mouse-select mode and selects at
                // once. A click below the items passes -1, which this list type does not clamp, so
                // the selection is cleared without raising ItemSelected.
                if (this.host.MJLHLEGNBEMNAAJAGPADMCGHICAFENGJBHGO == GmsManager.ListBoxTyp.WortVorschlag)
                {
                    this.mouseSelectMode = true;
                    this.cursorIndex = this.IndexAt(e);
                    this.SetSelectedIndex(this.cursorIndex);
                }
                this.ContextMenu.Items.Add(new global::Eto.Forms.ButtonMenuItem(new EventHandler<EventArgs>(this.ShowDocumentation)) { Text = "Show documenation", Image = (global::Eto.Drawing.Image)null });
                base.OnMouseDown(e);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12805", GmsManager.Severity.Normal, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnKeyDown(global::Eto.Forms.KeyEventArgs e)
        {
            try
            {
                base.OnKeyDown(e);
                // Key handling starts from the current first row and cursor, and the grid helper
                // updates first, cursorIndex, navigationState and the flags through ref
                // parameters.
                global::Eto.Forms.ScrollEventArgs scrollArgs = null;
                global::Eto.Forms.ScrollEventArgs scrollArgs2 = null;
                bool handled = false;
                bool changed = false;
                if (this.ItemList() == null)
                {
                    return;
                }
                int column = 0;
                int first = this.FirstVisibleIndex();
                // For a WortVorschlag list outside mouse-select mode, Up and Down skip the grid
                // helper, so first keeps the current scroll and the key still reaches
                // host.OnKeyDown below.
                bool flag2 = !this.mouseSelectMode && (e.KeyEventRel == global::Eto.Forms.KeyEventRelEnum.Up || e.KeyEventRel == global::Eto.Forms.KeyEventRelEnum.Down) && this.ListType() == GmsManager.ListBoxTyp.WortVorschlag;
                if (!flag2)
                {
                    // The page size passed is VisibleRowCount() - 2, which leaves out the partial
                    // bottom row and one more, and the last fully usable row is first + rows - 2.
                    GridControls.DrawableGrid.JGGNHEEPJBKPNHPMOGEOKPBJLMIGPIOOHBIC(ref e, ref scrollArgs, ref scrollArgs2, this.ScrollBar().Maximum, 0, this.ItemList().Count, 0, this.ScrollBar().Value, 0, this.FirstVisibleIndex() + this.VisibleRowCount() - 2, this.VisibleRowCount() - 2, 1, ref changed, ref handled, 0, ref this.navigationState, ref first, ref column, ref this.cursorIndex, this.ScrollBar().Visible, false, null, null, this.Width);
                }
                this.SetFirstVisibleIndex(first);
                if (this.mouseSelectMode)
                {
                    this.selectedIndex = this.cursorIndex;
                }
                this.timer.Enabled = true;
                this.host.OnKeyDown(e);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12806", GmsManager.Severity.Normal, true);
            }
        }

        /// <summary>
        /// Binary search on the upper-cased first character, which assumes the list is sorted by
        /// that letter. A hit returns some matching index, not necessarily the first. A miss
        /// returns high, the last entry before the letter, or -1 if the letter comes before all
        /// entries. (low + high &gt;&gt; 1) parses as (low + high) / 2. Example: [A, B, D] searched
        /// for C returns 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int SearchLetter(char letter, int low, int high)
        {
            bool flag = high < low;
            if (flag)
            {
                return high;
            }
            int num = low + high >> 1;
            char c = char.ToUpper(this.ItemList()[num][0]);
            bool flag2 = letter > c;
            if (flag2)
            {
                return this.SearchLetter(letter, num + 1, high);
            }
            bool flag3 = letter < c;
            if (flag3)
            {
                return this.SearchLetter(letter, low, num - 1);
            }
            return num;
        }

        /// <summary>
        /// Walks back from start while entries begin with the letter and returns the first index of
        /// that run, or 0 if the run reaches the top. From a miss position it returns the next
        /// index. Example: [A, B, D], start 1, letter C gives 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int FirstIndexWithLetter(int start, char letter)
        {
            int num = start;
            while (num >= 0)
            {
                if (char.ToUpper(this.ItemList()[num][0]) != letter)
                {
                    return num + 1;
                }
                num--;
            }
            return 0;
        }

        /// <summary>
        /// Repeated presses of the same letter step through its entries one at a time. From the
        /// last entry of the run it wraps back to the first. Example: [Apple, Avocado, Banana] with
        /// the cursor on 1 and 'A' gives 0. A letter before every entry gives -1. A letter after
        /// every entry clamps to the last item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int NextIndexForLetter(char letter)
        {
            int num;
            bool flag = this.cursorIndex >= 0 && this.cursorIndex < this.ItemList().Count && this.ItemList()[this.cursorIndex].Length > 0 && char.ToUpper(this.ItemList()[this.cursorIndex][0]) == letter;
            if (flag)
            {
                num = this.cursorIndex;
                bool flag2 = this.ItemList().Count > this.cursorIndex + 1 && char.ToUpper(this.ItemList()[this.cursorIndex + 1][0]) == letter;
                if (flag2)
                {
                    return global::GmsManager.MathBase.Min(this.cursorIndex + 1, this.ItemList().Count - 1);
                }
            }
            else
            {
                num = this.SearchLetter(letter, 0, this.ItemList().Count - 1);
            }
            bool flag3 = num <= -1;
            if (flag3)
            {
                return -1;
            }
            return global::GmsManager.MathBase.Min(this.FirstIndexWithLetter(num, letter), this.ItemList().Count - 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnTextInput(global::Eto.Forms.TextInputEventArgs e)
        {
            try
            {
                // The host sees the input first, even when the list is empty.
                this.host.OnTextInput(e);
                if (this.ItemList() == null || this.ItemList().Count == 0)
                {
                    return;
                }
                // Letters jump to matching entries except in the BackGroundAuswahl and
                // ForeGroundAuswahl lists.
                bool flag2 = char.IsLetter(e.KeyChar) && this.ListType() != GmsManager.ListBoxTyp.BackGroundAuswahl && this.ListType() != GmsManager.ListBoxTyp.ForeGroundAuswahl;
                if (flag2)
                {
                    char c = char.ToUpper(e.KeyChar);
                    this.cursorIndex = this.NextIndexForLetter(c);
                    if (this.mouseSelectMode)
                    {
                        this.selectedIndex = this.cursorIndex;
                    }
                    // When the cursor passes the last fully visible row, the view scrolls to
                    // centre it. Example: 15 rows, first 0, cursor 20 > 13 sets the first row to
                    // 20 - 7 = 13. A cursor above the view scrolls it to the top row.
                    bool flag4 = this.cursorIndex > this.FirstVisibleIndex() + this.VisibleRowCount() - 2;
                    if (flag4)
                    {
                        this.SetFirstVisibleIndex(global::GmsManager.MathBase.Max(this.cursorIndex - this.VisibleRowCount() / 2, 0));
                    }
                    if (this.cursorIndex < this.FirstVisibleIndex())
                    {
                        this.SetFirstVisibleIndex(this.cursorIndex);
                    }
                }
                else
                {
                    // Enter commits the cursor row as the selection, which raises ItemSelected for
                    // a valid row.
                    bool flag6 = e.KeyChar == '\r';
                    if (flag6)
                    {
                        this.SetSelectedIndex(this.cursorIndex);
                    }
                }
                base.OnTextInput(e);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12807", GmsManager.Severity.Normal, true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnKeyUp(global::Eto.Forms.KeyEventArgs e)
        {
            try
            {
                // The host processes key releases before the base control.
                this.host.OnKeyUp(e);
                base.OnKeyUp(e);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12808", GmsManager.Severity.Normal, true);
            }
        }

        /// <summary>
        /// Negative y counts as row 0, and the division truncates. Example: y = 30 with font height
        /// 14 gives row 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int RowAt(int y)
        {
            return (int)(global::GmsManager.MathBase.Max((double)y, 0.0) / (double)this.Font.Height);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StopTimer()
        {
            this.timer.Enabled = false;
        }

        /// <summary>
        /// Source of the theme colours, the editor tabs and the paths used for navigation.
        /// </summary>
        internal AppShell.MainForm mainForm;

        /// <summary>
        /// One-shot repaint trigger: input handlers enable it and its tick disables it.
        /// </summary>
        internal UITimer timer;

        /// <summary>
        /// Supplies the item list, scroll bar, mark arrays and list type; assigned in Initialize.
        /// </summary>
        internal ListBoxTemplate host;

        /// <summary>
        /// Set at the start of each OnPaint and used by every painting helper.
        /// </summary>
        internal Graphics graphics;

        /// <summary>
        /// When true, the selection follows the cursor and marked rows are drawn instead of a
        /// cursor highlight.
        /// </summary>
        internal bool mouseSelectMode;

        internal bool auxiliaryFlag;

        /// <summary>
        /// -1 means no selection; can go stale if the list shrinks, which SelectedItem guards
        /// against.
        /// </summary>
        internal int selectedIndex;

        /// <summary>
        /// Code of the paint stage that failed first since the last complete paint, or 0.
        /// </summary>
        internal int lastPaintError;

        /// <summary>
        /// Pixel offset subtracted from row positions; OnPaint sets it to 0 before drawing.
        /// </summary>
        internal int scrollOffset;

        internal int screenX;

        internal int screenY;

        /// <summary>
        /// Carried across key presses by reference for the grid navigation helper.
        /// </summary>
        internal int navigationState;

        /// <summary>
        /// Row under keyboard or mouse focus; it can differ from selectedIndex when not in
        /// mouse-select mode.
        /// </summary>
        internal int cursorIndex;

        /// <summary>
        /// Text and outline colour, refreshed from the theme on each timer tick.
        /// </summary>
        private Color foregroundColor;

        /// <summary>
        /// Fill colour for PaintBackground, refreshed with the foreground colour.
        /// </summary>
        private Color backgroundColor;

        internal class SelectedEntryChangedEventArgs : EventArgs
        {
        }

        internal delegate void ItemEventHandler(object source, EventArgs e);
    }
}
