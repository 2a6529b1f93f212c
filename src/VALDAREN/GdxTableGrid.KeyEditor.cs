/*
 * Builds and wires up the header-key editor for one row or column of the symbol grid, and records
 * the keys and values of one row or column as a pending entry.
 * ELEPOOGALHCPIBBBGKLBIHKLLPOGECJHNIPB picks a Combobox or TextBox from the key's domain, fills
 * the editor with sorted candidate keys and attaches its event handlers.
 * IOLHFOIPNFCKDGNGHMDKFAOPNFHDKBKCBBJN stores the keys and values in the shared field
 * FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP. It first calls CNIOLGOAGLMBNNGCOIFMGKCIDNOMBFAGKNIP, so a
 * row or column that already has a matching entry is not read again.
 */
namespace VALDAREN
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;

    internal partial class GdxTableGrid : GridControls.DrawableGrid
    {
        /// <summary>
        /// Opens the key editor for header position index on the given axis. It returns without
        /// doing anything when index is past that axis's index array. It clears
        /// KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI and returns when the domain offers no keys and is
        /// neither "*" nor a known match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ELEPOOGALHCPIBBBGKLBIHKLLPOGECJHNIPB(GmsManager.ColumnRowsBoth rowOrColumn, int index, int position)
        {
            int[] indices;
            int domainIndex;
            List<string> items;
            string domain;
            int matchIndex;

            // These checks cover only Col and Row. Any other enum value skips them and takes the
            // row array in the branch below.
            if (rowOrColumn == GmsManager.ColumnRowsBoth.Col && index >= NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM.Length)
            {
                return;
            }

            if (rowOrColumn == GmsManager.ColumnRowsBoth.Row && index >= NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ.Length)
            {
                return;
            }

            if (rowOrColumn == GmsManager.ColumnRowsBoth.Col)
            {
                indices = NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM;
            }
            else
            {
                indices = NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ;
            }

            // domainIndex is either a position in Domains or the special value
            // HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA. The special value uses the fixed
            // GmsManager.Base name and array in place of a domain entry.
            domainIndex = indices[index];
            if (domainIndex == NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA)
            {
                domain = GmsManager.Base.BratezaLMLoUpName;
            }
            else
            {
                domain = NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.Domains[domainIndex];
            }

            // A domain of exactly "*" asks for a Combobox. Every other domain asks for a TextBox.
            KHFJGOFBIMDLJNDCOODOIFLELFDEPENDAKAA(domain == "*" ? GmsManager.ComboboxOderTextBoxType.Combobox : GmsManager.ComboboxOderTextBoxType.TextBox, rowOrColumn, index, indices, position);

            items = new List<string>();
            // For the special domain index, the candidates are a copy of every entry of
            // bratezaLMUpLoArray in order. Sorting comes later.
            if (domainIndex == NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA)
            {
                for (int i = 0; i < GmsManager.Base.bratezaLMUpLoArray.Length; i++)
                {
                    items.Add(GmsManager.Base.bratezaLMUpLoArray[i]);
                }
            }
            else
            {
                KNKHKKLKBLCJGIPDNLDIABKGHLKEOCCFPDPP(out items, rowOrColumn, domainIndex);
            }

            // All four conditions must hold to give up. The candidate list is empty,
            // CJMADIEAHALLGJBBAMDPFCOMKGCDHNGJAJBL reports no match, the index is a real Domains
            // position, and that domain is not "*". The bounds check stops the special value from
            // being used as an array index. An empty list with a "*" domain or the special index
            // still opens the editor.
            if (items.Count < 1
                && !CJMADIEAHALLGJBBAMDPFCOMKGCDHNGJAJBL(rowOrColumn, domainIndex, out matchIndex)
                && domainIndex < NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.Domains.Length
                && NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.Domains[domainIndex] != "*")
            {
                // Setting the editor field to null marks that no editor is open for this header.
                KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI = null;
                return;
            }

            // The list is sorted with the default string comparer before the editor sees it. The
            // same sorted list is passed again after AFLBJMCJLDECDEHONKFDLPMECGBJOEAMGNHE runs.
            items.Sort();
            KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.BHPDCMJDICGIECJKLMHMKDKNFPMOFHFIEPOG(items);
            // The text starts from NAJPBPJNPCMHMACJNIJMCIJACHKEFHCGCNKM, or an empty string when
            // that is null.
            KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.Text = NAJPBPJNPCMHMACJNIJMCIJACHKEFHCGCNKM == null ? "" : NAJPBPJNPCMHMACJNIJMCIJACHKEFHCGCNKM.ToString();
            // Column headers use the BGMG… font and row headers use the GAJA… font. Both inner
            // controls get the same choice so their text matches.
            KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.NNFENCKDKOIBIMMIHLAPOIILHGGDMMONJMOG.Font = rowOrColumn == GmsManager.ColumnRowsBoth.Col ? BGMGIDCEKPHBBDNGHEAMCHJPNFNMCFMCIDED : GAJAECKOIACKMHGPLCKNLFNBPOLBJPEMEBLH;
            KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.Font = rowOrColumn == GmsManager.ColumnRowsBoth.Col ? BGMGIDCEKPHBBDNGHEAMCHJPNFNMCFMCIDED : GAJAECKOIACKMHGPLCKNLFNBPOLBJPEMEBLH;
            KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.GJPPCEPOFDKFOEEDIKGEMKECGJHFDDPDAOJI();
            KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.MJFFNIMKFNPBPNEKOCBCDCOGHCHKABPFFJGP += EPKGGMAPDEELDKLIJINPAHHJKFFBFDAKLHJG;
            KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.IAGELECNKEFPBCLDNILGMNLLHMLHCEAPJCMJ += BFBLPAAJACFOMBJEIFNJEEONAEAIHBHLIIBL;
            // KeyDown on the inner control goes to the same handler as the editor's IAGE… event,
            // so both sources of key input take one path.
            KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.KeyDown += BFBLPAAJACFOMBJEIFNJEEONAEAIHBHLIIBL;
            KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.JBGCLEJNKDMPNGPGBHMEACHGFDKCIPCFBFLA += OLKHJNKBDODCBMDDGBIDAAFJDIIDJIJIGDEF;
            AFLBJMCJLDECDEHONKFDLPMECGBJOEAMGNHE();
            KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.BHPDCMJDICGIECJKLMHMKDKNFPMOFHFIEPOG(items);
            KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.ALCCHNPJLNMJOLEOADEOCDHBDHDECGAFDBIH();
            // The LostFocus handler is attached last, after the items have been loaded and
            // ALCCHNPJLNMJOLEOADEOCDHBDHDECGAFDBIH has run.
            KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM.LostFocus += NJGGGHCLJKLBAPPIIEAMJEMGJMIEKDPBDAPA;
        }

        /// <summary>
        /// Returns false only when a pending entry already exists for the same symbol name, the
        /// same axis and the same row or column number. A null entry or a difference in any one of
        /// these returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CNIOLGOAGLMBNNGCOIFMGKCIDNOMBFAGKNIP(int number, GmsManager.ColumnRowsBoth rowOrColumn)
        {
            if (FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP == null)
            {
                return true;
            }

            if (FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.SymbolName != NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolNameNoUpper)
            {
                return true;
            }

            if (FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.columnRowBoth != rowOrColumn)
            {
                return true;
            }

            return FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP.ZeilenOderSpaltenNummer != number;
        }

        /// <summary>
        /// Records one row or column as a pending entry whose old and new keys start equal and
        /// whose old and new values start equal. It does nothing when
        /// CNIOLGOAGLMBNNGCOIFMGKCIDNOMBFAGKNIP says an entry for it already exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void IOLHFOIPNFCKDGNGHMDKFAOPNFHDKBKCBBJN(int number, GmsManager.ColumnRowsBoth rowOrColumn)
        {
            double[][] values;
            int[][] indices;
            int[] counts;
            int symbolCount;
            List<string> elements;
            SymbolValues.SymbolValueTable reader;

            values = null;
            // indices is sized by the column-key count and passed by ref to the reader, which may
            // replace it.
            indices = new int[EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP][];
            counts = null;
            symbolCount = NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO;
            elements = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ;

            if (rowOrColumn == GmsManager.ColumnRowsBoth.Row)
            {
                if (!CNIOLGOAGLMBNNGCOIFMGKCIDNOMBFAGKNIP(number, rowOrColumn))
                {
                    return;
                }

                string[][] oldKeys = new string[IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE][];
                string[][] newKeys = new string[IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE][];
                // Each row key gets one entry. number minus FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA()
                // is the position inside each per-key index array. For example, number 5 with an
                // offset of 2 reads position 3.
                for (int p = 0; p < IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE; p++)
                {
                    string key;
                    if (NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ[p] == NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA)
                    {
                        // When the key's domain is the special value, the index points into
                        // bratezaLMUpLoArray instead of the element list.
                        key = GmsManager.Base.bratezaLMUpLoArray[GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ[p][number - FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA()]];
                    }
                    else
                    {
                        key = elements[GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ[p][number - FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA()]];
                    }

                    // oldKeys and newKeys get separate one-element arrays, so editing a new key
                    // leaves the old one unchanged.
                    oldKeys[p] = new string[] { key };
                    newKeys[p] = new string[] { key };
                }

                reader = new SymbolValues.SymbolValueTable();
                // The reader is set up for this row with the 0 and number arguments and the
                // KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO count. ONBOEJECCDHKBAFNJDKPMEFBKCCJNMAFIBDP
                // is then set to 1 before reading.
                reader.OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO(), 0, number, NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC, NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO, 1, true, null);
                reader.ONBOEJECCDHKBAFNJDKPMEFBKCCJNMAFIBDP = 1;
                reader.LIEEAFOBAOPLJDEGCEIHELDIKNBGJAOEFGPG(ref values, ref indices, ref counts, ref symbolCount);

                // Only the first entry of each returned inner array is kept, giving one value per
                // entry of values.
                double[] rowValues = new double[values.Length];
                for (int s = 0; s < values.Length; s++)
                {
                    rowValues[s] = values[s][0];
                }

                // Enumerable.ToArray makes a new array on each call. The old and new value arrays
                // therefore start equal but are separate objects.
                FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP = new GmsManager.GdxZeilenOderSpaltenVeraenderteUngespeichertStruct(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolNameNoUpper, GmsManager.ColumnRowsBoth.Row, number, System.Linq.Enumerable.ToArray(oldKeys), System.Linq.Enumerable.ToArray(newKeys), System.Linq.Enumerable.ToArray(rowValues), System.Linq.Enumerable.ToArray(rowValues));
                return;
            }

            if (!CNIOLGOAGLMBNNGCOIFMGKCIDNOMBFAGKNIP(number, rowOrColumn))
            {
                return;
            }

            // One column key is dropped when ENBDLGFEAANKGLAOPHPAKEFCPBFECBBCAHBL is set or
            // EDFEMAGFJMHMACOFAGMINGPLFHNHJPOEPKFD is above 1. For example, with
            // EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP at 3 and EDFE… at 2, two keys are stored.
            int reduction = ENBDLGFEAANKGLAOPHPAKEFCPBFECBBCAHBL || EDFEMAGFJMHMACOFAGMINGPLFHNHJPOEPKFD > 1 ? 1 : 0;
            string[][] oldColumnKeys = new string[EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP - reduction][];
            string[][] newColumnKeys = new string[EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP - reduction][];
            for (int k = 0; k < EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP - reduction; k++)
            {
                string key;
                if (NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM[k] == NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA)
                {
                    // This is the column form of the row lookup. It uses OGCJ… index arrays and
                    // the BGOO… offset, and maps through bratezaLMUpLoArray for the special domain
                    // index.
                    key = GmsManager.Base.bratezaLMUpLoArray[OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM[k][number - BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC()]];
                }
                else
                {
                    key = elements[OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM[k][number - BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC()]];
                }

                oldColumnKeys[k] = new string[] { key };
                newColumnKeys[k] = new string[] { key };
            }

            reader = new SymbolValues.SymbolValueTable();
            // The reader's buffer starts as a new outer array made from EJDI…, and the read may
            // replace it by ref.
            double[][] columnData = System.Linq.Enumerable.ToArray(EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE);
            // The arguments are swapped compared with the row read: number comes first and 0
            // second, and the counts are 1 and JNPA….
            reader.OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO(), number, 0, NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC, 1, NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA, true, null);
            reader.LIEEAFOBAOPLJDEGCEIHELDIKNBGJAOEFGPG(ref columnData, ref indices, ref counts, ref symbolCount);

            // Only the first returned inner array is copied, so the values come from columnData[0]
            // alone.
            double[] columnValues = new double[columnData[0].Length];
            for (int n = 0; n < columnData[0].Length; n++)
            {
                columnValues[n] = columnData[0][n];
            }

            FDMNCAEEEBMPCHNLMBAHGOKLJIEIJECPGGFP = new GmsManager.GdxZeilenOderSpaltenVeraenderteUngespeichertStruct(NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolNameNoUpper, GmsManager.ColumnRowsBoth.Col, number, System.Linq.Enumerable.ToArray(oldColumnKeys), System.Linq.Enumerable.ToArray(newColumnKeys), System.Linq.Enumerable.ToArray(columnValues), System.Linq.Enumerable.ToArray(columnValues));
        }
    }
}
