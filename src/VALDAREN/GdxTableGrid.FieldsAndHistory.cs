using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Eto.Drawing;
using Eto.Forms;
using GmsManager;

namespace VALDAREN
{
    internal partial class GdxTableGrid
    {
        // Text colour of the row keys.
        internal Color HHHBKJOGHDKBKHEOBMCAGLJKBOHPBGHDLHFN = Colors.Black;

        // Level, marginal, lower, upper or scale of each column or row, taken over from the symbol.
        internal bratezaLMUpLoEnum[] ALGJFNKBDEDOGAADJKMDHEBDKGLHKCLKCJIN;

        /// <summary>
        /// One step of a symbol's value history; it is replayed by the value class.
        /// </summary>
        internal partial class ValueChangeStep
        {
        }

        internal static bool EKABPGKJMDOAFLBFOJOHGMIDJONDLDPPHOGA() { return false; }

        internal static bool OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB() { return true; }

        internal static bool EKBEHMGLCPDDPLDEPAGENBLLHJPFIJJLNBOH() { return false; }

        /// <summary>
        /// Sets the control the grid lies in; its size is the visible area.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DBABKCKIFHJKHALLHELFKDDKKELGNKFFHENP(Control parent)
        {
            DBJEJEENOBCIEKAGCFGOODFPBFMGONIJCJOP = parent;
        }

        /// <summary>
        /// Sets the panel the grid lies in and, when asked, adds the grid to it at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DBABKCKIFHJKHALLHELFKDDKKELGNKFFHENP(AppShell.MainForm form, Panel parent, bool add)
        {
            DBABKCKIFHJKHALLHELFKDDKKELGNKFFHENP(parent);
            if (add)
            {
                parent.AddControlSync(this);
            }
        }

        /// <summary>
        /// Row height and header row height from the height of the row font.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ELHIPMJEICPMHCCDBFCHGAEPCHFGAEMOIJDN()
        {
            // One pixel below the glyph and three for the lines, as for the measured row height.
            MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD = ILKJLCENPKFJDDEIBIELJOEPPIJHBJBAPJGK + 4;
            OADINNJDMPIDBDPHJEMFDHAKBGGLCCFFIDBC = MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD;
        }

        /// <summary>
        /// Part of the cell area the selected cell lies in: the key rows above the values, the
        /// key columns left of them, their corner, the row or column being added, or the values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CellAreaPart OAIGAJPHIOADNGDEJNONMFFAEKPMCDNLECAL()
        {
            bool columnHeader = FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Oben - FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() < EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP;
            bool rowHeader = FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Links - BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC() < IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE;
            if (columnHeader && rowHeader)
            {
                return CellAreaPart.Ecke;
            }
            if (columnHeader)
            {
                return CellAreaPart.SpaltenKopf;
            }
            if (rowHeader)
            {
                return CellAreaPart.ZeilenKopf;
            }
            if (KFDEPOFPCCGPDDOBCDKOIIOKJDEDLJCNEEEB)
            {
                return CellAreaPart.ZeilenBegrenzt;
            }
            if (OGMCGONFMMCGHMFCGNLABFLDGNGEKMAFDGEK)
            {
                return CellAreaPart.ZeilenBegrenztMitKopf;
            }
            return CellAreaPart.Zellen;
        }

        /// <summary>
        /// Opens the editor on the selected cell: on a key field the key editor of that row or
        /// column, on a value the text box holding the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void KHELKMFEEMPCMMKLLHJGINLNHCOKBIKNJCDF()
        {
            int row = FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Oben - FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA();
            int column = FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Links - BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC();
            // The cell the value or key name is written back to when the editor closes.
            KLJAPLAIOEJNPCLEJPICKCKADCIFBBKIHPPP = Tuple.Create(FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Links, FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Oben);
            // A header of the row or column being added has no old keys to keep for a rename.
            bool adding = OGMCGONFMMCGHMFCGNLABFLDGNGEKMAFDGEK || KFDEPOFPCCGPDDOBCDKOIIOKJDEDLJCNEEEB;
            switch (OAIGAJPHIOADNGDEJNONMFFAEKPMCDNLECAL())
            {
                case CellAreaPart.Ecke:
                    return;
                case CellAreaPart.SpaltenKopf:
                    if (!adding)
                        IOLHFOIPNFCKDGNGHMDKFAOPNFHDKBKCBBJN(FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Links - IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE, ColumnRowsBoth.Col);
                    ELEPOOGALHCPIBBBGKLBIHKLLPOGECJHNIPB(ColumnRowsBoth.Col, row, column);
                    return;
                case CellAreaPart.ZeilenKopf:
                    if (!adding)
                        IOLHFOIPNFCKDGNGHMDKFAOPNFHDKBKCBBJN(FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML.Oben - EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, ColumnRowsBoth.Row);
                    ELEPOOGALHCPIBBBGKLBIHKLLPOGECJHNIPB(ColumnRowsBoth.Row, column, row);
                    return;
            }
            int valueColumn = column - IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE;
            int valueRow = row - EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP;
            NAJPBPJNPCMHMACJNIJMCIJACHKEFHCGCNKM = EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE != null
                && valueColumn >= 0 && valueColumn < EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE.Length
                && valueRow >= 0 && valueRow < EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE[valueColumn].Length
                ? EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE[valueColumn][valueRow].ToString(KAILJCKAIDIJEEJCJBFJIEGJJHCKEEJMJAIP)
                : "";
            KHFJGOFBIMDLJNDCOODOIFLELFDEPENDAKAA(ComboboxOderTextBoxType.TextBox, ColumnRowsBoth.None, -1, null, -1);
        }

