namespace OptionToolboxes
{
    using System.Runtime.CompilerServices;
    using ZALTARIA;

    internal abstract partial class OptionToolbox
    {
        // Chart toolbox: the fonts of the chart texts (title, axis titles, axis labels, scale).
        internal GmsManager.GDXFontInformationenStruct LNAACBPEBMFLMGBGGCCJGFLOHNNJDJABIBIL;
        internal GmsManager.GDXFontInformationenStruct GCMDDCCGIAPIJFEMPODCOFOIHGBFFNBKNAIH;
        internal GmsManager.GDXFontInformationenStruct MKNOOGEEGOAMIKGJMNIDPHKLKGDKOGFFNPHH;
        internal GmsManager.GDXFontInformationenStruct PBGGPBFILBLKMIBBIMHOIKHCMOHKAGBJADKA;
        internal GmsManager.GDXFontInformationenStruct HMMKALJIADPDEDLEHDOKBHIBGNLPAKPPLNPH;
        internal GmsManager.GDXFontInformationenStruct BNOBANIAOFEOKDMPCDMGGGPGCEDHFGMENBIH;

        // Show/hide toolbox: hide default values, show only values above or below, hide values
        // between the bounds, and the text boxes of the bounds (above, below, lower and upper
        // of between).
        internal Eto.Forms.CheckBox LDAIJLOJGMPCDOOOIBMHKIAIKNEGLBMHBLCK = new Eto.Forms.CheckBox();
        internal Eto.Forms.CheckBox PNGACAOGIMBEGEGGHANMMCBCLDAFCKJNAOMK = new Eto.Forms.CheckBox();
        internal Eto.Forms.CheckBox COFCMNDIGOGOBIDILJNPBOIFMIGOLHBIAJEP = new Eto.Forms.CheckBox();
        internal Eto.Forms.CheckBox GINBMAFBJDBMAAKHNDGCAIMKKHMAHHCJLJBM = new Eto.Forms.CheckBox();
        internal Eto.Forms.TextBox GEENGJEJNDKEKMLDNAJMEPNKFGDOGMIONKAI = new Eto.Forms.TextBox();
        internal Eto.Forms.TextBox FHIFDIHMGMDJPMKNPGPCMFKDCACJLBJGGADP = new Eto.Forms.TextBox();
        internal Eto.Forms.TextBox GNBPNGFEMFJBDLDKKELKNKHIDDENLCHCKPML = new Eto.Forms.TextBox();
        internal Eto.Forms.TextBox DOIIICJBNCOJEMPLKOAANCBBNFKACEDBMPCF = new Eto.Forms.TextBox();

        // The per-column arrays of the data source sized anew for the statistic functions chosen.
        internal void JNJJMNEBMIMEMMBCPKFBHOAHLODALLJOFOCC() => InitializeChartArrays();

        // After a changed option: the grids of the view take the settings and are redrawn.
        internal void FGIHONKLDKGDOIDHGOOMPLLGOIKJGDJKOAGO(bool applyChanges) => RefreshOptions(applyChanges);
    }
}
