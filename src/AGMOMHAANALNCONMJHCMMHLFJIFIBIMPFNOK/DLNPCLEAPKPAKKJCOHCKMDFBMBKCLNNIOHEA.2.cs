namespace FEKEHKHPBGJJDALIICBBDGMEKOGNMPKGLLAE
{
    using System.Runtime.CompilerServices;
    using ZALTARIA;

    internal abstract partial class DLNPCLEAPKPAKKJCOHCKMDFBMBKCLNNIOHEA
    {
        // Chart toolbox: the fonts of the chart texts (title, axis titles, axis labels, scale).
        internal GmsManager.GDXFontInformationenStruct LNAACBPEBMFLMGBGGCCJGFLOHNNJDJABIBIL;
        internal GmsManager.GDXFontInformationenStruct GCMDDCCGIAPIJFEMPODCOFOIHGBFFNBKNAIH;
        internal GmsManager.GDXFontInformationenStruct MKNOOGEEGOAMIKGJMNIDPHKLKGDKOGFFNPHH;
        internal GmsManager.GDXFontInformationenStruct PBGGPBFILBLKMIBBIMHOIKHCMOHKAGBJADKA;
        internal GmsManager.GDXFontInformationenStruct HMMKALJIADPDEDLEHDOKBHIBGNLPAKPPLNPH;
        internal GmsManager.GDXFontInformationenStruct BNOBANIAOFEOKDMPCDMGGGPGCEDHFGMENBIH;

        // Show/hide toolbox: hide default values, show only values above, below, between the
        // bounds, and the text boxes of the bounds (above, below, lower and upper of between).
        internal Eto.Forms.CheckBox LDAIJLOJGMPCDOOOIBMHKIAIKNEGLBMHBLCK = new Eto.Forms.CheckBox();
        internal Eto.Forms.CheckBox PNGACAOGIMBEGEGGHANMMCBCLDAFCKJNAOMK = new Eto.Forms.CheckBox();
        internal Eto.Forms.CheckBox COFCMNDIGOGOBIDILJNPBOIFMIGOLHBIAJEP = new Eto.Forms.CheckBox();
        internal Eto.Forms.CheckBox GINBMAFBJDBMAAKHNDGCAIMKKHMAHHCJLJBM = new Eto.Forms.CheckBox();
        internal Eto.Forms.TextBox GEENGJEJNDKEKMLDNAJMEPNKFGDOGMIONKAI = new Eto.Forms.TextBox();
        internal Eto.Forms.TextBox FHIFDIHMGMDJPMKNPGPCMFKDCACJLBJGGADP = new Eto.Forms.TextBox();
        internal Eto.Forms.TextBox GNBPNGFEMFJBDLDKKELKNKHIDDENLCHCKPML = new Eto.Forms.TextBox();
        internal Eto.Forms.TextBox DOIIICJBNCOJEMPLKOAANCBBNFKACEDBMPCF = new Eto.Forms.TextBox();

        /// <summary>
        /// After a change of the statistic functions: the per-column arrays of the data source
        /// are sized anew for the columns of the symbol and the functions now chosen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void JNJJMNEBMIMEMMBCPKFBHOAHLODALLJOFOCC()
        {
            PNOKHNNIJGMCPLNIKINOJMJECINBGBOGKPLD view = MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ();
            CAJDHFPHFMBPMOODJBINGBAGMINKPFKGPGGH.HJEFDBDPAOFKKNHCFBEENELMMAAMDABNHCOP data = view.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD;
            if (data == null)
            {
                return;
            }
            data.MOJEGMAOAHDKFOLJFCDJKEIEGGNEEPHBCLDH = new bool[data.KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO];
            data.CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC = new int[data.KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO];
            data.IAPJCGKBDOLCMFOJGOACFGACNBANHPMAOBDP = new int[data.KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO];
            data.MHKMDFGFDICHACCJGGKBBHPBCNMILOCMOKOH = new double[view.EPCPJIPJNMGHIJJJMILNFNHLKKHIMLJPFEIL.Length][];
            for (int i = 0; i < view.EPCPJIPJNMGHIJJJMILNFNHLKKHIMLJPFEIL.Length; i++)
            {
                data.MHKMDFGFDICHACCJGGKBBHPBCNMILOCMOKOH[i] = new double[data.KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO];
            }
            data.FLDKGMBFJGNLOCLCEMHKFLCHNPANIBIPMFEN = new bool[data.FLDKGMBFJGNLOCLCEMHKFLCHNPANIBIPMFEN.Length];
        }

        /// <summary>
        /// After a changed option: the grids of the view take the settings (fonts, row heights)
        /// and are redrawn; with applyChanges the data source also takes the grid fonts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FGIHONKLDKGDOIDHGOOMPLLGOIKJGDJKOAGO(bool applyChanges)
        {
            PNOKHNNIJGMCPLNIKINOJMJECINBGBOGKPLD view = MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ();
            if (view == null || view.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF == null)
            {
                return;
            }
            view.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.CEFFJFKCADFGJEPICGCDBGIEHONAJJDADJFH();
            if (view.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD == null)
            {
                return;
            }
            if (applyChanges)
            {
                view.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.ALPBEBCPJDKNICLMDAOEHLDLHLFCBBONJBAP = view.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.IMMKLOAJPKKPGIDCDOMBCABPLOAFBGADCKDP;
                view.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.INNMEGGGMMHGFGEIPKGIDDPIHANMBDPMEPHD = view.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.BGMGIDCEKPHBBDNGHEAMCHJPNFNMCFMCIDED;
                view.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.OMMBKIHGNHMACLMDOMPHBJNPACPKGCGCFCKD = view.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.GAJAECKOIACKMHGPLCKNLFNBPOLBJPEMEBLH;
            }
            view.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.JLLHJJIBJPCDMOFCOOKEIHENCFKPEINKKEKH();
            view.JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB.CEFFJFKCADFGJEPICGCDBGIEHONAJJDADJFH();
            view.JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB.JLLHJJIBJPCDMOFCOOKEIHENCFKPEINKKEKH();
            view.NHPNGHEKPHJOFOHCKNLPACNNOFADDPKCBGAE();
            view.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
            view.JCOAGKIMEGNEBICGAOGCEOEAEEMOENHNADIB.CKHKLDDHBGJAFPLGFKNGOFBIAGJKHHCBOMFI.Enabled = true;
        }
    }
}
