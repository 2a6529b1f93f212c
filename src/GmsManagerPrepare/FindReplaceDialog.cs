/*
 * Handles keys and teardown for a find/replace dialog. HandleKey swallows some navigation and
 * button keys, and on Escape it stops the input timer and gives focus back to the editor of the
 * selected step. The two KeyDown handlers swallow Enter and Alt or Control chords, and the find
 * box turns Enter into a Find Next or Replace click. Typing in the replace box marks the replace
 * text as changed and stops a running replace-all. Cleanup follows the dispose pattern: the public
 * overload unhooks every event handler once, guarded by the disposed flag, and then suppresses the
 * finalizer.
 */
using System;
using System.ComponentModel;

namespace GmsManagerPrepare
{
    internal partial class FindReplaceDialog : GmsManager.Base
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleKey(Eto.Forms.KeyEventArgs e)
        {
            Eto.Forms.KeyEventRelEnum key = default;

            try
            {
                // When the project has no steps and the close button has focus, the key is left to
                // the button and not marked handled.
                if (AppState.Current.Project.Steps.Items.Count == 0)
                {
                    if (closeButton.HasFocus())
                        return;
                }

                // Without any stations the method returns before reading the key, so no key is
                // consumed.
                if (AppState.Current.Project.Stations.Items.Count == 0)
                    return;

                key = e.KeyEventRel;

                // Left and Up are consumed here. Right and Down are not listed, so they fall
                // through to the Escape check, which returns without handling them.
                if (key == Eto.Forms.KeyEventRelEnum.Left || key == Eto.Forms.KeyEventRelEnum.Up)
                {
                    e.Handled = true;
                    return;
                }

                // These four values are consumed the same way, so other handlers never see them.
                if (key == Eto.Forms.KeyEventRelEnum.ConnectButton || key == Eto.Forms.KeyEventRelEnum.ImportButton || key == Eto.Forms.KeyEventRelEnum.DeleteButton || key == Eto.Forms.KeyEventRelEnum.VirtualCenter)
                {
                    e.Handled = true;
                    return;
                }

                // Only Escape gets past this point. Every other key leaves e.Handled as the caller
                // set it.
                if (key != Eto.Forms.KeyEventRelEnum.Escape)
                    return;

                // Escape stops inputTimer first, even when no editor is found below to take focus.
                inputTimer.Enabled = false;

                // Each check guards the next one. A null selection, or a selected key with no
                // entry in Editors, ends the method without moving focus.
                if (Project.Steps.GetSelected() == null)
                    return;

                if (!Project.Editors.ContainsKey(Project.Steps.GetSelected().Key))
                    return;

                Project.Editors[Project.Steps.GetSelected().Key].Editor.Focus();
            }
            catch (Exception ex)
            {
                // Exceptions are logged with an error tag and normal severity and are not
                // rethrown, so a failing key handler does not break input.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error SB1082", GmsManager.Severity.Normal);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void TextBox_KeyDown(object sender, Eto.Forms.KeyEventArgs e)
        {
            try
            {
                // Enter is always consumed in this box. For other keys, any event whose
                // KeyEventRel is not Press is consumed only when Alt or Control is held, so plain
                // typing passes through.
                if (e.KeyData == Eto.Forms.Keys.Enter)
                {
                    e.Handled = true;
                }
                else if (e.KeyEventRel != Eto.Forms.KeyEventRelEnum.Press)
                {
                    if (e.KeyData.HasFlag(Eto.Forms.Keys.Alt) || e.KeyData.HasFlag(Eto.Forms.Keys.Control))
                        e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 13406a", GmsManager.Severity.Normal, true);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FindTextBox_KeyDown(object sender, Eto.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Eto.Forms.Keys.Enter)
                {
                    // In editable mode with Apply disabled, Enter reruns the text-changed logic
                    // with null event args and returns. No button is clicked and focus is not
                    // moved.
                    if (!AppState.Current.IsReadOnly && !applyButton.Enabled)
                    {
                        FindTextBox_TextChanged(this, null);
                        return;
                    }

                    // Enter clicks Replace if that button has focus, and otherwise clicks Find
                    // Next. Either way, focus then returns to the find box so that repeated Enter
                    // presses keep going.
                    if (replaceButton.HasFocus())
                        replaceButton.PerformClick();
                    else
                        findNextButton.PerformClick();

                    findTextBox.Focus();
                }
                else if (e.KeyEventRel != Eto.Forms.KeyEventRelEnum.Press)
                {
                    // This is the same modifier filter as TextBox_KeyDown: non-Press events with
                    // Alt or Control held are swallowed.
                    if (e.KeyData.HasFlag(Eto.Forms.Keys.Alt) || e.KeyData.HasFlag(Eto.Forms.Keys.Control))
                        e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 13406", GmsManager.Severity.Normal, true);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReplaceTextBox_TextInput(object sender, Eto.Forms.TextInputEventArgs e)
        {
            try
            {
                // The flag is set on every text input, including input while no worker is running.
                replaceTextChanged = true;

                // Only a background replace-all is interrupted, by simulating a Stop click. A
                // single replace, or an idle worker, is left alone.
                if (replaceWorker.IsBusy && replaceType == GmsManager.ReplaceType.ReplaceAll)
                    stopButton.PerformClick();
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 13407", GmsManager.Severity.Normal, true);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        ~FindReplaceDialog()
        {
            // The finalizer passes false, so the handler removals below do not run from the
            // finalizer thread; those objects may already be finalized.
            Cleanup(false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Cleanup()
        {
            // Cleanup(true) unhooks the handlers. SuppressFinalize afterwards means the finalizer
            // will not call Cleanup(false) later.
            Cleanup(true);
            GC.SuppressFinalize(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Cleanup(bool disposing)
        {
            // The disposed flag makes Cleanup idempotent. A second call, or a finalizer run after
            // an explicit Cleanup, does nothing.
            if (disposed)
                return;

            // Only the explicit path removes handlers. Each field is null-checked so that Cleanup
            // works even when some controls or workers were never created.
            if (disposing)
            {
                if (replaceWorker != null)
                {
                    // Removing a newly built delegate works because delegate equality compares
                    // target and method, so this detaches the handler that was added with the same
                    // method on this instance.
                    replaceWorker.DoWork -= new DoWorkEventHandler(ReplaceWorker_DoWork);
                    replaceWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(ReplaceWorker_RunWorkerCompleted);
                    replaceWorker.ProgressChanged -= new ProgressChangedEventHandler(ReplaceWorker_ProgressChanged);
                }

                if (loadWorker != null)
                {
                    loadWorker.DoWork -= new DoWorkEventHandler(LoadWorker_DoWork);
                    loadWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(LoadWorker_RunWorkerCompleted);
                    loadWorker.ProgressChanged -= new ProgressChangedEventHandler(LoadWorker_ProgressChanged);
                }

                if (refreshTimer != null)
                    refreshTimer.Elapsed -= new EventHandler<EventArgs>(RefreshTimer_Elapsed);

                if (statusTimer != null)
                    statusTimer.Elapsed -= new EventHandler<EventArgs>(StatusTimer_Elapsed);

                // Eleven buttons share Button_Click, and each removal below detaches that shared
                // handler from one button.
                if (firstButton != null)
                    firstButton.Clicked -= new EventHandler<EventArgs>(Button_Click);

                if (previousButton != null)
                    previousButton.Clicked -= new EventHandler<EventArgs>(Button_Click);

                if (nextButton != null)
                    nextButton.Clicked -= new EventHandler<EventArgs>(Button_Click);

                if (lastButton != null)
                    lastButton.Clicked -= new EventHandler<EventArgs>(Button_Click);

                if (closeButton != null)
                    closeButton.Clicked -= new EventHandler<EventArgs>(Button_Click);

                if (addButton != null)
                    addButton.Clicked -= new EventHandler<EventArgs>(Button_Click);

                if (removeButton != null)
                    removeButton.Clicked -= new EventHandler<EventArgs>(Button_Click);

                if (moveUpButton != null)
                    moveUpButton.Clicked -= new EventHandler<EventArgs>(Button_Click);

                if (findNextButton != null)
                    findNextButton.Clicked -= new EventHandler<EventArgs>(Button_Click);

                if (replaceButton != null)
                    replaceButton.Clicked -= new EventHandler<EventArgs>(Button_Click);

                if (moveDownButton != null)
                    moveDownButton.Clicked -= new EventHandler<EventArgs>(Button_Click);

                // The browse button has its own click handler, unlike the navigation and edit
                // buttons above.
                if (browseButton != null)
                    browseButton.Clicked -= new EventHandler<EventArgs>(BrowseButton_Click);

                if (findTextBox != null)
                {
                    // All four find box handlers are removed, including the KeyDown handler that
                    // clicks buttons on Enter.
                    findTextBox.KeyDown -= new EventHandler<Eto.Forms.KeyEventArgs>(FindTextBox_KeyDown);
                    findTextBox.TextChanged -= new EventHandler<EventArgs>(FindTextBox_TextChanged);
                    findTextBox.TextInput -= new EventHandler<Eto.Forms.TextInputEventArgs>(FindTextBox_TextInput);
                    findTextBox.LostFocus -= new EventHandler<EventArgs>(FindTextBox_LostFocus);
                }

                if (stopButton != null)
                    stopButton.Clicked -= new EventHandler<EventArgs>(StopButton_Click);

                if (applyButton != null)
                    applyButton.Clicked -= new EventHandler<EventArgs>(ApplyButton_Click);

                if (replaceTextBox != null)
                {
                    // Removing TextInput here also stops the replace box from stopping the worker
                    // through the Stop click.
                    replaceTextBox.TextInput -= new EventHandler<Eto.Forms.TextInputEventArgs>(ReplaceTextBox_TextInput);
                    replaceTextBox.LostFocus -= new EventHandler<EventArgs>(ReplaceTextBox_LostFocus);
                }

                if (helpButton != null)
                    helpButton.Clicked -= new EventHandler<EventArgs>(HelpButton_Click);

                // inputTimer is unhooked last. Its Elapsed handler is the one that HandleKey
                // disables on Escape.
                if (inputTimer != null)
                    inputTimer.Elapsed -= new EventHandler<EventArgs>(InputTimer_Elapsed);
            }

            // The flag is set whether disposing is true or false, so after a finalizer pass the
            // instance is still marked as cleaned up.
            disposed = true;
        }
    }
}
