/*
 * Shows the autocomplete popup and clears bracket-matching state. ShowSuggestionList reads words,
 * mark range, context, kind, mark mode and display option from
 * OLBIFPPJDGKJFHCLCFGMHLNJOEHJCPJFLODN. It maps the caret to pixel coordinates, fills the popup,
 * and places the hint just below the caret line with the word list under it. ResetBracketMatching
 * drops the stored bracket positions and sets the highlighted index back to -1.
 */
using System.Collections.Generic;

namespace GmsManagerPrepare
{
    internal partial class CodeEditorController : EditorBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ShowSuggestionList()
        {
            // With no source object the method returns at once and leaves any open popup as it is.
            if (OLBIFPPJDGKJFHCLCFGMHLNJOEHJCPJFLODN == null)
            {
                return;
            }

            List<string> Quelltexte = OLBIFPPJDGKJFHCLCFGMHLNJOEHJCPJFLODN.GetWords();
            // Clamping to 0 only affects the marking loop further down: a negative start or end
            // gives an empty range there. The popup itself receives the unclamped MarkStart and
            // MarkEnd.
            int markStart = GmsManager.MathBase.Max(OLBIFPPJDGKJFHCLCFGMHLNJOEHJCPJFLODN.MarkStart, 0);
            int markEnd = GmsManager.MathBase.Max(OLBIFPPJDGKJFHCLCFGMHLNJOEHJCPJFLODN.MarkEnd, 0);
            TextArea.SuggestionContext = OLBIFPPJDGKJFHCLCFGMHLNJOEHJCPJFLODN.SuggestionContext;
            ActiveSuggestionKind = OLBIFPPJDGKJFHCLCFGMHLNJOEHJCPJFLODN.ActiveSuggestionKind;

            // Context and kind have already been copied at this point, so they change even when an
            // empty or null list hides the popup.
            if (Quelltexte == null || Quelltexte.Count <= 0)
            {
                GetSuggestionPopup().HidePopup();
                return;
            }

            if (OLBIFPPJDGKJFHCLCFGMHLNJOEHJCPJFLODN.MarkMode == GmsManager.WortvorschlagsListeIndexMarkierenTyp.SofortMarkieren
                && GetSuggestionPopup().WordList.GetSelectedIndex() == -1)
            {
                GetSuggestionPopup().WordList.SetSelectedIndex(0);
            }

            // Interval search over LineStarts gives the caret's line. If the result is out of
            // range, the method returns without showing anything, but the earlier preselection has
            // already happened.
            int line = ArraySearch.Instance.FindInterval(TextArea.LineStarts, CaretPosition, 0, TextArea.LineStarts.Length - 1);
            if (line < 0 || line >= TextArea.LineStarts.Length)
            {
                return;
            }

            Eto.Drawing.Point p = new Eto.Drawing.Point(
                (int)((CaretColumn - 1 - ScrollColumn) * TextArea.GetCharWidth()),
                (line - ScrollLine) * TextArea.GetCharSize().Height);
            p = TextArea.PointToScreen(p);

            // On Windows the screen point is made relative to HostForm, because the popups are
            // shown inside that form.
            if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Windows)
            {
                Eto.Drawing.Point locOffset = HostForm.PointToScreen(new Eto.Drawing.Point(0, 0));
                p.X -= locOffset.X;
                p.Y -= locOffset.Y;
            }

            var popup = GetSuggestionPopup();
            popup.HintForm.BringToFront();
            popup.PopupForm.BringToFront();
            popup.MarkStart = OLBIFPPJDGKJFHCLCFGMHLNJOEHJCPJFLODN.MarkStart;
            popup.MarkEnd = OLBIFPPJDGKJFHCLCFGMHLNJOEHJCPJFLODN.MarkEnd;
            popup.WordList.ScrollOffset = 0;
            popup.WordList.SetSelectedIndex(0);
            popup.WordList.SetTopIndex(0);
            popup.SetItems(Quelltexte);
            // One flag per word, all false until the marking loop below sets them.
            popup.MarkedItems = new bool[Quelltexte.Count];
            popup.PopupForm.ShowInTaskbar = false;
            popup.HintForm.ShowInsideForm(HostForm);
            popup.PopupForm.ShowInsideForm(HostForm);
            popup.HintForm.BringToFront();
            popup.PopupForm.BringToFront();
            HostForm.OwnedPopups.Add(popup.PopupForm);
            HostForm.OwnedPopups.Add(popup.HintForm);
            popup.DisplayOption = OLBIFPPJDGKJFHCLCFGMHLNJOEHJCPJFLODN.DisplayOption;
            popup.UpdateHint();

            Eto.Drawing.Size s = popup.MeasureHint();
            popup.HintForm.Size = s;
            popup.HintPanel.Size = s;
            popup.HintForm.Location = new Eto.Drawing.Point(p.X, p.Y + TextArea.GetCharSize().Height);
            // The list sits below the caret line, with a 2-pixel gap and then the hint's height.
            popup.PopupForm.Location = new Eto.Drawing.Point(p.X, p.Y + (TextArea.GetCharSize().Height + 2 + TextArea.GetHintSize().Height));
            // Width is 300. Height is min(15, count + 1) rows of font height, capped at the room
            // left in HostForm. For example, 4 words at font height 14 give 70.
            popup.PopupForm.Size = new Eto.Drawing.Size(300, GmsManager.MathBase.Min(HostForm.Height - popup.PopupForm.Top, GmsManager.MathBase.Min(15, Quelltexte.Count + 1) * popup.WordList.Font.Height));
            // The word list leaves room on the right for the scrollbar.
            popup.WordList.Size = new Eto.Drawing.Size(popup.PopupForm.Width - UiMetrics.ScrollBar.Width, popup.PopupForm.Height);
            popup.ScrollBar.Size = new Eto.Drawing.Size(UiMetrics.ScrollBar.Width, popup.PopupForm.Height);
            popup.HintPanel.Invalidate();
            popup.ScrollBar.InnerControl.Enabled = true;

            if (OLBIFPPJDGKJFHCLCFGMHLNJOEHJCPJFLODN.MarkMode == GmsManager.WortvorschlagsListeIndexMarkierenTyp.SofortMarkieren)
            {
                popup.WordList.ShowMarking = true;
            }

            // Marks indices from markStart up to markEnd, stopping at the array length. For
            // example, start 2 and end 5 with 4 words mark 2 and 3.
            for (int i = markStart; i < markEnd && i < popup.MarkedItems.Length; i++)
            {
                popup.MarkedItems[i] = true;
            }

            if (OLBIFPPJDGKJFHCLCFGMHLNJOEHJCPJFLODN.MarkMode == GmsManager.WortvorschlagsListeIndexMarkierenTyp.SofortMarkieren
                && popup.WordList.GetSelectedIndex() == -1)
            {
                popup.WordList.SetSelectedIndex(0);
            }

            popup.WordList.InnerControl.Enabled = true;
            popup.WordList.Focus();
            TextArea.CaretTimer.Enabled = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ResetBracketMatching()
        {
            // The caret timer is re-enabled only when a bracket was highlighted.
            if (HighlightedBracketIndex != -1)
            {
                TextArea.CaretTimer.Enabled = true;
            }
            // A fresh list discards all per-level bracket positions; -1 then marks that no bracket
            // is highlighted.
            BracketPositionsByLevel = new List<List<GmsManager.KlammerPositionUndEbeneStruct>>();
            HighlightedBracketIndex = -1;
        }
    }
}
