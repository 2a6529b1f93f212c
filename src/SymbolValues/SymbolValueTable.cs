/*
 * Measures text widths with an offscreen Eto graphics context so that column widths and row widths
 * can be sized for a grid of symbol values. IOBKOILDLLAIEJIGLLNCDIIBBFNGDHODGALC sets the
 * per-column widths in KOMNJFKAJMFACFCLHMCHAJBCLCDDOMOLEKBF and adds them to the running total
 * KMMDKLDLOGDBIODDPANBLPHMDJEHFFCBIGBH. BKLOCGNALDOBIAOCJFPOGNCDKBKMJPALGGFG and
 * OAECPFNBGEIMMPMKGMEOPNIOPKDGBBLFFEHP add each entry's index vector to a caller-owned list. The
 * first adds a stored width to that total, and the second returns the pixel width of one formatted
 * value. PPJFFMBFPMLHPHGPFFKEFIACBLBOCJGLCFJD runs a range search and then a value check on the
 * first hit.
 */
using SymbolValues;
using SymbolViews;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace SymbolValues
{
    internal partial class SymbolValueTable : IDisposable
    {
        /// <summary>
        /// Returns the padded width of one formatted value. When the caller's labelsMeasured flag
        /// is still false, that width also includes the row labels. The text is measured with
        /// ALPBEBCPJDKNICLMDAOEHLDLHLFCBBONJBAP and the labels with
        /// INNMEGGGMMHGFGEIPKGIDDPIHANMBDPMEPHD, all on one shared running width rw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        int OAECPFNBGEIMMPMKGMEOPNIOPKDGBBLFFEHP(int index, ref List<int[]> indexVectors, double[] values, GmsManager.ShowValueType showValueType, ref bool labelsMeasured)
        {
            string text;
            // The suffix marks the display mode, so the measured text matches what is shown. For
            // example, relative difference gives the formatted number followed by "+%", and
            // absolute difference gives it followed by "+".
            switch (showValueType)
            {
                case GmsManager.ShowValueType.RelativeDiff:
                    text = GJHNGJDDJNCOEMHMBGIHFLEGEPGNDEFHDAHC(values, true) + "+%";
                    break;
                case GmsManager.ShowValueType.AbsoluteDiff:
                    text = GJHNGJDDJNCOEMHMBGIHFLEGEPGNDEFHDAHC(values, false) + "+";
                    break;
                default:
                    text = GJHNGJDDJNCOEMHMBGIHFLEGEPGNDEFHDAHC(values, false);
                    break;
            }
            // The bitmap exists only to provide a Graphics object for measuring text. The finally
            // block disposes it on every exit path, including the early return inside try.
            var graphics = new Eto.Drawing.Graphics(new Eto.Drawing.Bitmap(OHEBENHADIMLMEBCCABBONGNFFKFPMNKHBJN + 100, 22, Eto.Drawing.PixelFormat.Format24bppRgb));

            try
            {
                // Keeps KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO at a minimum of 1 before any
                // measuring.
                KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO = GmsManager.MathBase.Max(KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO, 1);
                int padding = VALDAREN.GdxTableGrid.FLKOJFDIMJKFPBJCIEMJHKOBFJBHMMAGOMFN * 2;
                float rw = 0;
                // The caller's ref flag makes the labels count only on the first call that sees it
                // false. After that, only the value text is measured into rw.
                if (!labelsMeasured)
                {
                    if (EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP > 0)
                    {
                        // The index vector is added to the caller's list as well as being
                        // measured. A j position whose CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM entry
                        // matches HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA takes its text from
                        // bratezaLMUpLoArray instead of the label table.
                        int[] v = IPDIGABLFBAHJBPDMHABIECIIPMNHOEOAJCK(index);
                        indexVectors.Add(v);
                        for (int j = 0; j < v.Length; j++)
                            if (CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM[j] != HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA)
                                MFJIJDPOFHJHOCELNMPNLDCAEGPECEKJACEL(graphics, MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ[v[j]] == "" ? GmsManager.Base.EmptyName : MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ[v[j]], ref rw, INNMEGGGMMHGFGEIPKGIDDPIHANMBDPMEPHD);
                            else
                                MFJIJDPOFHJHOCELNMPNLDCAEGPECEKJACEL(graphics, GmsManager.Base.bratezaLMUpLoArray[v[j]], ref rw, INNMEGGGMMHGFGEIPKGIDDPIHANMBDPMEPHD);
                    }
                    else
                        MFJIJDPOFHJHOCELNMPNLDCAEGPECEKJACEL(graphics, GmsManager.Base.ValueName, ref rw, INNMEGGGMMHGFGEIPKGIDDPIHANMBDPMEPHD);
                    labelsMeasured = true;
                }
                MFJIJDPOFHJHOCELNMPNLDCAEGPECEKJACEL(graphics, text, ref rw, ALPBEBCPJDKNICLMDAOEHLDLHLFCBBONJBAP);
                // Rounds up and adds padding on both sides. For example, rw 47.2 with
                // FLKOJFDIMJKFPBJCIEMJHKOBFJBHMMAGOMFN 3 returns 48 + 6 = 54.
                return GmsManager.MathBase.Ceiling(rw) + padding;
            }
            finally
            {
                if (graphics != null) graphics.Dispose();
            }
        }


        /// <summary>
        /// Does no measuring. When EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP is positive, it records the
        /// entry's index vector, counts one more row in JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL, and
        /// adds that entry's stored width from CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC to the running
        /// total.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void BKLOCGNALDOBIAOCJFPOGNCDKBKMJPALGGFG(int index, ref List<int[]> indexVectors, double[] values)
        {
            if (EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP > 0)
            {
                indexVectors.Add(IPDIGABLFBAHJBPDMHABIECIIPMNHOEOAJCK(index));
                JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL++;
                KMMDKLDLOGDBIODDPANBLPHMDJEHFFCBIGBH += CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC[index];
            }
        }

        /// <summary>
        /// Sets one width for each label column. It adds those widths to
        /// KMMDKLDLOGDBIODDPANBLPHMDJEHFFCBIGBH, which this method never resets. It then widens
        /// column 0 if the header strings need more room.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IOBKOILDLLAIEJIGLLNCDIIBBFNGDHODGALC(int[][] labelIndices, int limit)
        {
            // calc maximum width of all columns
            if (ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.EMJBHCACFCNKBJIFINGFLEBKAGBLFIPDOBFJ)
            {
                // When that flag is set, the widths stored on ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD
                // are reused and the total is replaced by their sum, so nothing is measured.
                KOMNJFKAJMFACFCLHMCHAJBCLCDDOMOLEKBF = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.KOMNJFKAJMFACFCLHMCHAJBCLCDDOMOLEKBF;
                KMMDKLDLOGDBIODDPANBLPHMDJEHFFCBIGBH = KOMNJFKAJMFACFCLHMCHAJBCLCDDOMOLEKBF.Sum();
                return;
            }
            var graphics = new Eto.Drawing.Graphics(new Eto.Drawing.Bitmap(OHEBENHADIMLMEBCCABBONGNFFKFPMNKHBJN + 100, 22, Eto.Drawing.PixelFormat.Format24bppRgb));
            try
            {
                int padding = VALDAREN.GdxTableGrid.FLKOJFDIMJKFPBJCIEMJHKOBFJBHMMAGOMFN * 2;
                float wh = 0;
                float headerWidth = 0;
                // headerWidth is shared across all header strings, with padding added after each
                // one, so it ends as the combined width of the whole header row.
                if (HKFJLNCLOOGIOAPBMADBEEACFMHHFIAODGON != null && ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolTyp != 0)
                {
                    foreach (String str in HKFJLNCLOOGIOAPBMADBEEACFMHHFIAODGON)
                    {
                        MFJIJDPOFHJHOCELNMPNLDCAEGPECEKJACEL(graphics, str, ref headerWidth, OMMBKIHGNHMACLMDOMPHBJNPACPKGCGCFCKD);
                        headerWidth += padding;
                    }
                }
                // With no label columns, a single column 0 is sized to fit the ValueName caption.
                if (IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE <= 0)
                {
                    MFJIJDPOFHJHOCELNMPNLDCAEGPECEKJACEL(graphics, GmsManager.Base.ValueName, ref wh, OMMBKIHGNHMACLMDOMPHBJNPACPKGCGCFCKD);
                    int width = GmsManager.MathBase.Ceiling(wh) + padding;
                    KOMNJFKAJMFACFCLHMCHAJBCLCDDOMOLEKBF[0] = width;
                    KMMDKLDLOGDBIODDPANBLPHMDJEHFFCBIGBH += width;
                }
                else
                {
                    int last;
                    // Example: with start NKKLLMHMJDFALHBCAECAGELGGBJCOAHDJCOJ 10,
                    // ONBOEJECCDHKBAFNJDKPMEFBKCCJNMAFIBDP 5 and
                    // DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[0].Length 8, last is 15. A limit of 4
                    // then caps it at 13, unless JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA is lower.
                    // The loop below then visits w 10, 11 and 12.
                    if (ONBOEJECCDHKBAFNJDKPMEFBKCCJNMAFIBDP < DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[0].Length)
                        last = NKKLLMHMJDFALHBCAECAGELGGBJCOAHDJCOJ + ONBOEJECCDHKBAFNJDKPMEFBKCCJNMAFIBDP;
                    else
                        last = NKKLLMHMJDFALHBCAECAGELGGBJCOAHDJCOJ + labelIndices[0].Length;
                    if (last >= NKKLLMHMJDFALHBCAECAGELGGBJCOAHDJCOJ + limit - 1)
                        last = NKKLLMHMJDFALHBCAECAGELGGBJCOAHDJCOJ + limit - 1;
                    if (last >= JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA)
                        last = JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA;
                    // Max with 0 keeps the array length from going negative when last falls below
                    // the start.
                    int[] positions = new int[GmsManager.MathBase.Max(last - NKKLLMHMJDFALHBCAECAGELGGBJCOAHDJCOJ + 1, 0)];
                    for (int p = 0; p < IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE; p++)
                    {
                        wh = 0;
                        int previous = 0;
                        int current = 0;
                        for (int w = NKKLLMHMJDFALHBCAECAGELGGBJCOAHDJCOJ; w < last; w++)
                        {
                            // positions is seeded with absolute indices only on the first column
                            // pass, and only when the combination set holds
                            // NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ. The call below may then update
                            // each slot through its ref argument.
                            if (p == 0 && GmsManager.Base.ShowCombinationsHash.Contains(NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ))
                                positions[w - NKKLLMHMJDFALHBCAECAGELGGBJCOAHDJCOJ] = w;
                            if (w != NKKLLMHMJDFALHBCAECAGELGGBJCOAHDJCOJ)
                                current = BNMJNBELCKEGPDFBAMGGIHMNHFMPJLOPELDM(GmsManager.ColumnRowsBoth.Row, BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA, AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, w, p, ref positions[w - NKKLLMHMJDFALHBCAECAGELGGBJCOAHDJCOJ], true);
                            // A label is measured only at the first row or when the value from
                            // BNMJNBELCKEGPDFBAMGGIHMNHFMPJLOPELDM changes, so a run of equal
                            // labels adds its text once.
                            if (w == NKKLLMHMJDFALHBCAECAGELGGBJCOAHDJCOJ || current != previous)
                            {
                                string str = MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ[labelIndices[p][w - NKKLLMHMJDFALHBCAECAGELGGBJCOAHDJCOJ]];
                                MFJIJDPOFHJHOCELNMPNLDCAEGPECEKJACEL(graphics, str == "" ? GmsManager.Base.EmptyName : str, ref wh, OMMBKIHGNHMACLMDOMPHBJNPACPKGCGCFCKD);
                            }
                            previous = current;
                        }
                        int width = GmsManager.MathBase.Ceiling(wh) + padding;
                        KOMNJFKAJMFACFCLHMCHAJBCLCDDOMOLEKBF[p] = width;
                        KMMDKLDLOGDBIODDPANBLPHMDJEHFFCBIGBH += width;
                    }
                }
                // If the header row is wider than all columns together, column 0 takes the whole
                // difference. For example, header 300 against a total of 250 adds 50 to column 0
                // and sets the total to 300.
                if (headerWidth > KMMDKLDLOGDBIODDPANBLPHMDJEHFFCBIGBH)
                {
                    KOMNJFKAJMFACFCLHMCHAJBCLCDDOMOLEKBF[0] += (int)headerWidth - KMMDKLDLOGDBIODDPANBLPHMDJEHFFCBIGBH;
                    KMMDKLDLOGDBIODDPANBLPHMDJEHFFCBIGBH = (int)headerWidth;
                }
                // The column count stays at least 1, which matches the single ValueName column
                // used when there are no label columns.
                JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL = GmsManager.MathBase.Max(IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE, 1);
            }
            finally
            {
                if (graphics != null) graphics.Dispose();
            }
        }

        /// <summary>
        /// Finds whether the index has a matching entry within a defined range. When exactly one
        /// value comes back, it also checks that value against a bound and reports the combined
        /// result. first and second are only ever set to 0 here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool PPJFFMBFPMLHPHGPFFKEFIACBLBOCJGLCFJD(int index, int lower, int upper, int begin, int end, GmsManager.SteuerungsDateiInformationenStruct settings, GmsManager.ColumnRowsBoth orientation, out int first, out int second)
        {
            int current = index;
            int[] extra = null;
            List<int[]> indexList = new List<int[]>();
            List<double[]> valueList = new List<double[]>();
            first = 0;
            second = 0;
            bool found = false;
            bool notCombined = !GmsManager.Base.ShowCombinationsHash.Contains(NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ);
            bool flag = false;
            int next = end + 1;
            int[] indices;
            // The incoming lower, upper, begin and end are replaced through out before they are
            // used. next, however, was computed from the caller's end beforehand.
            NAINCLBNNFAGKJEBAJDCLPHNDOGABGEJNLIB(GmsManager.DefinierterBereichEnum.DefinierterBereich, out lower, out upper, out begin, out end, ref next, out indices);
            CCHIMCPAGKNMBCHJBCIFEPAOMGLCKCMCFDPM(ref indices, index, begin, lower, end, end + 1, false, null, upper, ref current, ref notCombined, ref flag, ref found, ref extra, ref indexList, ref valueList);
            // The bound check runs only for a single-value hit. Otherwise the search result is
            // returned unchanged.
            if (!found || valueList[0].Length != 1)
                return found;
            // Rows take the bound from the range end, and other orientations take it from current,
            // which the search call above may have moved.
            GmsManager.bratezaLMUpLoEnum bound = (orientation == GmsManager.ColumnRowsBoth.Row) ? CJPLKDOBFNCPLFPCDMGLPINNIFDEKHAJOKCD(end, orientation) : CJPLKDOBFNCPLFPCDMGLPINNIFDEKHAJOKCD(current, orientation);
            double firstValue = valueList[0][0];
            // found is passed by ref, so this check can overturn a successful search.
            HNDAKEGBFPNGKPLNLFHCOFMMOAJFALDFDOAH(ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK, firstValue, bound, LMEMIEEAHENFMFMBMKFEJDEPCFFBDKGCLIFP, ref found);
            return found;
        }
    }
}
