namespace CAJDHFPHFMBPMOODJBINGBAGMINKPFKGPGGH
{
    using Eto.Forms;
    using HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL;

    internal partial class HJEFDBDPAOFKKNHCFBEENELMMAAMDABNHCOP
    {
        /// <summary>
        /// The data of symbol as view shows it: the workers preparing the whole view and the rows
        /// alone (a newer run cancels the one still busy), and the timers of the delayed column
        /// and row refresh, each preparing once per start.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal HJEFDBDPAOFKKNHCFBEENELMMAAMDABNHCOP(ZALTARIA.PNOKHNNIJGMCPLNIKINOJMJECINBGBOGKPLD view, GmsManager.BratezaSymbolVereinfachtStruct symbol)
        {
            OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK = view;
            IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK = symbol;
            JIOAADJAPNLMPIFICLNDGCBOGHOCCEOMMEMP = new IIAOLNPEKJOGMBAPONMFBLBMNECMAAGICOMH { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            LMLIGHGAFDKIKBHOFGEPCNOKCLKJNCDKPLOP = new IIAOLNPEKJOGMBAPONMFBLBMNECMAAGICOMH { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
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
