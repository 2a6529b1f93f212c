/*
 * Navigation and lookup over a table whose rows hold packed integer codes per column. One method
 * walks a position by a step until the state reported per position flips, returning the edge of
 * the run. Two readers unpack a column from a packed code. A recursive binary search uses these
 * readers to compare a key column by column over a count and stride taken from the table's layout
 * fields. Other methods fill a key from a row, and check a combination position's digits against
 * per-column limits before searching.
 */
using SymbolViews;
using System.Linq;

namespace SymbolValues {
    internal partial class SymbolValueTable : System.IDisposable {

        /// <summary>
        /// Walks from EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL until the state flips. With step 1 from
        /// a true run 5..8, it returns 8 once 9 reports false. If 5 is true but 6 is false, it goes
        /// on to the next true position and returns that. A false start returns the first true
        /// position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int OHPPMBIKBAMNMAACGGFPMKHPONNGBMJOCJBN(int step)
        {
            int areaStart, areaEnd, areaFrom, areaTo;
            GmsManager.ColumnRowsBoth orientation;
            int[] areaIndexes;

            int limit = NKKLLMHMJDFALHBCAECAGELGGBJCOAHDJCOJ;
            if (PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO == null)
                return EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL;

            // Col wins when the target column HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA is in
            // AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, even if CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM
            // also lists it.
            if (AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ.Contains(HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA))
                orientation = GmsManager.ColumnRowsBoth.Col;
            else if (CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM.Contains(HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA))
                orientation = GmsManager.ColumnRowsBoth.Row;
            else
                orientation = GmsManager.ColumnRowsBoth.Both;

            NAINCLBNNFAGKJEBAJDCLPHNDOGABGEJNLIB(GmsManager.DefinierterBereichEnum.DefinierterBereich, out areaStart, out areaEnd, out areaFrom, out areaTo, ref limit, out areaIndexes);

            int position = EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL;
            var controlInfo = GmsManager.BaseUni.SteuerungsDateiInformationen;
            bool startState = PPJFFMBFPMLHPHGPFFKEFIACBLBOCJGLCFJD(position, areaStart, areaEnd, areaFrom, areaTo, controlInfo, orientation, out int hitFirst, out int hitSecond);

            // At the lower edge only step 1 moves on; at the upper edge only step -1.
            if (position <= 0 && step != 1)
                return position;

            if (position >= KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO - 1 && step != -1)
                return position;

            position += step;
            while (true)
            {
                bool state = PPJFFMBFPMLHPHGPFFKEFIACBLBOCJGLCFJD(position, areaStart, areaEnd, areaFrom, areaTo, controlInfo, orientation, out hitFirst, out hitSecond);
                if (state != startState)
                {
                    // A flip on the very first step means the start ended its run, so the walk now
                    // looks for the next true position.
                    if (startState && position == EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL + step)
                        startState = false;
                    else if (state)
                        return position;
                    else
                        return position - step;
                }

                // Reaching either end without a flip returns that end.
                if (position == 0 || position == KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO - 1)
                    return position;

                position += step;
            }
        }

        /// <summary>
        /// Picks a packed code through order, and first through
        /// PCKKIGECLBLJKMDOJMFDJGLPKFNONCAOMMOH when KBMBPJDDFMIMGLAEENABJIDBINKOPFFOHFDH is set.
        /// The quotient by divisor is the target column's value. For other columns the remainder
        /// indexes that column's table: with divisor 100 and code 1234, the target gets 12 and
        /// others get DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[column][34].
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int GLJJDDGEJGDKOMJONMAAGLLILOFMICIIFNLL(int[] values, int[] order, int position, int column, int targetColumn, int divisor, bool flag)
        {
            int value;

            if (KBMBPJDDFMIMGLAEENABJIDBINKOPFFOHFDH)
                value = values[order[PCKKIGECLBLJKMDOJMFDJGLPKFNONCAOMMOH[position]]];
            else
                value = values[order[position]];

            value /= divisor;
            if (column == targetColumn)
                return value;

            if (KBMBPJDDFMIMGLAEENABJIDBINKOPFFOHFDH)
                value = values[order[PCKKIGECLBLJKMDOJMFDJGLPKFNONCAOMMOH[position]]] - value * divisor;
            else
                value = values[order[position]] - value * divisor;

            return DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[column][value];
        }

