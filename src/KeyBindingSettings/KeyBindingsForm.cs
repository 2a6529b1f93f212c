/*
 * Lets the user view and edit key bindings. A list control shows the key-name-to-command entries.
 * The key box and command drop-down add, replace or remove an entry, and the delete button drops
 * the selected row. Every edit writes straight into the name, key and sequence dictionaries, which
 * must stay in step. Choosing a binding set rebuilds them through EmacsSpecifics, then hands
 * CommandToKeyName to KeyBindingTables and asks the parent form to refresh its texts. The resize
 * handlers place controls relative to the panels and the close button, and errors are logged or
 * shown in a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;

namespace KeyBindingSettings
{
    internal partial class KeyBindingsForm : Form
    {
        /// <summary>
        /// Told to update its key binding texts after a binding set is chosen.
        /// </summary>
        internal AppShell.MainForm ParentMainForm;
        private TableLayout mainLayout;
        internal Panel EntryPanel;
        private Panel topPanel;
        private Panel centerPanel;
        private Panel bottomPanel;
        private Button addButton;
        private Button defaultsButton;
        private Button closeButton;
        private AppShell.TextLabel keyCombinationLabel;
        private AppShell.TextLabel commandLabel;
        private AppShell.TextLabel bindingSetLabel;
        internal Button DeleteButton;
        internal SolteTor.Steuerelemente.TastenTextBox KeyCombinationBox;
        private DropDown bindingSetDropDown;
        internal DropDown CommandDropDown;
        private EntryControl keyList;
        /// <summary>
        /// Keyed by the text shown in the key box and the list; used to detect duplicates and to
        /// decide between replacing and adding an entry.
        /// </summary>
        internal Dictionary<string, KeyEventRelEnum> KeyNameToCommand;
        /// <summary>
        /// Single key combinations; a cursor-move binding also has an entry here for its Shift
        /// variant.
        /// </summary>
        internal Dictionary<Keys, KeyEventRelEnum> KeyToCommand;
        internal Dictionary<Keys, KeyEventRelEnum> SequenceKeyToCommand;
        internal Dictionary<KeyEventRelEnum, string> CommandToKeyName;
        private Dictionary<string, KeyEventRelEnum> defaultKeyNameToCommand;
        /// <summary>
        /// Read only in the reserved check when adding: a combination with relevant keys is
        /// accepted only if its Keys value appears in this table.
        /// </summary>
        private Dictionary<Keys, KeyEventRelEnum> defaultKeyToCommand;
        private Dictionary<Keys, KeyEventRelEnum> defaultSequenceKeyToCommand;
        private Dictionary<KeyEventRelEnum, string> defaultCommandToKeyName;
        /// <summary>
        /// Added to the key box top and subtracted from the entry panel height, keeping space
        /// between rows of controls.
        /// </summary>
        private int verticalOffset;
        private int horizontalOffset;
        /// <summary>
        /// When the key box text equals this value, the overwrite question in AddButton_Click is
        /// skipped.
        /// </summary>
        internal string PreviousKeyText;
        /// <summary>
        /// Maps drop-down names to commands; a selected name missing from this table means the
        /// entry is removed, not bound.
        /// </summary>
        internal Dictionary<string, KeyEventRelEnum> CommandNameToCommand;
        internal Dictionary<KeyEventRelEnum, string> CommandToCommandName;

        /// <summary>
        /// Runs on every form resize and does nothing while the form is at most 1 pixel wide or
        /// high, so the size arithmetic never works on a collapsed window.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                if (Width <= 1 || Height <= 1)
                {
                    return;
                }

                if (EntryPanel != null)
                {
                    // The entry panel fills the center panel less margins, and the delete button
                    // stays 5 pixels below it.
                    EntryPanel.Width = centerPanel.Width - 10;
                    EntryPanel.Height = centerPanel.Height - EntryPanel.Top - 20 - verticalOffset;
                    DeleteButton.Top = EntryPanel.Top + EntryPanel.Height + 5;
                }

                if (bottomPanel != null)
                {
                    // Right-aligns the close button and splits the space to its left into two
                    // halves: key label and box on the left, command label and drop-down on the
                    // right. For example, a 600 px panel with an 80 px button gives Left 510 and
                    // half 255, so the key box is 235 wide at x 10 and the drop-down is 245 wide
                    // at x 255.
                    closeButton.Left = bottomPanel.Width - closeButton.Width - 10;
                    keyCombinationLabel.Width = closeButton.Left / 2 - 20;
                    commandLabel.Width = closeButton.Left / 2 - 10;
                    commandLabel.Location = new Point(closeButton.Left / 2, keyCombinationLabel.Top);
                    KeyCombinationBox.MoveTo(new Point(10, keyCombinationLabel.Top + verticalOffset));
                    KeyCombinationBox.Width = closeButton.Left / 2 - 20;
                    CommandDropDown.MoveTo(new Point(closeButton.Left / 2, KeyCombinationBox.Top));
                    CommandDropDown.Width = closeButton.Left / 2 - 10;
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error KB1001.", Severity.Normal);
            }
        }

        /// <summary>
        /// Fits the list to the panel and keeps its two column widths in proportion.
        /// </summary>
        private void EntryPanel_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (EntryPanel.Width <= 1 || EntryPanel.Height <= 1)
                {
                    return;
                }

                if (keyList == null)
                {
                    return;
                }

                keyList.Size = EntryPanel.Size;
                // If widths are already set, each is scaled by its share of the old total. For
                // example, 100 and 300 in an 800 px list become 200 and 600; integer division can
                // drop a pixel. Otherwise the form's own Width is split in halves.
                if (keyList.ColumnWidths[0] > 1)
                {
                    int[] widths = keyList.ColumnWidths.ToArray();
                    int total = widths.Sum();
                    keyList.ColumnWidths = new int[] { keyList.Width * widths[0] / total, keyList.Width * widths[1] / total };
                }
                else
                {
                    keyList.ColumnWidths = new int[] { Width / 2, Width / 2 };
                }
                keyList.Redraw();
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error KB1081", Severity.Normal, false);
            }
        }

        /// <summary>
        /// Index 1 clears the name and key tables and loads the normal set; index 2 clears only the
        /// sequence table before the emacs builder runs. Any other index reloads nothing but still
        /// republishes the current CommandToKeyName.
        /// </summary>
        private void BindingSetDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int selectedIndex = bindingSetDropDown.SelectedIndex;
                if (selectedIndex == 1)
                {
                    // Scrolls to the top before the reload, so the view does not sit past the end
                    // of a shorter list.
                    keyList.ScrollToRow(0);
                    keyList.VerticalScrollBar.Value = 0;
                    KeyNameToCommand.Clear();
                    KeyToCommand.Clear();
                    // The dictionaries are passed by ref, so the builder may replace the instances
                    // this form holds.
                    EmacsSpecifics.NormalDictErzeugen(ref KeyNameToCommand, ref KeyToCommand, ref CommandToKeyName);
                    keyList.ReloadEntries();
                    MessageBox.Show(this, "Changed to default GMS-Manager key bindings.", MessageBoxType.Information);
                }
                else if (selectedIndex == 2)
                {
                    keyList.ScrollToRow(0);
                    keyList.VerticalScrollBar.Value = 0;
                    SequenceKeyToCommand.Clear();
                    EmacsSpecifics.EmacsDictErzeugen(ref KeyNameToCommand, ref KeyToCommand, ref SequenceKeyToCommand, ref CommandToKeyName);
                    keyList.ReloadEntries();
                    MessageBox.Show(this, "Changed to selected emacs key bindings.", MessageBoxType.Information);
                }
                // The menus show the keys of the set in force.
                KeyBindingTables.StringJeKeyBindingDict = CommandToKeyName;
                ParentMainForm.UpdateKeyBindingTexts();
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error changing key bindings.", Severity.critical);
            }
        }

        /// <summary>
        /// Reloads the list, clears the selection and searches column 0 for the row whose name
        /// matches the key box text. If no row matches, nothing stays selected.
        /// </summary>
        private void SelectRowOfKeyCombination()
        {
            keyList.ReloadEntries();
            keyList.ClearSelection();
            for (int row = 0; row < keyList.ColumnData[0].Length; row++)
            {
                string keyName = keyList.JHJJHOODBANDDBAMMHFGEJGOAKGLNOIKHGOE(0, row);
                if (KeyCombinationBox.Text == keyName)
                {
                    // Scrolls so the match sits about mid-view, clamped at row 0. For example, row
                    // 30 with 20 visible rows scrolls to row 20. Selections are 1-based and span
                    // both columns, hence row + 1.
                    keyList.ScrollToRow(MathBase.Max(row - keyList.VisibleRowCount() / 2, 0));
                    keyList.Selections = new List<GDXZeilenUndSpaltenMarkierungsStruct>() { new GDXZeilenUndSpaltenMarkierungsStruct(row + 1, 0, row + 1, 1) };
                    return;
                }
            }
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks only when the text is a name that already exists and differs from
                // PreviousKeyText. Any answer other than Yes stops the add.
                if (PreviousKeyText != KeyCombinationBox.Text && KeyNameToCommand.ContainsKey(KeyCombinationBox.Text))
                {
                    if (MessageBox.Show(this, "The key combination you entered already exists. Do you want to override it?", "Key combination found", MessageBoxButtons.YesNoCancel, MessageBoxType.Information, MessageBoxDefaultButton.Default) != DialogResult.Yes)
                    {
                        return;
                    }
                }

                bool firstFlag = false;
                bool secondFlag = false;
                bool isSequence;
                // Converts the typed text to a Keys value and reports whether it is a key
                // sequence. Sequences go to SequenceKeyToCommand, single combinations to
                // KeyToCommand.
                Keys keys = Eto.KeyConverterKlasse.WholeStringToKeyEventArgs(KeyCombinationBox.Text, out isSequence);
                KeyEventRelEnum relevantKeys = AlraVo.Conversions.RelevanteKeysErmitteln(keys, ref firstFlag, ref secondFlag);
                KeyEventRelEnum moveContent = KeyEventRelEnum.None;
                if (!isSequence)
                {
                    // A cursor-move binding also claims its Shift variant. It is refused when that
                    // Shift variant is already bound but the plain combination is not, because
                    // adding would overwrite the other binding.
                    moveContent = AlraVo.Conversions.MoveContentErmitteln(relevantKeys);
                    if (moveContent != KeyEventRelEnum.None && KeyToCommand.ContainsKey(keys | Keys.Shift) && !KeyToCommand.ContainsKey(keys))
                    {
                        MessageBox.Show("Error: you have entered a key combination for moving the cursor, but this combination is already in use in combination with a Shift.\r\nThis is not possible in GMS-Manager.", MessageBoxType.Information);
                        return;
                    }
                }

                if (CommandDropDown.SelectedValue == null)
                {
                    return;
                }

                // A name not in CommandNameToCommand removes the typed combination from the
                // tables. For a cursor move, the Shift entry is removed as well.
                if (!CommandNameToCommand.ContainsKey(CommandDropDown.SelectedValue.ToString()))
                {
                    if (KeyNameToCommand.ContainsKey(KeyCombinationBox.Text))
                    {
                        KeyNameToCommand.Remove(KeyCombinationBox.Text);
                    }
                    if (isSequence && SequenceKeyToCommand.ContainsKey(keys))
                    {
                        SequenceKeyToCommand.Remove(keys);
                    }
                    if (KeyToCommand.ContainsKey(keys))
                    {
                        KeyToCommand.Remove(keys);
                        // The Shift variant added with a cursor-move binding goes with it.
                        if (moveContent != KeyEventRelEnum.None)
                        {
                            KeyToCommand.Remove(keys | Keys.Shift);
                        }
                    }
                }
                else if (relevantKeys != KeyEventRelEnum.None && !defaultKeyToCommand.ContainsKey(keys))
                {
                    MessageBox.Show("Error: the key combination is reserved for the GMS-Manager.", MessageBoxType.Information);
                }
                else if (keys != Keys.None && CommandDropDown.SelectedValue != null)
                {
                    KeyEventRelEnum command = CommandNameToCommand[CommandDropDown.SelectedValue.ToString()];
                    if (isSequence)
                    {
                        // An existing Keys value with no matching name means a different text
                        // converts to the same value, so it is refused instead of overwritten.
                        // With a matching name, both tables are updated in place.
                        if (SequenceKeyToCommand.ContainsKey(keys))
                        {
                            if (!KeyNameToCommand.ContainsKey(KeyCombinationBox.Text))
                            {
                                MessageBox.Show("Error: The key combination you entered has the same number-value like another combination. Please choose another one.", MessageBoxType.Information);
                                return;
                            }
                            KeyNameToCommand[KeyCombinationBox.Text] = command;
                            SequenceKeyToCommand[keys] = command;
                        }
                        else
                        {
                            KeyNameToCommand.Add(KeyCombinationBox.Text, command);
                            SequenceKeyToCommand.Add(keys, command);
                        }
                    }
                    else
                    {
                        if (KeyToCommand.ContainsKey(keys))
                        {
                            if (!KeyNameToCommand.ContainsKey(KeyCombinationBox.Text))
                            {
                                MessageBox.Show("Error: The key combination you entered has the same number-value like another combination. Please choose another one.", MessageBoxType.Information);
                                return;
                            }
                            KeyNameToCommand[KeyCombinationBox.Text] = command;
                            KeyToCommand[keys] = command;
                            if (moveContent != KeyEventRelEnum.None)
                            {
                                // The Shift variant maps to the command with the Shift flag added,
                                // so shifted movement extends a selection.
                                KeyToCommand[keys | Keys.Shift] = command | KeyEventRelEnum.Shift;
                            }
                        }
                        else
                        {
                            KeyNameToCommand.Add(KeyCombinationBox.Text, command);
                            KeyToCommand.Add(keys, command);
                            if (moveContent != KeyEventRelEnum.None)
                            {
                                KeyToCommand.Add(keys | Keys.Shift, command | KeyEventRelEnum.Shift);
                            }
                        }
                    }
                }

                // Shows the changed entry selected, scrolled into view.
                SelectRowOfKeyCombination();
                keyList.ReloadEntries();
            }
            catch (Exception)
            {
                MessageBox.Show("Error adding key binding.", MessageBoxType.Information);
            }
        }

        /// <summary>
        /// Acts only on a selection of exactly one row within 1 to the row count. The name is read
        /// from column 0 and converted back to Keys, so it can be removed from each table that may
        /// hold it.
        /// </summary>
        internal void DeleteKey_Click(object sender, EventArgs e)
        {
            try
            {
                if (keyList.Selections.Count == 1)
                {
                    GDXZeilenUndSpaltenMarkierungsStruct selection = keyList.Selections[0];
                    if (selection.Oben != selection.Unten || selection.Oben > keyList.ColumnData[0].Length || selection.Oben <= 0)
                    {
                        return;
                    }

                    // Converts the 1-based selection row to the 0-based row the list accessor
                    // takes.
                    int row = keyList.Selections[0].Oben - 1;
                    string keyName = keyList.JHJJHOODBANDDBAMMHFGEJGOAKGLNOIKHGOE(0, row);
                    bool isSequence;
                    Keys keys = Eto.KeyConverterKlasse.WholeStringToKeyEventArgs(keyName, out isSequence);
                    KeyNameToCommand.Remove(keyName);
                    if (isSequence)
                    {
                        SequenceKeyToCommand.Remove(keys);
                    }
                    KeyToCommand.Remove(keys);
                    keyList.ReloadEntries();
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error deleting key.", Severity.critical);
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Nothing is saved here; each add and delete has already been written into the
            // dictionaries.
            Close();
        }
    }
}
