/*
 * Shows a grid of values that keeps a separate SumMinMaxGrid header view in step with itself.
 * Initialize stores the workspace, tool panel, owning page and header, sets the display modes,
 * attaches the panel, and then measures row heights from three fonts, sharing one of those heights
 * with the header. The scroll handlers pass positions to the object returned by
 * NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO. The refresh path copies that object's settings back into
 * this grid and re-applies them. Every override returns early when the owner page is null, except
 * the vertical scroll handler, which only skips the forwarding step.
 */
using System;
using Eto.Drawing;
using Eto.Forms;
using ZALTARIA;
using GmsManager;
using AppShell;

namespace VALDAREN
{
    
    internal partial class ValuesGrid : GridViewControl
    {
        
        /// <summary>
        /// Header grid kept aligned with this grid. It is null until Initialize stores it, and
        /// NLGMLJICMDODEJLKBDJGODHKBCPNDHFOPPPA writes to it, so that method must not run before
        /// Initialize.
        /// </summary>
        private SumMinMaxGrid headerView;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ValuesGrid()
        {
            // The constructor makes only this one static call; all per-instance state is set up
            // later in Initialize.
            IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private SumMinMaxGrid GetHeaderView()
        {
            return this.headerView;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetHeaderView(SumMinMaxGrid value)
        {
            this.headerView = value;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void NLGMLJICMDODEJLKBDJGODHKBCPNDHFOPPPA()
        {
            // This Graphics exists only to measure text and is never drawn to; the using block
            // disposes it when measuring is done.
            using (Graphics graphics = new Graphics(new Bitmap(60, 60, PixelFormat.Format24bppRgb)))
            {
                // Row height is the height of "A" plus 6 pixels of padding, truncated to an
                // integer; a measured height of 14.7 gives 14 + 6 = 20.
                this.PDPGDOOBCLMMIJMNACEIDDLJJCICABPEJADE = (int) graphics.MeasureString("A", this.BGMGIDCEKPHBBDNGHEAMCHJPNFNMCFMCIDED).Height + 6;
                int firstHeight = (int) graphics.MeasureString("A", this.GAJAECKOIACKMHGPLCKNLFNBPOLBJPEMEBLH).Height + 6;
                // The larger of the two fonts' heights wins, so rows fit either font; padded
                // heights of 18 and 21 give 21.
                this.MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD = MathBase.Max(firstHeight, (int) graphics.MeasureString("A", this.IMMKLOAJPKKPGIDCDOMBCABPLOAFBGADCKDP).Height + 6);
            }
            this.OADINNJDMPIDBDPHJEMFDHAKBGGLCCFFIDBC = this.PDPGDOOBCLMMIJMNACEIDDLJJCICABPEJADE;
            // The header gets the same height so its rows line up with this grid's rows; the
            // header must already be set here.
            this.GetHeaderView().MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD = this.MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void Initialize(GdxWorkspace settings, GdxToolPanel layout, GdxPage owner, Panel panel, SumMinMaxGrid header)
        {
            IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP = settings;
            OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK = owner;
            DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN = layout;
            // Display mode starts at Values, and the other mode below starts at Werte.
            this.EMBENAJNEECEKEIMFODGOOKNPANNOCKPGJDD = ValuesOderSumMinMaxEnum.Values;
            this.SetHeaderView(header);
            this.KGBJMHHIICPDCHEGCKHDFMONDBFCHACPEGJK = 0;
            this.GHMKLFADFFLCEHPCAEEOGLAGHMJEIJCIPFLE = GridViewWertSumUelEnum.Werte;
            this.JIPKDDMKPFFPHHBIOJDPMNKCMENKNPKJFOJD(panel, 0);
            // Measurement runs last because it writes through the header view, which is set a few
            // lines above.
            this.NLGMLJICMDODEJLKBDJGODHKBCPNDHFOPPPA();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void AMKNAPNIAGPLHLJIHBCHADOPGNAMOGEJNGPP()
        {
            if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK == null) return;
            // The scroll maximum is the object's JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA count plus a
            // margin of 3; a count of 100 gives 103.
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Maximum = NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA + 3;
            // MathBase.Max makes the subtracted amount at least 1, even when the field is 0 or
            // negative; with 50 and 0 the argument is 49.
            ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.EAGANLCNJHAFOEOIEAKBNIEHCKKELEMBAJDB(this.PFBAPPDGPPGPKFFNPACMEIICNGLDCGEHBBFB() - MathBase.Max(this.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP, 1));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void AJDHBHEELMFLGCKPCBMPLIBINPGPKDOBELNA(object sender, ScrollEventArgs e)
        {
            if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK == null) return;
            // While the DDNHLIJFAHIKIPPPFCOFOKLJKEILJBJANBEP flag is set, scroll events are
            // ignored.
            if (DDNHLIJFAHIKIPPPFCOFOKLJKEILJBJANBEP) return;
            try
            {
                Point position = e.ScrollPosition;
                // The horizontal position is applied to this grid first. The current vertical
                // scrollbar value is then read and forwarded, together with the other position
                // clamped at 0.
                this.PAOIIMANBCCEAIOAHJDDGDGBBINGBLPADLCJ(position.X);
                int scrollValue = ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA.Value;
                if (this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO() != null)
                    this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().BBAECNEGMNGFABHANHMNJNCEACEHFIGKOKDM(MathBase.Max(this.BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC(), 0), scrollValue, OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC);
            }
            catch (Exception ex)
            {
                // Failures are logged rather than rethrown, so an error while scrolling does not
                // escape the event handler.
                ErrorLog.bds(ex, "Error 2104", OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK, Severity.Normal);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void LDEFLNDOEPDBFPDJGHICPDPGPGMILJPDHGDG(object sender, ScrollEventArgs e)
        {
            if (DDNHLIJFAHIKIPPPFCOFOKLJKEILJBJANBEP) return;
            try
            {
                // The check compares exact types, so a subclass of VerticalScrollBarControl would
                // not take this branch.
                if (sender.GetType() == typeof(VerticalScrollBarControl))
                {
                    // The vertical position is set only when it actually differs from the event's
                    // Y, which avoids redundant updates.
                    if (this.FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA() != e.ScrollPosition.Y)
                    {
                        Point position = e.ScrollPosition;
                        this.NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(position.Y);
                    }
                }
                // The owner is checked here instead of at the top, so the local vertical update
                // still happens when there is no owner page.
                if (this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO() != null && OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK != null)
                    this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().JNDNFBOIAAEKINKDPFKGBFGLFIDCELJCGNKL(this.BGOOMJBEKGMNACKJONEDKNOKAOOMKJFPGJNC(), MathBase.Max(this.FMOMEPFICBKLAKIFNFBFDMHFBCGDLPNDJMPA(), 0), OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC);
            }
            catch (Exception ex)
            {
                ErrorLog.bds(ex, "Error 2100", OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK, Severity.Normal);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM()
        {
            if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK == null) return;
            // The base logic runs before the decision below.
            base.GICEGJBNAOCCBIINEGPMMPFEACLPGGOPKKLM();
            // Takes the first branch when the EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK count fits
            // within the object's count or the file system is OS. For example, 10 against 20
            // passes true.
            if (EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() <= NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA || Base.FileSystem == FileSystemEnum.OS)
            {
                this.BJOAOIAMOBKAHBNCKBCJEGBJMNIMFHCJGAJB(true);
            }
            else
            {
                // Otherwise the vertical position is reset to 0 before false is passed.
                this.NBEBIGHMNBGELLFAENAOCLCAANEFGGIAMOAL(0);
                this.BJOAOIAMOBKAHBNCKBCJEGBJMNIMFHCJGAJB(false);
            }
            // Runs after either branch.
            this.AFLBJMCJLDECDEHONKFDLPMECGBJOEAMGNHE();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void JLLHJJIBJPCDMOFCOOKEIHENCFKPEINKKEKH()
        {
            if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK == null) return;
            // Each of these guards leaves the grid unchanged when it fails, so none of the later
            // steps run partially.
            if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.EKPFINHNGAOGDIGKHGMLMPFKDDHJNKHDIBON) return;
            if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.NBMNCEFBOODNLDIIIAEAAMPAEHGCDHGLEFJM) return;
            if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Handler == null) return;
            if (this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO() == null) return;
            if (!OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO) return;
            // This grid's count is pushed to the object first. Then the scroll range is
            // recomputed, and the object's count is copied back into this grid.
            this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().ONBOEJECCDHKBAFNJDKPMEFBKCCJNMAFIBDP = EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK();
            this.AMKNAPNIAGPLHLJIHBCHADOPGNAMOGEJNGPP();
            this.JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA = this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA;
            // FBHFFKFBBNMHOEILPHPPELEJNLLMLBNLDPLJ runs only when
            // PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG is set, and it is passed this grid with no
            // event args.
            if (this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().PKGBFKMBNAMONDBLJCPDPLLMGMNDJLPGPJHG != null)
                this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().FBHFFKFBBNMHOEILPHPPELEJNLLMLBNLDPLJ(this, null);
            // The object's settings are copied in before
            // MANBJDAHBGLONLPCBOPFEIJDLNKJHMKAMIOE(true) runs.
            this.PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN();
            this.MANBJDAHBGLONLPCBOPFEIJDLNKJHMKAMIOE(true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void PAOGJGGBPNFHIPKJIGOCEHOFEJHDFFINHHDN()
        {
            if (OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK == null) return;
            // Settings are copied field by field from the same object, which is fetched again for
            // each field.
            CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC = this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().CDKLNAGJCJNAHLFOPEJHDJGIABBAMONKIPOC;
            this.JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA = this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().JNPAAGCLHCGGCFFHMFAPENBAMBJKCPFOILGA;
            this.KOMNJFKAJMFACFCLHMCHAJBCLCDDOMOLEKBF = this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().KOMNJFKAJMFACFCLHMCHAJBCLCDDOMOLEKBF;
            this.OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM = this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().OGCJCFBCKDJGEFEGBFGHDPPOAJGEECAGECDM;
            this.GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ = this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().GDNALKPIMGIKECBGLKIHEOKECEHGAPMACAAJ;
            this.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE;
            this.KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO = this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().KIMAJCDODFCHHMKHGBBKPLJJIKNBDAPJIGGO;
            bool flag;
            // The flag is computed after the first seven copies and before the last two, then
            // handed to KMMHNAPDMLNBJHKNGCKIGICLHMDPIPKMONGP at the end.
            flag = this.CMKJHNPJNAOIOGHPBFCAKMLKPKOCADMIKJFF();
            this.BGFMAAONGFEMFFKMICMCGNABKEBBBFOFPHBK = this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().BGFMAAONGFEMFFKMICMCGNABKEBBBFOFPHBK;
            // This replaces the font-measured height with one derived from the object's symbol
            // type.
            this.MDPFMENMADKEIIOFLGHOOELDILECAIFOAGAD = this.EJDEGGABHJAOIHKAMECKINNCGECBMMBFOONM(this.NNBMKIGOFPJOJJHNLDGJCNOOKDAMMBBJJJEO().IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK.SymbolTyp);
            this.KMMHNAPDMLNBJHKNGCKIGICLHMDPIPKMONGP(flag);
        }
    }
}