        /// <summary>
        /// Same unpacking without an order array. A zero divisor yields 0, and an empty array reads
        /// as code 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int GLJJDDGEJGDKOMJONMAAGLLILOFMICIIFNLL(int[] values, int index, int column, int targetColumn, int divisor, bool flag)
        {
            if (divisor == 0)
                return 0;

            int value;
            if (values.Length == 0)
            {
                value = 0;
                if (column != targetColumn)
                    value = DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[column][value];
                return value;
            }

            if (KBMBPJDDFMIMGLAEENABJIDBINKOPFFOHFDH)
                value = values[PCKKIGECLBLJKMDOJMFDJGLPKFNONCAOMMOH[index]];
            else
                value = values[index];

            value /= divisor;
            if (column == targetColumn)
                return value;

            int raw;
            if (KBMBPJDDFMIMGLAEENABJIDBINKOPFFOHFDH)
                raw = values[PCKKIGECLBLJKMDOJMFDJGLPKFNONCAOMMOH[index]];
            else
                raw = values[index];

            value = raw - value * divisor;
            value = DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[column][value];
            return value;
        }

        /// <summary>
        /// Lexicographic binary search in the column order of CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM.
        /// A miss sets found false and returns low as the insertion point. A match returns the row
        /// index, mapped through PCKKIGECLBLJKMDOJMFDJGLPKFNONCAOMMOH when it applies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int MMOEPGNDNHJJENMBDOLEKNDKBPOJMFCKMKHG(int[] key, int low, int high, ref bool found, int stride)
        {
            found = true;
            if (high < low)
            {
                found = false;
                return low;
            }

            // Addition binds tighter than the shift, so this is (low + high) / 2.
            int middle = low + high >> 1;
            // Without an order array, rows sit in PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG every
            // stride codes.
            bool plainIndex = PFGIEOBBFADIJFONNDLPFNHJDJJBCKGGKBFN == null || PFGIEOBBFADIJFONNDLPFNHJDJJBCKGGKBFN.Length == 0;

            for (int k = 0; k < CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM.Length; k++)
            {
                int keyValue = key[CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM[k]];
                int rowValue;

                if (plainIndex)
                    rowValue = GLJJDDGEJGDKOMJONMAAGLLILOFMICIIFNLL(PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG, middle * stride, CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM[k], HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA, FFPPCFGBLAKIJJCHBBENBCFDNMOLJOJIHODK, true);
                else
                    rowValue = GLJJDDGEJGDKOMJONMAAGLLILOFMICIIFNLL(PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG, PFGIEOBBFADIJFONNDLPFNHJDJJBCKGGKBFN, middle, CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM[k], HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA, FFPPCFGBLAKIJJCHBBENBCFDNMOLJOJIHODK, true);

                // An equal column falls through to the next; only a full tie reaches the code
                // below.
                if (keyValue > rowValue)
                    return MMOEPGNDNHJJENMBDOLEKNDKBPOJMFCKMKHG(key, middle + 1, high, ref found, stride);

                if (keyValue < rowValue)
                    return MMOEPGNDNHJJENMBDOLEKNDKBPOJMFCKMKHG(key, low, middle - 1, ref found, stride);
            }

            bool mapped = KBMBPJDDFMIMGLAEENABJIDBINKOPFFOHFDH && PCKKIGECLBLJKMDOJMFDJGLPKFNONCAOMMOH != null && PCKKIGECLBLJKMDOJMFDJGLPKFNONCAOMMOH.Length != 0;
            if (plainIndex)
            {
                if (mapped)
                    return PCKKIGECLBLJKMDOJMFDJGLPKFNONCAOMMOH[middle * stride];
                return middle;
            }

            if (mapped)
                return PCKKIGECLBLJKMDOJMFDJGLPKFNONCAOMMOH[middle];

            return middle;
        }

