using Eto.Forms;

namespace DrawnListBoxes
{
    internal partial class DrawableListBox
    {
        /// <summary>
        /// The button acting on the selected entry of a file list (ListBoxes.FileListBox sets it);
        /// null in other lists.
        /// </summary>
        internal Button ActionButton;

        internal void SelectIndex(int index) => SetSelectedIndex(index);

        internal string GetSelectedItem() => SelectedItem();
    }
}
