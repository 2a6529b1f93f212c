using System.Runtime.CompilerServices;
using System.Text;
using GmsManager;

namespace VALDAREN
{
    internal partial class LDOLAMKIDPBPCAKPIDFPPBDJOJPANJCLGGBB
    {
        /// <summary>
        /// Copy (and cut) of the one marked block: its values read as the view shows them, one line
        /// a row; with headers, the column keys above and the row keys in front, quoted when the
        /// copy options say so. Cut then deletes the block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void EGEFPFELHDCFMANPGLENNAGLOGKKBLGPLBPH(bool copy)
        {
            if (KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI == null || KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI.Count != 1) return;
            CAJDHFPHFMBPMOODJBINGBAGMINKPFKGPGGH.HJEFDBDPAOFKKNHCFBEENELMMAAMDABNHCOP source = NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO();
            GDXZeilenUndSpaltenMarkierungsStruct mark = KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI[0];
            int firstColumn = MathBase.Max(mark.Links - IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE, 0), lastColumn = MathBase.Min(mark.Rechts - IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE, source.KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO - 1);
            int firstRow = MathBase.Max(mark.Oben - EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, 0), lastRow = MathBase.Min(mark.Unten - EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA - 1);
            if (lastColumn < firstColumn || lastRow < firstRow) return;
            bratezaLMUpLoStruct upLo = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC;
            SteuerungsDateiInformationenStruct options = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN();
            bool headers = options.GdxCopyHeaders != CopyHeaderEnum.CopyWithoutHeaders;
            string separator = options.TabSpaceMitOhnePunkt == TabSpaceMitOhnePunktEnum.NurTab || options.TabSpaceMitOhnePunkt == TabSpaceMitOhnePunktEnum.TabOhnePunkt ? "\t" : " ";
            int decimals = options.DecimalCount == "Max" ? -1 : int.Parse(options.DecimalCount);
            StringBuilder text = new StringBuilder();
            using (var reader = new BFPFBIABKOIJNGGIPFGNCNJCLGAIMJGMHIGB.DAHHKHGOLAKKGOIKDPPHEKHPPPEAEAKKDEMO())
            {
                reader.OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(source, firstColumn, firstRow, upLo, lastColumn - firstColumn + 1, lastRow - firstRow + 1, true, null);
                double[][] values = null;
                int[][] keys = null;
                int[] widths = null;
                int count = 0;
                reader.LIEEAFOBAOPLJDEGCEIHELDIKNBGJAOEFGPG(ref values, ref keys, ref widths, ref count);
                int[][] columnKeys = reader.IBDADGJLMLEAAJMIDOKEOLBEFGAEHPDEIEHN(ColumnRowsBoth.Col, firstColumn, values.Length, source.KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO, source.CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM, source.HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF, upLo);
                int[][] rowKeys = reader.IBDADGJLMLEAAJMIDOKEOLBEFGAEHPDEIEHN(ColumnRowsBoth.Row, firstRow, lastRow - firstRow + 1, JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA, source.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, source.BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA, upLo);
                if (headers)
                    for (int line = 0; line < source.CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM.Length; line++)
                    {
                        for (int dimension = 0; dimension < rowKeys.Length; dimension++)
                            text.Append(separator);
                        for (int column = 0; column < values.Length; column++)
                            text.Append((column > 0 ? separator : "") + CopyKey(source, source.CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM[line], columnKeys[line][column], options.GDXCopyPasteQuotesUmNamenTrue));
                        text.AppendLine();
                    }
                int kindLine = System.Array.IndexOf(source.CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM, source.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA), kindDimension = System.Array.IndexOf(source.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, source.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA);
                for (int row = 0; row <= lastRow - firstRow; row++)
                {
                    if (headers)
                        for (int dimension = 0; dimension < rowKeys.Length; dimension++)
                            text.Append(CopyKey(source, source.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ[dimension], rowKeys[dimension][row], options.GDXCopyPasteQuotesUmNamenTrue) + separator);
                    for (int column = 0; column < values.Length; column++)
                        text.Append((column > 0 ? separator : "") + AFCIDMIDMEONAMJKBJBDEENPELJNJMAHBNGP(values[column][row], kindLine >= 0 ? Base.bratezaLMUpLoEnumArray[columnKeys[kindLine][column]] : kindDimension >= 0 ? Base.bratezaLMUpLoEnumArray[rowKeys[kindDimension][row]] : bratezaLMUpLoEnum.Level, decimals, false));
                    text.AppendLine();
                }
            }
            new Eto.Forms.Clipboard().Text = text.ToString();
            if (!copy)
                MCGOKMFDPDMABFIIHBLJNEBODLCNIBLLCIDF(this, null);
        }

        // A key as copied: the element name, or level/marginal/lower/upper/scale in the value dimension.
        string CopyKey(CAJDHFPHFMBPMOODJBINGBAGMINKPFKGPGGH.HJEFDBDPAOFKKNHCFBEENELMMAAMDABNHCOP source, int dimension, int key, bool quote)
        {
            string name = dimension == source.HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA ? Base.bratezaLMUpLoArray[key] : OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ[key];
            return quote ? "\"" + name + "\"" : name;
        }
    }
}