        /// <summary>
        /// Fills target at the first EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP listed columns. current
        /// is shared by reference across the calls. EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP must not
        /// exceed the length of CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void JDKAPJNPNPMNKJCJPNBEENNAIEGEAFNBEMOA(ref int[] target, int row, bool flag)
        {
            int current = row;
            for (int k = 0; k < EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP; k++)
            {
                int column = CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM[k];
                target[column] = BNMJNBELCKEGPDFBAMGGIHMNHFMPJLOPELDM(GmsManager.ColumnRowsBoth.Col, HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF, CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM, row, k, ref current, false);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int APHCOFAIDJOFNHNGNIOLHNGIHELDHEDJBGBI(int[] key, int position, ref int[] buffer, out bool found)
        {
            found = false;

            int count;
            // With no order array, the row count depends on IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE.
            // When it is 0, the count is the code array's length. When it is 1 and the target
            // column leads AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, that length is divided by the
            // length of MLMALEOONGDPEJJICCHPGNEPJPPCEFOBOMON: 120 codes and 4 entries give 30
            // rows. Otherwise the count is 1.
            if (PFGIEOBBFADIJFONNDLPFNHJDJJBCKGGKBFN != null && PFGIEOBBFADIJFONNDLPFNHJDJJBCKGGKBFN.Length != 0)
            {
                count = PFGIEOBBFADIJFONNDLPFNHJDJJBCKGGKBFN.Length;
            }
            else
            {
                count = 1;
                if (IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE == 0)
                {
                    count = PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG.Length;
                }
                else if (IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE == 1 && AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ[0] == HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA)
                {
                    count = PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG.Length;
                    if (MLMALEOONGDPEJJICCHPGNEPJPPCEFOBOMON != null && MLMALEOONGDPEJJICCHPGNEPJPPCEFOBOMON.Length != 0)
                        count /= MLMALEOONGDPEJJICCHPGNEPJPPCEFOBOMON.Length;
                }
            }

            int stride;
            if (MLMALEOONGDPEJJICCHPGNEPJPPCEFOBOMON != null)
                stride = MLMALEOONGDPEJJICCHPGNEPJPPCEFOBOMON.Length;
            else
                stride = 1;

            return MMOEPGNDNHJJENMBDOLEKNDKBPOJMFCKMKHG(key, 0, count - 1, ref found, stride);
        }

        /// <summary>
        /// Modes outside ShowCombinationsHash only update found and return position unchanged. The
        /// other modes return the search index, or -1 when a combination breaks a column limit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int MKNMMBJIIDEBBLCANKHHGOOIDLBMHBKKJCLJ(int position, int[] key, ref int[] buffer, ref bool found)
        {
            if (!GmsManager.Base.ShowCombinationsHash.Contains(ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ))
            {
                APHCOFAIDJOFNHNGNIOLHNGIHELDHEDJBGBI(key, position, ref buffer, out found);
                return position;
            }

            if (ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.NEAHIBEDJICKLINMBFKPDFKLLBIOAOBEODOJ == GmsManager.ShowHideEnum.ShowCombinationOfAllInDomain && position < KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO)
            {
                // Splits position by the weights OJPAIIHMFFEINFJPELGHIIAOJFGEMKNLHOBK: weights 12,
                // 4, 1 turn 23 into digits 1, 2, 3. A zero weight gives digit 0.
                int remainder = position;
                for (int k = 0; k < EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP; k++)
                {
                    int column = CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM[k];
                    int digit = OJPAIIHMFFEINFJPELGHIIAOJFGEMKNLHOBK[k] == 0 ? 0 : remainder / OJPAIIHMFFEINFJPELGHIIAOJFGEMKNLHOBK[k];
                    remainder -= OJPAIIHMFFEINFJPELGHIIAOJFGEMKNLHOBK[k] == 0 ? 0 : digit * OJPAIIHMFFEINFJPELGHIIAOJFGEMKNLHOBK[k];

                    // The target column is decoded only to keep the remainder right.
                    if (column == HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA)
                        continue;

                    // Clue-set columns map the digit through HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC
                    // and must stay strictly below the limit. Other columns compare the raw digit,
                    // which may equal the limit.
                    bool useClueSets = KBMBPJDDFMIMGLAEENABJIDBINKOPFFOHFDH && (FGJENCNPBAAHJNGJNIJMKCHEGHKCAMOHGLEJ == null || !FGJENCNPBAAHJNGJNIJMKCHEGHKCAMOHGLEJ[column]);
                    if (useClueSets)
                    {
                        if (HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC[column][digit] < ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.AJNBMBBEDKFOBKHMPKCFNPJDJOECIPPNPGAG[column])
                            continue;
                    }
                    else
                    {
                        if (digit <= ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.AJNBMBBEDKFOBKHMPKCFNPJDJOECIPPNPGAG[column])
                            continue;
                    }

                    // The first column outside its limit rejects the combination.
                    found = false;
                    return -1;
                }
            }

            return APHCOFAIDJOFNHNGNIOLHNGIHELDHEDJBGBI(key, position, ref buffer, out found);
        }
    }
}
