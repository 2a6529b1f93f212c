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
    internal class EntryControl : EAOCCLHFKKFDEBAMBCHECCANDJLNICADEMME.NGBMEPMLOBDNNKFMELAEENGPPLPGECDIJGDB
    {
        private readonly KeyBindingsForm owner;

        /// <summary>
        /// Column 0 holds the key combinations, column 1 the command names; both always have the
        /// same length.
        /// </summary>
        internal string[][] ColumnData = new string[][] { new string[0], new string[0] };

        internal EntryControl(KeyBindingsForm owner)
        {
            this.owner = owner;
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

        internal HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.PCHDEMNCCHFHCFANGFGNACCIENCKIPBNOEEF VerticalScrollBar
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

        /// <summary>
        /// Rebuilds the rows from the window's tables. A binding whose command has no name is not
        /// listed.
        /// </summary>
        internal void RefreshData()
        {
            List<string> keyNames = new List<string>();
            List<string> commandNames = new List<string>();
            foreach (KeyValuePair<string, KeyEventRelEnum> binding in owner.KeyNameToCommand)
            {
                if (owner.CommandToCommandName.ContainsKey(binding.Value))
                {
                    keyNames.Add(binding.Key);
                    commandNames.Add(owner.CommandToCommandName[binding.Value]);
                }
            }
            foreach (KeyValuePair<KeyEventRelEnum, string> command in owner.CommandToCommandName)
            {
                if (!owner.KeyNameToCommand.ContainsValue(command.Key))
                {
                    keyNames.Add("<Undefined>");
                    commandNames.Add(command.Value);
                }
            }
            ColumnData = new string[][] { keyNames.ToArray(), commandNames.ToArray() };
            JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA = ColumnData[0].Length;
        }

        /// <summary>
        /// Reads the tables again and shows the rows from the current top row on.
        /// </summary>
        internal void ReloadEntries()
        {
            RefreshData();
            JLLHJJIBJPCDMOFCOOKEIHENCFKPEINKKEKH();
            PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
        }

        internal override string JHJJHOODBANDDBAMMHFGEJGOAKGLNOIKHGOE(int column, int row)
        {
            if (column < 0 || column >= ColumnData.Length || row < 0 || row >= ColumnData[column].Length)
            {
                return null;
            }
            return ColumnData[column][row];
        }

        /// <summary>
        /// Takes the rows on screen from the data before laying them out.
        /// </summary>
        internal override void GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM()
        {
            int first = FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA();
            int count = MathBase.Max(MathBase.Min(EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK(), ColumnData[0].Length - first), 0);
            NGKCAHDPNGDLFEEAICKGOBBLEPLFMABKDABL = ColumnData.Select(column => column.Skip(first).Take(count).ToArray()).ToArray();
            base.GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();
        }
    }
}
