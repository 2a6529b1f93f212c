namespace CAJDHFPHFMBPMOODJBINGBAGMINKPFKGPGGH
{
    using Eto.Forms;
    using HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL;

    internal partial class HJEFDBDPAOFKKNHCFBEENELMMAAMDABNHCOP
    {
        /// <summary>
        /// The data of symbol as view shows it: the workers preparing the whole view and the rows
        /// alone (a newer run cancels the one still busy; each ends by showing what it prepared),
        /// and the timers of the delayed column
        /// and row refresh, each preparing once per start.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal HJEFDBDPAOFKKNHCFBEENELMMAAMDABNHCOP(ZALTARIA.PNOKHNNIJGMCPLNIKINOJMJECINBGBOGKPLD view, GmsManager.BratezaSymbolVereinfachtStruct symbol)
        {
            OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK = view;
            IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK = symbol;
            // Variables and equations carry level, marginal, lower, upper and scale as one more
            // dimension after their domains.
            DGFDEIBHEAIKOPHHMIEOEEGHPOOOHDBCAAMO = symbol.SymbolTyp == GmsManager.SymbolTypen.BRATEZAVariable || symbol.SymbolTyp == GmsManager.SymbolTypen.BRATEZAEquation;
            // The fonts the values are measured in are those of the view's values grid.
            ALPBEBCPJDKNICLMDAOEHLDLHLFCBBONJBAP = view.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.IMMKLOAJPKKPGIDCDOMBCABPLOAFBGADCKDP;
            INNMEGGGMMHGFGEIPKGIDDPIHANMBDPMEPHD = view.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.BGMGIDCEKPHBBDNGHEAMCHJPNFNMCFMCIDED;
            OMMBKIHGNHMACLMDOMPHBJNPACPKGCGCFCKD = view.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.GAJAECKOIACKMHGPLCKNLFNBPOLBJPEMEBLH;
            JIOAADJAPNLMPIFICLNDGCBOGHOCCEOMMEMP = new IIAOLNPEKJOGMBAPONMFBLBMNECMAAGICOMH { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            LMLIGHGAFDKIKBHOFGEPCNOKCLKJNCDKPLOP = new IIAOLNPEKJOGMBAPONMFBLBMNECMAAGICOMH { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            JIOAADJAPNLMPIFICLNDGCBOGHOCCEOMMEMP.DoWork += PrepareView;
            JIOAADJAPNLMPIFICLNDGCBOGHOCCEOMMEMP.RunWorkerCompleted += ShowPrepared;
            LMLIGHGAFDKIKBHOFGEPCNOKCLKJNCDKPLOP.DoWork += PrepareRows;
            LMLIGHGAFDKIKBHOFGEPCNOKCLKJNCDKPLOP.RunWorkerCompleted += ShowPrepared;
            LIINNGMMPBAIFFINFLFHMPOHCEBPFHLGGEPD = new UITimer { Interval = 0.2 };
            LIINNGMMPBAIFFINFLFHMPOHCEBPFHLGGEPD.Elapsed += (sender, e) =>
            {
                LIINNGMMPBAIFFINFLFHMPOHCEBPFHLGGEPD.Enabled = false;
                BOBAGIIGNMKOOBFBKOGOFFNENHBBANBCGKKH(sender, e);
            };
            GNHENPGFDJCEHFNCBLBIOLPNKPELNLJCMBHB = new UITimer { Interval = 0.2 };
            GNHENPGFDJCEHFNCBLBIOLPNKPELNLJCMBHB.Elapsed += (sender, e) =>
            {
                GNHENPGFDJCEHFNCBLBIOLPNKPELNLJCMBHB.Enabled = false;
                LHIEKPAHLCHNFKNDEENNPGHODKJCKIINMBNA(sender, e);
            };
        }
    }
}
