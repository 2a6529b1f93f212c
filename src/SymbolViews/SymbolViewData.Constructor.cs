namespace SymbolViews
{
    using Eto.Forms;
    using AppShell;

    internal partial class SymbolViewData
    {
        /// <summary>
        /// The data of symbol as view shows it: the workers preparing the whole view and the rows
        /// alone (a newer run cancels the one still busy; each ends by showing what it prepared
        /// while its data is the one the view shows),
        /// and the timers of the delayed column
        /// and row refresh, each preparing once per start.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal SymbolViewData(ZALTARIA.GdxPage view, GmsManager.BratezaSymbolVereinfachtStruct symbol)
        {
            OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK = view;
            IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK = symbol;
            // The element names known so far (the file's); names added later are counted past them.
            KLMHEBBJDLFAMIELDIFLOBFABOAMLIHKAGDA = view.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ.Count;
            // Variables and equations carry level, marginal, lower, upper and scale as one more
            // dimension after their domains.
            DGFDEIBHEAIKOPHHMIEOEEGHPOOOHDBCAAMO = symbol.SymbolTyp == GmsManager.SymbolTypen.BRATEZAVariable || symbol.SymbolTyp == GmsManager.SymbolTypen.BRATEZAEquation;
            // The domains on rows and columns as the view and its domain lists hold them when the
            // symbol is picked (the worker runs later, when another may have been picked); as
            // long as the lists hold none, variables and equations show level, marginal,
            // lower, upper and scale on the columns.
            AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ = view.AIEBIHFAFDPHFCADKMKDMOHAMHMFFNLFALJJ;
            CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM = view.ONGNIKJFHONPODHCDDHLPLIOJIGIMKJIAONL.CMNKCKHEONHDOGHPKMIIDGICPOOPPNPBBPPM
                ?? (symbol.SymbolTyp == GmsManager.SymbolTypen.BRATEZAVariable || symbol.SymbolTyp == GmsManager.SymbolTypen.BRATEZAEquation
                    ? new int[] { symbol.Domains.Length } : new int[0]);
            // The default of each value kind (a value equal to it is shown empty): level 0; variables
            // and equations add marginal 0, scale 1 and the bounds their kind starts with.
            LMEMIEEAHENFMFMBMKFEJDEPCFFBDKGCLIFP = new System.Collections.Generic.Dictionary<GmsManager.bratezaLMUpLoEnum, double> { { GmsManager.bratezaLMUpLoEnum.Level, 0.0 } };
            if (DGFDEIBHEAIKOPHHMIEOEEGHPOOOHDBCAAMO)
            {
                GmsManager.SymbolTypenSpezifizierungen kind = symbol.SymbolTypenSpezifizierung;
                LMEMIEEAHENFMFMBMKFEJDEPCFFBDKGCLIFP[GmsManager.bratezaLMUpLoEnum.Margin] = 0.0;
                LMEMIEEAHENFMFMBMKFEJDEPCFFBDKGCLIFP[GmsManager.bratezaLMUpLoEnum.Scale] = 1.0;
                LMEMIEEAHENFMFMBMKFEJDEPCFFBDKGCLIFP[GmsManager.bratezaLMUpLoEnum.Lower] = kind == GmsManager.SymbolTypenSpezifizierungen.free || kind == GmsManager.SymbolTypenSpezifizierungen.equn || kind == GmsManager.SymbolTypenSpezifizierungen.negative || kind == GmsManager.SymbolTypenSpezifizierungen.equl ? double.NegativeInfinity
                    : kind == GmsManager.SymbolTypenSpezifizierungen.semicontinous || kind == GmsManager.SymbolTypenSpezifizierungen.semiinteger ? 1.0 : 0.0;
                LMEMIEEAHENFMFMBMKFEJDEPCFFBDKGCLIFP[GmsManager.bratezaLMUpLoEnum.Upper] = kind == GmsManager.SymbolTypenSpezifizierungen.binary ? 1.0
                    : System.Array.IndexOf(new[] { GmsManager.SymbolTypenSpezifizierungen.positive, GmsManager.SymbolTypenSpezifizierungen.integer, GmsManager.SymbolTypenSpezifizierungen.sos1, GmsManager.SymbolTypenSpezifizierungen.sos2, GmsManager.SymbolTypenSpezifizierungen.equg, GmsManager.SymbolTypenSpezifizierungen.equc,
                        GmsManager.SymbolTypenSpezifizierungen.free, GmsManager.SymbolTypenSpezifizierungen.equn, GmsManager.SymbolTypenSpezifizierungen.semicontinous, GmsManager.SymbolTypenSpezifizierungen.semiinteger }, kind) >= 0 ? double.PositiveInfinity : 0.0;
            }
            // Compared with a column, the column picked in the statistics toolbox.
            if (GmsManager.BaseUni.SteuerungsDateiInformationen.CompareColumns == GmsManager.CompareColumnsEnum.CompareWithSpecified && view.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK()?.HDEPKGDIMIBFLGFBPOJECLPLLLHMGLLPJJNO != null)
                KDMBNOBMCCGGFJJENAOLOCCEJHOGGDDMBLOG = view.HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().HDEPKGDIMIBFLGFBPOJECLPLLLHMGLLPJJNO.KDMBNOBMCCGGFJJENAOLOCCEJHOGGDDMBLOG;
            // The fonts the values are measured in are those of the view's values grid.
            ALPBEBCPJDKNICLMDAOEHLDLHLFCBBONJBAP = view.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.IMMKLOAJPKKPGIDCDOMBCABPLOAFBGADCKDP;
            INNMEGGGMMHGFGEIPKGIDDPIHANMBDPMEPHD = view.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.BGMGIDCEKPHBBDNGHEAMCHJPNFNMCFMCIDED;
            OMMBKIHGNHMACLMDOMPHBJNPACPKGCGCFCKD = view.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.GAJAECKOIACKMHGPLCKNLFNBPOLBJPEMEBLH;
            JIOAADJAPNLMPIFICLNDGCBOGHOCCEOMMEMP = new TimedWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            LMLIGHGAFDKIKBHOFGEPCNOKCLKJNCDKPLOP = new TimedWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            JIOAADJAPNLMPIFICLNDGCBOGHOCCEOMMEMP.DoWork += PrepareView;
            JIOAADJAPNLMPIFICLNDGCBOGHOCCEOMMEMP.RunWorkerCompleted += ShowPrepared;
            LMLIGHGAFDKIKBHOFGEPCNOKCLKJNCDKPLOP.DoWork += PrepareRows;
            LMLIGHGAFDKIKBHOFGEPCNOKCLKJNCDKPLOP.RunWorkerCompleted += ShowPrepared;
            LIINNGMMPBAIFFINFLFHMPOHCEBPFHLGGEPD = new UITimer { Interval = 200d };
            LIINNGMMPBAIFFINFLFHMPOHCEBPFHLGGEPD.Elapsed += (sender, e) =>
            {
                LIINNGMMPBAIFFINFLFHMPOHCEBPFHLGGEPD.Enabled = false;
                BOBAGIIGNMKOOBFBKOGOFFNENHBBANBCGKKH(sender, e);
            };
            GNHENPGFDJCEHFNCBLBIOLPNKPELNLJCMBHB = new UITimer { Interval = 200d };
            GNHENPGFDJCEHFNCBLBIOLPNKPELNLJCMBHB.Elapsed += (sender, e) =>
            {
                GNHENPGFDJCEHFNCBLBIOLPNKPELNLJCMBHB.Enabled = false;
                LHIEKPAHLCHNFKNDEENNPGHODKJCKIINMBNA(sender, e);
            };
        }
    }
}
