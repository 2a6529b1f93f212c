namespace SymbolViews
{
    using System.ComponentModel;
    using System.Linq;
    using AppShell;

    internal partial class SymbolViewData
    {
        // Row order of the last sort; dropped when the sorting is reset.
        internal int[] LOFJJFNHCGDJCGHJOBIHLKCIDDPCPCAENKKI;

        /// <summary>
        /// Work of the whole-view worker: the records of the symbol are read by the reader of the
        /// file (once), the record index with the row and column groups is prepared, then the
        /// shown range is calculated.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void PrepareView(object sender, DoWorkEventArgs e)
        {
            // The reader of the file is the view's one: the data source of a symbol picked before
            // may still be reading with it, so the read and the taking of its tables go one at a time.
            lock (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE)
            if (DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI == null)
            {
                LanguageData.GdxSymbolData reader = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.CBFLJHMGPMIFBGIIPDFAMHPAOGDKJGGKGICE;
                if (reader.ReadSymbol(IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolNameNoUpper, JIOAADJAPNLMPIFICLNDGCBOGHOCCEOMMEMP) != GmsManager.ErrorType.none || JIOAADJAPNLMPIFICLNDGCBOGHOCCEOMMEMP.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI = reader.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI;
                // A symbol without records is read without values: an empty value row per kind.
                PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO = reader.PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO ?? System.Array.ConvertAll(new int[DGFDEIBHEAIKOPHHMIEOEEGHPOOOHDBCAAMO ? 5 : 1], kind => new double[0]);
                LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG = reader.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG;
                // The keys each domain holds start as those its records use; edits add to them.
                NFJHDFHKOMGHCMBJKAHKDAEIIACFPOCKKOGH = reader.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG;
                // While the view sorts the element names, the elements of the symbol come in that order.
                if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.CIDBCLFONGOOKLLBDEMJEPJHNFGNMMEONMPD != GmsManager.SortElementsEnum.NoSort)
                    HNDLFBALOKBCEGNBKFPIJJPOGFKONEENHHOC = new AppShell.KeySorter().Sort(OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ, KAPPGJGJPLABAIPAPDEECFGNGNIGIBMIHFAD, LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG, DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI,
                        OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.CIDBCLFONGOOKLLBDEMJEPJHNFGNMMEONMPD == GmsManager.SortElementsEnum.SortKeysAscending, out JMOEAOHNNJMJCFOGLBNAOPFJCHOHHILNPBJF);
                // and the highest key of each domain, which edits raise.
                BPOGPBCODLANOCIIOOIJHEEPPHFMJJGNDJMK = System.Array.ConvertAll(NFJHDFHKOMGHCMBJKAHKDAEIIACFPOCKKOGH, keys => keys.Length == 0 ? 0 : System.Linq.Enumerable.Max(keys));
                FGBLNNIANNAGGCFLEJCIEGFHMBBEMDGGHHHL = reader.FGBLNNIANNAGGCFLEJCIEGFHMBBEMDGGHHHL;
                AJNBMBBEDKFOBKHMPKCFNPJDJOECIPPNPGAG = reader.FGBLNNIANNAGGCFLEJCIEGFHMBBEMDGGHHHL;
                // One value row per level/marginal/lower/upper/scale (one for parameters), each
                // holding a value per record.
                JKOJHDEHNLLDAELNENCEJAEAJHEBDJGGOCLC = PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO.Length;
                FFPPCFGBLAKIJJCHBBENBCFDNMOLJOJIHODK = PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO[0].Length;
                HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA = IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.Domains.Length;
                // No elements picked in the domain lists yet: no dimension filtered, no picked keys.
                FGJENCNPBAAHJNGJNIJMKCHEGHKCAMOHGLEJ = new bool[HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA];
                NJMFGPLGHDHGPKBBLEEKLFDHNIBOICLNIJAP = new int[HHJGGOLEKOJKGIMIBLJDIBMCDHFOMKMFLKMA][];
            }
            BELLEMEX.GmsManagerPrepare prepare = new BELLEMEX.GmsManagerPrepare();
            if (prepare.Prepare(OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, this) != GmsManager.ErrorType.none)
            {
                e.Cancel = true;
                return;
            }
            // The record index ordered by columns with the column starts (positions in it), the
            // row starts (record numbers) and the index in row order.
            PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG = prepare.RecordIndex;
            HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF = prepare.ColumnGroupStarts;
            BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA = KFGCOPIAIKDGNIKCMJILBANPJOGJNACAOELA = prepare.RowGroupStarts;
            AGFJJDJNMNBOOJOPOOCLLCJFHLJOPLNIDKHA = prepare.RecordIndexCopy;
            PCKKIGECLBLJKMDOJMFDJGLPKFNONCAOMMOH = prepare.AuxiliaryIndex;
            if (prepare.ColumnOrder != null)
            {
                FOAGJIJHAJCHKJCNFPPBADOLNICDIIELPJGA = prepare.ColumnOrder;
                BMOBDBEHGHNPGNKFHKINDFIIAHLEBDFLCMMN = prepare.ColumnPositions;
            }
            // Without column groups every record is its own column, without row starts every
            // record its own row; no column dimension still gives one column of values.
            KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO = GmsManager.MathBase.Max(HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF == null ? PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG.Length : HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF.Length, 1);
            JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA = BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA == null ? FFPPCFGBLAKIJJCHBBENBCFDNMOLJOJIHODK : BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA.Length;
            if (CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC == null || CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC.Length != KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO)
                CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC = new int[KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO];
            FLDKGMBFJGNLOCLCEMHKFLCHNPANIBIPMFEN = new bool[KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO];
            // One width per row-label column, at least the one the values caption takes.
            int labelColumns = GmsManager.MathBase.Max(AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ == null ? 0 : AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ.Length, 1);
            if (KOMNJFKAJMFACFCLHMCHAJBCLCDDOMOLEKBF == null || KOMNJFKAJMFACFCLHMCHAJBCLCDDOMOLEKBF.Length != labelColumns)
                KOMNJFKAJMFACFCLHMCHAJBCLCDDOMOLEKBF = new int[labelColumns];
            PrepareRows(sender, e);
        }

        /// <summary>
        /// Work of the row worker (and the end of the whole-view work): the values of the columns
        /// from the first shown one over the shown rows, their widths, and the keys of the shown
        /// columns and rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void PrepareRows(object sender, DoWorkEventArgs e)
        {
            if (PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG == null)
                return;
            GmsManager.bratezaLMUpLoStruct upLo = OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC;
            // The rows the grid shows, no more than are left from the first shown one; before the
            // grid has told its height all rows are taken.
            int rows = ONBOEJECCDHKBAFNJDKPMEFBKCCJNMAFIBDP > 0 ? GmsManager.MathBase.Min(ONBOEJECCDHKBAFNJDKPMEFBKCCJNMAFIBDP, JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA - OAKIHONIIPCPGPCHILCFLIOADOEMCFLNNNPD) : JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA;
            using (var values = new SymbolValues.SymbolValueTable())
            {
                values.OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(this, EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL, OAKIHONIIPCPGPCHILCFLIOADOEMCFLNNNPD, upLo, KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO - EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL, rows, true, HKFJLNCLOOGIOAPBMADBEEACFMHHFIAODGON);
                double[][] columns = null;
                int[][] keys = null;
                int count = 0;
                values.LIEEAFOBAOPLJDEGCEIHELDIKNBGJAOEFGPG(ref columns, ref keys, ref CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC, ref count);
                JOCNLJMKKBELODCNHDKGBHJBFJGOJKJDLAIL = count;
                OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM = values.IBDADGJLMLEAAJMIDOKEOLBEFGAEHPDEIEHN(GmsManager.ColumnRowsBoth.Col, EENCFBGGJCMKPBAADGKKODNPBPDPGKAKIPAL, columns.Length, KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO, CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM, HHLIAODBKGLACMIJDABHCHFGDMKMOLPEOPJF, upLo);
                GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ = values.IBDADGJLMLEAAJMIDOKEOLBEFGAEHPDEIEHN(GmsManager.ColumnRowsBoth.Row, OAKIHONIIPCPGPCHILCFLIOADOEMCFLNNNPD, rows, JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA, AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ, BMJLLGEAACIPBLCCGDBHMHFHMJMNGNNCJFCA, upLo);
                EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = columns;
            }
        }

        /// <summary>
        /// End of either worker: unless cancelled, the view and its values grid take over the
        /// prepared data on the UI thread, as long as this is still the data the view shows (a
        /// symbol picked since has data of its own, which ends its own work); a failure goes to
        /// the error log.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ShowPrepared(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                ErrorLog.bds(e.Error, "Error preparing " + IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolNameNoUpper, OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK, GmsManager.Severity.Normal);
            else if (!e.Cancelled && !LABNJJILCIPFGEJOPPINHNMDCJNLGCDFOFLA)
                GmsManager.ThreadingExtensions.SyncWithUI(OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, () =>
                {
                    if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD != this)
                        return;
                    // The first view of the symbol (no statistics taken yet) starts at its first
                    // column and row and fills the lists of its columns; later ones keep the
                    // position, and the marked cells stay marked (the view takes them back).
                    bool keepPosition = MHKMDFGFDICHACCJGGKBBHPBCNMILOCMOKOH != null;
                    if (keepPosition)
                        OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.FPMGDNCGJCLNAHGJFGIJODHAMPHPIBNIJPFM ??= OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI?.ToArray();
                    OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.UpdateView(!keepPosition, keepPosition);
                    OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
                });
        }
    }
}
