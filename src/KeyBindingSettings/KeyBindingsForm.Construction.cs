using System;
using System.Collections.Generic;
using System.Linq;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;

namespace KeyBindingSettings
{
    internal partial class KeyBindingsForm
    {
        /// <summary>
        /// Opens on the key bindings in force (KeyBindingTables); the defaults are the standard
        /// GMS-Manager set, and every command of KeyEventRelEnum is offered by its name.
        /// </summary>
        internal KeyBindingsForm(AppShell.MainForm mainForm)
        {
            ParentMainForm = mainForm;
            Title = "Key bindings";
            verticalOffset = 20;
            KeyNameToCommand = KeyBindingTables.StringDict;
            KeyToCommand = KeyBindingTables.KeysDict;
            SequenceKeyToCommand = KeyBindingTables.ChordDict;
            CommandToKeyName = KeyBindingTables.StringJeKeyBindingDict;
            defaultKeyNameToCommand = new Dictionary<string, KeyEventRelEnum>();
            defaultKeyToCommand = new Dictionary<Keys, KeyEventRelEnum>();
            defaultSequenceKeyToCommand = new Dictionary<Keys, KeyEventRelEnum>();
            defaultCommandToKeyName = new Dictionary<KeyEventRelEnum, string>();
            EmacsSpecifics.NormalDictErzeugen(ref defaultKeyNameToCommand, ref defaultKeyToCommand, ref defaultCommandToKeyName);
            CommandNameToCommand = new Dictionary<string, KeyEventRelEnum>();
            CommandToCommandName = new Dictionary<KeyEventRelEnum, string>();
            // Commands lie between None and the modifier flags; of two names for one command the
            // first is kept.
            foreach (KeyEventRelEnum command in Enum.GetValues(typeof(KeyEventRelEnum)))
            {
                if (command > KeyEventRelEnum.None && command < KeyEventRelEnum.Shift && !CommandToCommandName.ContainsKey(command))
                {
                    CommandToCommandName.Add(command, command.ToString());
                    CommandNameToCommand[command.ToString()] = command;
                }
            }

            Font font = new Font(Base.StandardFontName, 9f, FontStyle.None, FontDecoration.None);
            bindingSetLabel = new AppShell.TextLabel { Font = font };
            bindingSetLabel.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ("Key binding set:");
            bindingSetDropDown = new DropDown { DataStore = new List<string> { "Current key bindings", "Default GMS-Manager key bindings", "Emacs key bindings" }, SelectedIndex = 0 };
            bindingSetDropDown.SelectedIndexChanged += BindingSetDropDown_SelectedIndexChanged;
            topPanel = new Panel { Content = new TableLayout(new TableRow(bindingSetLabel, bindingSetDropDown, null)) { Spacing = new Size(10, 0), Padding = new Padding(10) } };

            keyList = new EntryControl(this);
            EntryPanel = new Panel { Content = keyList };
            // The list fills the panel it stands in.
            keyList.DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP = EntryPanel;
            EntryPanel.SizeChanged += EntryPanel_SizeChanged;
            DeleteButton = new Button { Text = "Delete" };
            DeleteButton.Click += DeleteKey_Click;
            PixelLayout centerLayout = new PixelLayout();
            centerLayout.Add(EntryPanel, 10, 0);
            centerLayout.Add(DeleteButton, 10, 0);
            centerPanel = new Panel { Content = centerLayout };

            keyCombinationLabel = new AppShell.TextLabel { Font = font };
            keyCombinationLabel.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ("Key combination:");
            commandLabel = new AppShell.TextLabel { Font = font };
            commandLabel.IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ("Command:");
            KeyCombinationBox = new SolteTor.Steuerelemente.TastenTextBox();
            // "<Undefined>" is no command name, so adding it removes the combination's binding.
            CommandDropDown = new DropDown { DataStore = new[] { "<Undefined>" }.Concat(CommandNameToCommand.Keys.OrderBy(name => name)).ToList() };
            addButton = new Button { Text = "Add" };
            addButton.Click += AddButton_Click;
            closeButton = new Button { Text = "Close" };
            closeButton.Click += CloseButton_Click;
            PixelLayout bottomLayout = new PixelLayout();
            bottomLayout.Add(keyCombinationLabel, 10, 5);
            bottomLayout.Add(commandLabel, 200, 5);
            bottomLayout.Add(KeyCombinationBox, 10, 5 + verticalOffset);
            bottomLayout.Add(CommandDropDown, 200, 5 + verticalOffset);
            bottomLayout.Add(addButton, 10, 15 + 2 * verticalOffset);
            bottomLayout.Add(closeButton, 300, 15 + 2 * verticalOffset);
            bottomPanel = new Panel { Content = bottomLayout, Height = 25 + 3 * verticalOffset };

            mainLayout = new TableLayout(new TableRow(topPanel), new TableRow(centerPanel) { ScaleHeight = true }, new TableRow(bottomPanel));
            Content = mainLayout;
            Size = new Size(600, 500);
            keyList.ReloadEntries();
        }
    }
}
