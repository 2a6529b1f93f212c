namespace EditorControls
{
    using System;
    
    
    internal partial class CodeEditor : EditorCore.EditorControlBase
    {
        /// <summary>
        /// Single key dispatcher for the editor. Out params accumulate the effect: changed marks an
        /// edit, fullRedraw asks for a whole repaint, redrawFrom/redrawTo bound the lines to
        /// repaint. recordUndo is passed through to every edit so the caller decides whether this
        /// key goes on the undo stack.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void HandleEditorKey(ref Eto.Forms.KeyEventArgs keyArgs, ref bool changed, ref bool fullRedraw, ref int redrawFrom, ref int redrawTo, bool recordUndo)
        {
            int startLine;
            int endLine;
            int startColumn;
            int endColumn;
            bool inserted;

            // Assume the caret stays put and reset scroll and blink state; the check at the end
            // clears CursorPositionKept again if the caret moved.
            View.CursorPositionKept = true;
            View.PendingScroll = 0;
            View.CaretBlinkPhase = 1;
            bool shift = keyArgs.Shift;
            bool alt = keyArgs.Alt;
            bool control = keyArgs.Control;
            _ = keyArgs.KeyEventRel;

            // With a selection or block mode active, the key is claimed up front so the host does
            // not also act on it; Alt combinations are left unclaimed.
            if ((HasSelection() || BlockSelectionMode) && !alt)
            {
                keyArgs.Handled = true;
            }
            if (alt)
            {
                View.SelectionDragActive = false;
            }

            // Alt or Escape drops an existing selection. Otherwise Alt with a move key starts one
            // from the caret, so Alt+arrow extends a selection rather than moving a bare caret.
            if (HasSelection() && (keyArgs.KeyEventRel == Eto.Forms.KeyEventRelEnum.Alt || keyArgs.KeyEventRel == Eto.Forms.KeyEventRelEnum.Escape))
            {
                EndSelection(false);
            }
            else if ((!HasSelection() & alt) && GmsManager.BaseUni.MoveKeysOhneTab.Contains(keyArgs.MoveContent))
            {
                EndSelection(true);
                View.SelectionDragActive = false;
            }

            // Captured after the selection may have been ended or started above, so later branches
            // see the updated state.
            bool select = HasSelection() || BlockSelectionMode;
            CodeEditor.ClipboardReader reader = new CodeEditor.ClipboardReader();
            reader.Owner = this;
            Eto.Forms.KeyEventRelEnum key = keyArgs.KeyEventRel;
            bool moveKey = false;

            // Enum values above 60 are the editor commands; SelectAll and the basic edit keys are
            // handled below, and anything unmatched falls through to caret movement.
            if ((int)key > 60)
            {
                switch (key)
                {
                    case Eto.Forms.KeyEventRelEnum.CenterCursor:
                        // Centres the caret line, clamped at 0 so a caret near the top does not
                        // ask for a negative top line. Example: caret on line 10 with 30 visible
                        // lines gives top line 0, not -5.
                        SetTopLine(GmsManager.MathBase.Max(CaretLine - VisibleLineCount() / 2, 0), ref changed, ref redrawFrom, recordUndo);
                        UpdateCaret(select, ref redrawTo, recordUndo);
                        break;

                    // These keys change nothing here; they go on to caret movement below.
                    case Eto.Forms.KeyEventRelEnum.Home | Eto.Forms.KeyEventRelEnum.End:
                    case Eto.Forms.KeyEventRelEnum.SwapLetters:
                        moveKey = true;
                        break;

                    case Eto.Forms.KeyEventRelEnum.BlockViewStartEnd:
                        BlockSelectionMode = !BlockSelectionMode;
                        break;

                    case Eto.Forms.KeyEventRelEnum.TabKey:
                        IndentSelection(select, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                        break;

                    default:
                        switch (key)
                        {
                            case Eto.Forms.KeyEventRelEnum.DeclSelected | Eto.Forms.KeyEventRelEnum.Right:
                            case Eto.Forms.KeyEventRelEnum.DeleteWordRightOfCursor:
                            case Eto.Forms.KeyEventRelEnum.DeleteUntilBeginningOfLine:
                            case Eto.Forms.KeyEventRelEnum.JumpToBeginOfWord:
                            case Eto.Forms.KeyEventRelEnum.JumpToEndOfWord:
                            case Eto.Forms.KeyEventRelEnum.JumpToBeginOfStatement:
                            case Eto.Forms.KeyEventRelEnum.JumpToEndOfStatement:
                            case Eto.Forms.KeyEventRelEnum.HideCurrentBlock:
                            case Eto.Forms.KeyEventRelEnum.HideSelectedLines:
                            case Eto.Forms.KeyEventRelEnum.TransposeChars:
                            case Eto.Forms.KeyEventRelEnum.TransposeWords:
                            case Eto.Forms.KeyEventRelEnum.TransposeLines:
                                moveKey = true;
                                break;

                            case Eto.Forms.KeyEventRelEnum.MoveCurrentBlockUp:
                                // Every editing command returns before touching text when the
                                // control is read-only; ReadOnly is not checked for the keys whose
                                // command methods are called without it.
                                if (ReadOnly)
                                {
                                    return;
                                }
                                MoveBlockUp(AnchorLine, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                                break;

                            case Eto.Forms.KeyEventRelEnum.DeleteUntilEndOfLine:
                                DeleteToLineEnd(select, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                                break;

                            case Eto.Forms.KeyEventRelEnum.DeleteCurrentBlock:
                                if (ReadOnly)
                                {
                                    return;
                                }
                                DeleteBlock(ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                                break;

                            case Eto.Forms.KeyEventRelEnum.CutLine:
                                if (ReadOnly)
                                {
                                    return;
                                }
                                GetSelection(select, out startLine, out endLine, out startColumn, out endColumn);
                                // Cuts whole lines. Below the last line the range runs to column 0
                                // of the next line so the line break goes too; on the last line
                                // there is no next line, so it ends at the line's length instead.
                                if (endLine >= Lines.Count - 1)
                                {
                                    CaretColumn = Lines[endLine].Length;
                                }
                                else
                                {
                                    endLine++;
                                    CaretColumn = 0;
                                }
                                // Anchor and caret are set to the full-line range first, because
                                // CopyToClipboard works from that range and must run before
                                // RemoveText deletes it.
                                AnchorLine = startLine;
                                CaretLine = endLine;
                                AnchorColumn = 0;
                                CopyToClipboard(select, true, true);
                                endColumn = CaretColumn;
                                RemoveText(startLine, ref endLine, 0, ref endColumn, Eto.Forms.KeyEventRelEnum.Delete, false, false, GmsManager.ReplaceType.none, false, out inserted, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                                break;

                            case Eto.Forms.KeyEventRelEnum.UnCommentLines:
                                UncommentSelectedLines(ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                                break;

                            case Eto.Forms.KeyEventRelEnum.CopyCurrentBlock:
                                CopyBlock(ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                                break;

                            case Eto.Forms.KeyEventRelEnum.DeleteWordLeftOfCursor:
                                DeleteWordLeft(select, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                                break;

                            case Eto.Forms.KeyEventRelEnum.CommentLines:
                                CommentSelectedLines(ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                                break;

                            case Eto.Forms.KeyEventRelEnum.AllUpperCase:
                            case Eto.Forms.KeyEventRelEnum.FirstUpperCase:
                            case Eto.Forms.KeyEventRelEnum.AllLowerCase:
                                if (ReadOnly)
                                {
                                    return;
                                }
                                ChangeCase(keyArgs.KeyEventRel, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                                break;

                            case Eto.Forms.KeyEventRelEnum.SelectCurrentWord:
                                // The word bounds are written straight into the anchor and caret
                                // columns; the anchor line and desired column are then aligned to
                                // the caret so vertical moves keep this column.
                                View.SelectWordAt(select, CaretLine, ref AnchorColumn, ref CaretColumn, GmsManager.Base.Trennzeichen);
                                DesiredColumn = CaretColumn;
                                AnchorLine = CaretLine;
                                break;

                            case Eto.Forms.KeyEventRelEnum.MoveCurrentBlockDown:
                                if (ReadOnly)
                                {
                                    return;
                                }
                                MoveBlockDown(ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                                break;

                            case Eto.Forms.KeyEventRelEnum.CutCurrentBlock:
                                CutBlock(ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                                break;

                            default:
                                // Shift+Tab is a combined flag value, so it is tested here after
                                // the single-value cases have failed.
                                if (key == (Eto.Forms.KeyEventRelEnum.Shift | Eto.Forms.KeyEventRelEnum.TabKey))
                                {
                                    UnindentSelection(select, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                                }
                                else
                                {
                                    moveKey = true;
                                }
                                break;
                        }
                        break;
                }
            }
            else if (key == Eto.Forms.KeyEventRelEnum.SelectAll)
            {
                AnchorLine = 0;
                AnchorColumn = 0;
                // Selects from the start of the first line to the end of the last and scrolls so
                // the end stays in view.
                CaretLine = Lines.Count - 1;
                DesiredColumn = Lines[Lines.Count - 1].Length;
                CaretColumn = DesiredColumn;
                SetTopLine(DisplayLineCount - VisibleLineCount() + 2, ref changed, ref redrawFrom, recordUndo);
            }
            else
            {
                switch (key)
                {
                    case Eto.Forms.KeyEventRelEnum.Delete:
                    case Eto.Forms.KeyEventRelEnum.BackSpace:
                        if (ReadOnly)
                        {
                            return;
                        }
                        GetSelection(select, out startLine, out endLine, out startColumn, out endColumn);
                        RemoveText(startLine, ref endLine, startColumn, ref endColumn, keyArgs.KeyEventRel, select, false, GmsManager.ReplaceType.none, false, out inserted, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                        // Deleting clears ClipboardText so a later paste does not reuse text left
                        // from an earlier copy.
                        ClipboardText = "";
                        keyArgs.Handled = true;
                        break;

                    case Eto.Forms.KeyEventRelEnum.CopyContent:
                        CopyToClipboard(select, false, true);
                        keyArgs.Handled = true;
                        break;

                    case Eto.Forms.KeyEventRelEnum.InsertContent:
                        if (ReadOnly)
                        {
                            return;
                        }
                        reader.Clipboard = new Eto.Forms.Clipboard();
                        // The clipboard is read on the UI context; ClipboardText is only checked
                        // after this synchronous call returns.
                        GmsManager.ThreadingExtensions.SyncWithUI(UiContext, new System.Action(reader.Read));
                        if (string.IsNullOrEmpty(ClipboardText))
                        {
                            return;
                        }
                        int lineBreak;
                        // Turns every CRLF into a single LF by keeping the CR's position and
                        // dropping the next character, working from the end. Example: "a\r\nb"
                        // becomes "a\nb".
                        while ((lineBreak = ClipboardText.LastIndexOf("\r\n")) > -1)
                        {
                            ClipboardText = string.Concat(ClipboardText.Substring(0, lineBreak + 1), ClipboardText.Substring(lineBreak + 2));
                        }
                        GetSelection(select, out startLine, out endLine, out startColumn, out endColumn);
                        InsertText(ClipboardText, startLine, endLine, startColumn, endColumn, true, select, GmsManager.ReplaceType.none, false, out inserted, false, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                        keyArgs.Handled = true;
                        break;

                    case Eto.Forms.KeyEventRelEnum.CutContent:
                        // Copies before the ReadOnly check, so in a read-only editor Cut still
                        // fills the clipboard but removes nothing.
                        CopyToClipboard(select, true, true);
                        if (ReadOnly)
                        {
                            return;
                        }
                        GetSelection(select, out startLine, out endLine, out startColumn, out endColumn);
                        RemoveText(startLine, ref endLine, startColumn, ref endColumn, keyArgs.KeyEventRel, select, false, GmsManager.ReplaceType.none, false, out inserted, ref changed, ref fullRedraw, ref redrawFrom, ref redrawTo, recordUndo);
                        // After the removal the caret sits at the old anchor, so vertical moves
                        // should aim for that column.
                        DesiredColumn = AnchorColumn;
                        keyArgs.Handled = true;
                        break;

                    default:
                        moveKey = true;
                        break;
                }
            }

            if (moveKey)
            {
                // MoveContent of 0 means the key is not a movement; only modifier handling
                // remains.
                if ((int)keyArgs.MoveContent != 0)
                {
                    _ = CurrentKeyState;
                    if (shift)
                    {
                        // Tab is excluded so tabbing over a selection does not end it.
                        if (!alt && keyArgs.MoveContent != Eto.Forms.KeyEventRelEnum.TabKey)
                        {
                            EndSelection(false);
                        }
                        // With Shift, movement extends the selection, so the caret line is
                        // scrolled into view before moving.
                        select = (HasSelection() || BlockSelectionMode) & shift;
                        EnsureLineVisible(CaretLine, ref changed, ref redrawFrom, recordUndo);
                        keyArgs.Handled = true;
                        MoveCaret(keyArgs, select, ref changed, ref redrawFrom, ref redrawTo, recordUndo);
                    }
                    else
                    {
                        // Up and Down are left to the completion list while it is open.
                        if (View.CompletionPopup != null && View.CompletionPopup.ListBox.Visible && GmsManager.BaseUni.MoveUpDown.Contains(keyArgs.KeyEventRel))
                        {
                            return;
                        }
                        EnsureLineVisible(AnchorLine, ref changed, ref redrawFrom, recordUndo);
                        if (!alt && keyArgs.MoveContent != Eto.Forms.KeyEventRelEnum.TabKey)
                        {
                            EndSelection(false);
                        }
                        select = (HasSelection() & shift) || BlockSelectionMode;
                        MoveCaret(keyArgs, select, ref changed, ref redrawFrom, ref redrawTo, recordUndo);
                        // In block mode an unshifted move keeps the anchor column at the desired
                        // column so the column block follows the caret.
                        if (BlockSelectionMode && !shift)
                        {
                            AnchorColumn = DesiredColumn;
                        }
                        else if (!select && keyArgs.MoveContent != Eto.Forms.KeyEventRelEnum.TabKey)
                        {
                            // Without a selection the anchor follows the caret, leaving an empty
                            // range at the new position.
                            AnchorLine = CaretLine;
                            AnchorColumn = CaretColumn;
                            CaretColumn = AnchorColumn;
                        }
                        keyArgs.Handled = true;
                    }
                }
                else if (keyArgs.KeyEventRel == Eto.Forms.KeyEventRelEnum.Shift || alt || control || HasSelection())
                {
                    // A selection whose ends meet is collapsed so it no longer counts as one.
                    if (AnchorLine == CaretLine && AnchorColumn == CaretColumn)
                    {
                        CollapseSelection();
                    }
                }
            }

            if (!(PreviousCaretLine == CaretLine && PreviousCaretColumn == CaretColumn))
            {
                View.CursorPositionKept = false;
            }
            // Enter, Backspace and Delete always report a change, even if nothing was removed.
            if (keyArgs.KeyEventRel == Eto.Forms.KeyEventRelEnum.Enter || keyArgs.KeyEventRel == Eto.Forms.KeyEventRelEnum.BackSpace || keyArgs.KeyEventRel == Eto.Forms.KeyEventRelEnum.Delete)
            {
                changed = true;
            }
        }
    }
}
