using Eto.Forms;

namespace AppShell
{
    internal partial class MainForm
    {
        // The GDX actions that need the data of the symbol shown: export, copy, print and the
        // diagram; the GDX side turns them off while the remembered symbol is gone from its file.
        internal ButtonMenuItem ExportItem = new ButtonMenuItem { Text = "Export..." };
        internal ButtonMenuItem CopyItem = new ButtonMenuItem { Text = "Copy" };
        internal ButtonMenuItem PrintItem = new ButtonMenuItem { Text = "Print..." };
        internal ButtonMenuItem DiagramItem = new ButtonMenuItem { Text = "Diagram" };
    }
}
