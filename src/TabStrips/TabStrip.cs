/*
 * Keeps a strip of StripTab entries backed by a TabCollection, tracks the selected index and keeps
 * a TabContentPresenter in step with it. Selection goes through the SelectedIndex setter, which
 * stores the index, passes the matching tab to the presenter, invokes the stored selection handler
 * and enables a UITimer. SelectedTab reads and writes through that same setter. A static method
 * scales the fonts and pixel sizes by the screen resolution factor into static fields shared by
 * every instance. Errors in the selection paths are passed to AppShell.ErrorLog with their own
 * error code and are not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Eto.Drawing;
using Eto.Forms;

using Encoding = System.Text.Encoding;

namespace TabStrips
{
internal partial class TabStrip
{
    internal TabStripHost hostControl;
    internal Panel IHHPLPBMJKDAKEKHLBKOIEMKELAGAKBHCOIB;
    internal Panel EFCLKLDEFLPHIKGKPDFKBPHBJAKJJGPEFMEP;
    TabContentPresenter contentPresenter;
    AppShell.MainForm DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;
    GmsManager.TabControlTyp tabControlType;
    internal StripTab EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC;
    internal StripTab DKOEBJFLNIKKKMDIIOKMCADJHCKNFMLCLHCF;
    internal StripTab CPPOCJOKFGDFLKBBNJENBLMHMOCLKEOIFCHH;
    StripTab MJGGDCONICFBJIKPCOOPJGJEJLEHCIILMKPM;
    internal TabCollection JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE;
    internal UITimer FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN;
    UITimer MIHGDLMOAONKJHOHOKOLJONFDKKILFDONBPJ, DAHIFCMKPIGLJFBHGOAIMECEBCNCKJBKMDPC;
    AppShell.HintWindow EIPKNNHKLHENINPAGKCGJLEHHOJLINMIKEGC;
    ContextMenu MCFKDOPDINADFLFEMGBKKHMKDDPKFDLJLEGM;
    internal AppShell.CustomScrollBar menuButton;
    internal AppShell.VerticalScrollBarControl navigationButtons;
    internal Drawable FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK;
    Point ACFPNHMJICCJDENNPLDDBJGHIFAAJCPKHEKL;
    internal static Font HDCMGGFPIKIBJGAPLBLJNKPAEHAPFOOCIPFB;
    internal static Font DEIONIFKICLAOJGDPDIFOIFFDCAIECOPAENN;
    internal GmsManager.ErrorType KCOLLBINJEOJFABMJLDONCLFKHGEFNLAGOCE;
    bool isDragging;
    int LOCPAHJILLDKHBJPPBAOOIMLHCELFBADIPGC, LODKJCMAKAPMIGFMJAMJOKEJGGBDCJDNBJAM;
    internal static int LKGGNMKIMAPCKDIDAABPGCHOMKNPHIBBKNJI, GMLFIENFAIDAMIKIJDIDEKMFKNDJKMABENHK,
        OJIBOHFEDAAAHCEBKAAKOGPGDDHKFMPJMDHB, AILFFCODFCLOJAOBKEJPEBONCJNIDDHJHABN, HEDBBOGPPPNIMPHNAPLEOLGGPJDMLCHEEAKG, IHLIIBKOAIEEPGMIKOLBJNFLINIDELBLOGJI, GCHCDPILHBLDMLDMCLPIOJMAJDNKMGNNGHDB, FNFBEFFCHEFEPMIBJNFCLOAHMDBFCIGKCFGD, GEDDMLONCADPAOODJFFFOOJDGKDODEIBAEKN, EJLFBLHLNKNJJNGNMOOINKBCNHFCGBPALAIO,
        LIBELGDOBEOECBPOIFNEBCHPBPHGLLGCAEBP, DIBDGKJPBHHPJIMEPCBHNFKCBEEBEDHMMMHG;
    int HLHLCCCEBPPJIOPDAEMIFCGLIMFAKDOPPEGC;
    internal int scrollPosition;
    internal static int FNEBDHBOLBNNEFHNJCNBCEEKKFCHPHMKAECN;
    internal int PBBKLMGCLIDCHFLIAJPGKHHMGIPOPGIBLANM;
    string lastText;
    EventHandler<SelectedEntryChangedEventArgs> LMKCFFNIMMOJGBCFCOMDCHCDLJDCNCNLPBLJ;
    List<int> MHELKALNNEHIGHNPEPCDNBHODLDPNFLAMNMF;
    int IGBKJPPELBJODMKICIIDNIFFFLHEMNKGJKGP;
    internal List<List<StripTab>> KOHCPINDFPHEIHCDJJNCHCJEAFAFLKNJHJFG;
    internal GmsManager.TabControlTyp TabControlType
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => tabControlType;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => tabControlType = value;
    }
    /// <summary>
    /// Resolves through the AppShell.MainForm field on every read instead of caching the result.
    /// </summary>
    AppShell.FileController MainView
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH;
    }
    internal int SelectedIndex
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => PBBKLMGCLIDCHFLIAJPGKHHMGIPOPGIBLANM;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            try
            {
                // The value is stored before any lookup, so an index past the end stays stored
                // even when the indexing below throws; the SelectedTab getter later clamps such an
                // index to the last tab.
                PBBKLMGCLIDCHFLIAJPGKHHMGIPOPGIBLANM = value;
                if(PBBKLMGCLIDCHFLIAJPGKHHMGIPOPGIBLANM > -1) {
                    // Only a non-negative index reaches the presenter; -1 skips the presenter call
                    // and raises no event.
                    contentPresenter.BDCLLHJJANBCIDKFHGPDLBIJHICDCGOPKMEK(JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[PBBKLMGCLIDCHFLIAJPGKHHMGIPOPGIBLANM]);
                    // Subscribers get the newly selected tab as sender and null as event args, so
                    // they cannot rely on the args.
                    if(PBBKLMGCLIDCHFLIAJPGKHHMGIPOPGIBLANM > -1 && LMKCFFNIMMOJGBCFCOMDCHCDLJDCNCNLPBLJ != null)
                        LMKCFFNIMMOJGBCFCOMDCHCDLJDCNCNLPBLJ(JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[PBBKLMGCLIDCHFLIAJPGKHHMGIPOPGIBLANM], null);
                }
                // The timer is enabled after every assignment that gets this far, including -1.
                FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
            } catch(Exception lolba) {
                // A failure above, such as an index outside the collection, is logged under this
                // code and not passed on to the caller.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(lolba, "Error 13500", GmsManager.Severity.Normal, true);
            }
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void HDAABCPCCBJACLMJBDOKMPPJNHPKPAJGMAND() {
        // Each size is the base pixel value times the factor, truncated to int. For example, with
        // factor 1.5 the sizes become 6, 24, 4 (from 4.5), 1, 3, 12 and 3. Until this method runs,
        // these statics keep their default of zero and the fonts stay null.
        float factor = Fonts.ScreenResolutionFactor;
        HDCMGGFPIKIBJGAPLBLJNKPAEHAPFOOCIPFB = new Font(GmsManager.Base.StandardFontName, 9f, FontStyle.None, FontDecoration.None);
        DEIONIFKICLAOJGDPDIFOIFFDCAIECOPAENN = new Font(GmsManager.Base.StandardFontName, 9f, FontStyle.Bold, FontDecoration.None);
        int fontHeight = HDCMGGFPIKIBJGAPLBLJNKPAEHAPFOOCIPFB.Height;
        GMLFIENFAIDAMIKIJDIDEKMFKNDJKMABENHK = (int)(4f * factor);
        OJIBOHFEDAAAHCEBKAAKOGPGDDHKFMPJMDHB = (int)(16f * factor);
        AILFFCODFCLOJAOBKEJPEBONCJNIDDHJHABN = (int)(3f * factor);
        GEDDMLONCADPAOODJFFFOOJDGKDODEIBAEKN = (int)(1f * factor);
        EJLFBLHLNKNJJNGNMOOINKBCNHFCGBPALAIO = (int)(2f * factor);
        LIBELGDOBEOECBPOIFNEBCHPBPHGLLGCAEBP = (int)(8f * factor);
        DIBDGKJPBHHPJIMEPCBHNFKCBEEBEDHMMMHG = (int)(2f * factor);
        // The height takes the larger of the scaled minimum and a size that fits the font. With
        // factor 1.5 and font height 15 this is max(26, 15 + 4 + 1 * 2 = 21), which gives 26.
        HEDBBOGPPPNIMPHNAPLEOLGGPJDMLCHEEAKG = (int)GmsManager.MathBase.Max(16f * factor + 2f, (float)(fontHeight + AILFFCODFCLOJAOBKEJPEBONCJNIDDHJHABN + GEDDMLONCADPAOODJFFFOOJDGKDODEIBAEKN * 2));
        FNFBEFFCHEFEPMIBJNFCLOAHMDBFCIGKCFGD = (int)(2f * factor);
        FNEBDHBOLBNNEFHNJCNBCEEKKFCHPHMKAECN = (int)(4f * factor);
        // This adds the unit size on both sides; in the example, 26 + 2 = 28.
        IHLIIBKOAIEEPGMIKOLBJNFLINIDELBLOGJI = HEDBBOGPPPNIMPHNAPLEOLGGPJDMLCHEEAKG + GEDDMLONCADPAOODJFFFOOJDGKDODEIBAEKN * 2;
        // This centres a size-8 item inside the height computed above. In the example, 1 + 26 / 2
        // - 12 / 2 = 1 + 13 - 6 = 8, using integer division.
        GCHCDPILHBLDMLDMCLPIOJMAJDNKMGNNGHDB = GEDDMLONCADPAOODJFFFOOJDGKDODEIBAEKN + HEDBBOGPPPNIMPHNAPLEOLGGPJDMLCHEEAKG / 2 - LIBELGDOBEOECBPOIFNEBCHPBPHGLLGCAEBP / 2;
        LKGGNMKIMAPCKDIDAABPGCHOMKNPHIBBKNJI = (int)(200f * factor);
    }
    internal StripTab SelectedTab
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            StripTab tab = null;
            try {
                // This returns null when there is no collection, the collection is empty or
                // nothing is selected (-1).
                if (JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE != null
                    && JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count > 0
                    && SelectedIndex > -1) {
                    if (SelectedIndex < JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count) {
                        tab = JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[SelectedIndex];
                    } else {
                        try {
                            // A stale index is pulled back to the last tab. For example, with
                            // index 5 and 3 tabs, the setter runs with 2, so the presenter and
                            // handler are refreshed as a side effect of reading.
                            SelectedIndex = JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count - 1;
                            if(SelectedIndex > -1)
                                tab = JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[SelectedIndex];
                        } catch(Exception) {
                            // If the clamping throws, the selection is cleared and null is
                            // returned.
                            SelectedIndex = -1;
                            tab = null;
                        }
                    }
                } else {
                    tab = null;
                }
            } catch(Exception lolba) {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(lolba, "Error 13501", GmsManager.Severity.Normal, true);
            }
            return tab;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            try {
                // The first non-null entry whose GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD equals the
                // given tab's value wins. Matching is by that member and not by reference, and a
                // value with no match changes nothing.
                for(int i = 0; i < JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count; ++i) {
                    if(JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[i] == null)
                        continue;
                    if(JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[i].GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD != value.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD)
                        continue;
                    if(SelectedIndex == i) {
                        // Choosing the tab that is already selected does not go back through
                        // SelectedIndex. For MitKreuzGMS, when the main view's dictionary holds
                        // the key, the control stored under it is focused and the nested member's
                        // Enabled is set to true instead.
                        if(TabControlType == GmsManager.TabControlTyp.MitKreuzGMS
                            && DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(value.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD)) {
                            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[value.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD].DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
                            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[value.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD].DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = true;
                        }
                    } else {
                        // This goes through the setter, so the presenter update and the handler
                        // call happen here.
                        SelectedIndex = i;
                    }
                    // This runs for a match in either branch; break stops the search at that first
                    // match.
                    FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
                    break;
                }
            } catch(Exception lolba) {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(lolba, "Error 13502", GmsManager.Severity.Normal, true);
            }
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    ~TabStrip()
    {
        // The finalizer passes false to the bool overload, while the public method passes true.
        PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB(false);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB()
    {
        PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB(true);
        // This is called after the overload finishes, so the finalizer does not run again for an
        // object that was already cleaned up explicitly.
        GC.SuppressFinalize(this);
    }
}
}
