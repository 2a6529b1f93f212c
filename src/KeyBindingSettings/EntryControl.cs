using System.Collections.Generic;
using System.Linq;
using Eto.Forms;
using GmsManager;

namespace KeyBindingSettings
{
    /// <summary>
    /// The list of the key bindings window: every bound key combination with its command, then
    /// each command without a binding as "&lt;Undefined&gt;". Rows are counted from 1 in the
    /// selections, the header being row 0.
    /// </summary>
    internal partial class EntryControl : GridControls.ListGrid
    {
        internal EntryControl(KeyBindingsForm owner)
        {
            BaseForm = owner;
            MouseDoubleClick += OnGridDoubleClick;
            DBKEAEKNGPPNIHINIBONCEGMJAIIKJFILGCI = new string[] { "Key combination", "Command" };
            // left edges and widths of the two columns on screen, and their source widths
            OFCIIGIPKLMHDOFHAECGEBDALHGGHALGOICM = new int[2];
            BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE = new int[2];
            CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC = new int[] { 0, 0 };
        }

        internal int[] ColumnWidths
        {
            get { return CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC; }
            set { CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC = value; }
        }

        internal List<GDXZeilenUndSpaltenMarkierungsStruct> Selections
        {
            get { return KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI; }
            set { KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = value; }
        }

        internal AppShell.CustomScrollBar VerticalScrollBar
        {
            get { return ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA; }
        }

        internal int VisibleRowCount()
        {
            return PFBAPPDGPPGPKFFNPACMEIICNGLDCGEHBBFB();
        }

        internal void ScrollToRow(int row)
        {
            NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(row);
            PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
        }

        internal void ClearSelection()
        {
            KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Clear();
        }

        internal void Redraw()
        {
            PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
        }
    }
}