        /// <summary>
        /// Creates the editor of the given kind over the selected cell. A value cell gets the text
        /// box, which starts with the cell's text; a row or column header always gets the combo
        /// box, which the caller fills.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void KHFJGOFBIMDLJNDCOODOIFLELFDEPENDAKAA(ComboboxOderTextBoxType type, ColumnRowsBoth rowOrColumn, int index, int[] indices, int position)
        {
            if (type == ComboboxOderTextBoxType.TextBox && rowOrColumn == ColumnRowsBoth.None)
            {
                FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA = new CellValueTextBox();
                FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Dialog = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;
                FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.index = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC;
                FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.frm = new Form { WindowStyle = WindowStyle.None, Content = FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA };
                FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Font = GAJAECKOIACKMHGPLCKNLFNBPOLBJPEMEBLH;
                FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Text = NAJPBPJNPCMHMACJNIJMCIJACHKEFHCGCNKM ?? "";
                FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.TextChanged += EPKGGMAPDEELDKLIJINPAHHJKFFBFDAKLHJG;
                FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.LostFocus += NJGGGHCLJKLBAPPIIEAMJEMGJMIEKDPBDAPA;
                FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.KeyDown += BFBLPAAJACFOMBJEIFNJEEONAEAIHBHLIIBL;
                AFLBJMCJLDECDEHONKFDLPMECGBJOEAMGNHE();
                FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.DFIHOMGOPINLLMPLHDFCGOKBIJBFFCFMHDLI(true);
                FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Focus();
                return;
            }
            KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI = new GridCellEditors.CellComboBox();
            KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK;
            KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.LBCNHNFBEDNCFIIBCCNDIHFCIOFFNJJDBDHD = rowOrColumn;
            KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.OMGNPCECOKLHMICICEKMOKPDAGFNFHNHFJNE = index;
            KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.CKCOBAIOFBGJEIHJJEBEAJMBIEFGJEKAMKDN = indices == null || index < 0 ? -1 : indices[index];
            KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.NOGHLFEOOECJGMNFMEOGJFNEDBCFFNNKCGPD = position;
            KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.DEOBDCEAOBLBCFGOJAKCNFOOBFLDKKNBOMJL(type == ComboboxOderTextBoxType.ComboBoxDropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown);
        }

        /// <summary>
        /// The element names for the key editor's list: of a named domain the elements of its set,
        /// which a paste into it is checked against; of "*" those that occur in the key dimension
        /// showing it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void KNKHKKLKBLCJGIPDNLDIABKGHLKEOCCFPDPP(out List<string> items, ColumnRowsBoth rowOrColumn, int domainIndex)
        {
            items = new List<string>();
            int[] dimensions = rowOrColumn == ColumnRowsBoth.Col ? NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM : NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ;
            int[][] keys = rowOrColumn == ColumnRowsBoth.Col ? NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM : NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ;
            int dimension = Array.IndexOf(dimensions, domainIndex);
            List<string> names = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ;
            if (names != null && NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.Domains[domainIndex] != "*")
            {
                items.AddRange(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().DomainMembers[domainIndex].Where(key => key >= 0 && key < names.Count).Select(key => names[key]));
                return;
            }
            if (dimension < 0 || keys == null || dimension >= keys.Length || names == null)
            {
                return;
            }
            foreach (int key in keys[dimension].Distinct())
            {
                if (key >= 0 && key < names.Count)
                {
                    items.Add(names[key]);
                }
            }
        }

        /// <summary>
        /// True when the text being edited is a known element name; its position is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool CJMADIEAHALLGJBBAMDPFCOMKGCDHNGJAJBL(ColumnRowsBoth rowOrColumn, int domainIndex, out int matchIndex)
        {
            List<string> names = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ;
            matchIndex = names == null || NAJPBPJNPCMHMACJNIJMCIJACHKEFHCGCNKM == null
                ? -1
                : names.FindIndex(name => string.Equals(name, NAJPBPJNPCMHMACJNIJMCIJACHKEFHCGCNKM, StringComparison.InvariantCultureIgnoreCase));
            return matchIndex >= 0;
        }

        /// <summary>
        /// Closes an open key editor before its pending change is dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void KGCADFOPNGKKAOENNILLONACFLDEMHHOJCOA()
        {
            if (KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI != null || FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA != null)
            {
                JCKNNLNJPNLINNPLENEIKCEJBCGLFCDJEJGB(ZelleEingabeSchliessTyp.NurSchliessen, new KeyEventArgs(Keys.None, KeyEventType.KeyDown));
            }
        }

        /// <summary>
        /// The context menu's Copy and Cut do what the copy and cut keys do.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void BPFFHBGLJPHDHKHGHOJJHGJBJNBKODHDGBOH(object sender, EventArgs e)
        {
            EGEFPFELHDCFMANPGLENNAGLOGKKBLGPLBPH(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void PMHCAGBPIFCIBEFKMDKGLIKEBNDMHLEKBKED(object sender, EventArgs e)
        {
            EGEFPFELHDCFMANPGLENNAGLOGKKBLGPLBPH(false);
        }
    }
}
