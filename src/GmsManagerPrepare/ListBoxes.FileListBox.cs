using System;
using System.Collections.Generic;
using Eto.Forms;

namespace ListBoxes
{
    /// <summary>
    /// A list of file paths (the welcome dialog's project and licence files): the drawn list box
    /// with a Remove button under it that drops the selected path.
    /// </summary>
    internal class FileListBox : DrawnListBoxes.ListBoxTemplate
    {
        internal TableLayout Control;

        internal FileListBox(AppShell.MainForm form, bool selectMode, GmsManager.ListBoxTyp type) : base(form, selectMode, type)
        {
            // Enabled by the owner once the list holds an entry.
            ListBox.ActionButton = new Button { Text = "Remove", Enabled = false };
            ListBox.ActionButton.Click += RemoveSelected;
            Control = new TableLayout(1, 2);
            Control.SetRowScale(0, true);
            Control.Add(JDAHLEHFCLIFPNFCEIJLODFNCLEBAJHKDJIF, 0, 0);
            Control.Add(new TableLayout(new TableRow(null, ListBox.ActionButton)), 0, 1);
        }

        internal DrawnListBoxes.DrawableListBox ListBox => AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM;

        internal List<string> GetItems() => JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE();

        internal void SetItems(List<string> items) => BHPDCMJDICGIECJKLMHMKDKNFPMOFHFIEPOG(items);

        void RemoveSelected(object sender, EventArgs e)
        {
            string selected = ListBox.GetSelectedItem();
            if (selected == null)
                return;
            GetItems().Remove(selected);
            SetItems(GetItems());
            ListBox.SelectIndex(0);
            ListBox.ActionButton.Enabled = GetItems().Count > 0;
            ListBox.Invalidate();
        }
    }
}
