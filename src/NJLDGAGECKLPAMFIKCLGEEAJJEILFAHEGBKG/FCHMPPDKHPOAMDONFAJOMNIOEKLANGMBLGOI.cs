using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Eto.Drawing;
using Eto.Forms;

using Encoding = System.Text.Encoding;

namespace NJLDGAGECKLPAMFIKCLGEEAJJEILFAHEGBKG
{
internal partial class FCHMPPDKHPOAMDONFAJOMNIOEKLANGMBLGOI
{
    internal BCOIEGCFPHAHHPANCIAPDKCNFNLEKGNLNOIJ hostControl;
    internal Panel headerPanel;
    internal Panel contentPanel;
    HOBELCKLKGIGIKMNPPKKEMKFEEDDPJANFOHN contentPresenter;
    HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE mainForm;
    GmsManager.TabControlTyp tabControlType;
    internal CMEJCHECOEDGAMMBNIBICPACMKGMKCDAEPFB hoverTab;
    internal CMEJCHECOEDGAMMBNIBICPACMKGMKCDAEPFB mouseDownTab;
    internal CMEJCHECOEDGAMMBNIBICPACMKGMKCDAEPFB closeTab;
    CMEJCHECOEDGAMMBNIBICPACMKGMKCDAEPFB lastTab;
    internal HFAPNHADLLALPFHMPMPFNBILKAFFAHLPEFPH tabs;
    internal UITimer refreshTimer;
    UITimer scrollTimer, hoverTimer;
    HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.COFMFMMPMIIFKNEFLEBEJKELEOPAFKDLFJPC popup;
    ContextMenu contextMenu;
    internal HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.PCHDEMNCCHFHCFANGFGNACCIENCKIPBNOEEF menuButton;
    internal HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GOCEIEOHCJHMOHGEHDPNLGPEKGINPEOLBHIJ navigationButtons;
    internal Drawable drawable;
    Point mouseDownLocation;
    internal static Font NormalFont;
    internal static Font BoldFont;
    internal GmsManager.ErrorType errorType;
    bool isDragging;
    int offsetX, offsetY;
    internal static int MaxTabWidth, TabSpacing,
        IconSize, TextPadding, TabHeight, StripHeight, CloseButtonTop, CornerRadius, BorderWidth, CloseButtonPadding,
        CloseButtonSize, CloseButtonMargin;
    int hoverIndex;
    internal int scrollPosition;
    internal static int TabMargin;
    internal int selectedIndex;
    string lastText;
    EventHandler<KFBDCNLMFIGBKJAPOJAOPGOLOEGDKIDDJMHG> selectedTabChanged;
    List<int> tabWidths;
    int totalWidth;
    internal List<List<CMEJCHECOEDGAMMBNIBICPACMKGMKCDAEPFB>> tabRows;
    internal GmsManager.TabControlTyp TabControlType
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => tabControlType;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => tabControlType = value;
    }
    HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.NAMCJHBAPKAOGFJIMPFLBMLMOINKPHFFBHIJ MainView
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH;
    }
    internal int SelectedIndex
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => selectedIndex;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            try
            {
                // The field is stored before anything can throw. An index of Count or more keeps
                // that value while the exception is logged.
                selectedIndex = value;
                if(selectedIndex > -1) {
                    contentPresenter.BDCLLHJJANBCIDKFHGPDLBIJHICDCGOPKMEK(tabs[selectedIndex]);
                    // Listeners get the tab as sender and null event args.
                    if(selectedIndex > -1 && selectedTabChanged != null)
                        selectedTabChanged(tabs[selectedIndex], null);
                }
                refreshTimer.Enabled = true;
            } catch(Exception lolba) {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(lolba, "Error 13500", GmsManager.Severity.Normal, true);
            }
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void InitializeMetrics() {
        // Fonts stay at 9 points and only pixel sizes scale, truncated to int. At factor 1.5,
        // IconSize is 24 and BorderWidth is 1.
        float factor = Fonts.ScreenResolutionFactor;
        NormalFont = new Font(GmsManager.Base.StandardFontName, 9f, FontStyle.None, FontDecoration.None);
        BoldFont = new Font(GmsManager.Base.StandardFontName, 9f, FontStyle.Bold, FontDecoration.None);
        int fontHeight = (int)NormalFont.Height;
        TabSpacing = (int)(4f * factor);
        IconSize = (int)(16f * factor);
        TextPadding = (int)(3f * factor);
        BorderWidth = (int)(1f * factor);
        CloseButtonPadding = (int)(2f * factor);
        CloseButtonSize = (int)(8f * factor);
        CloseButtonMargin = (int)(2f * factor);
        // Tab height is the larger of the icon height plus 2 and the font height plus padding and
        // both borders. At factor 1 with a 15 px font that is max(18, 15 + 3 + 2) = 20, so
        // StripHeight becomes 22.
        TabHeight = (int)GmsManager.MathBase.Max(16f * factor + 2f, (float)(fontHeight + TextPadding + BorderWidth * 2));
        CornerRadius = (int)(2f * factor);
        TabMargin = (int)(4f * factor);
        StripHeight = TabHeight + BorderWidth * 2;
        // Centres the close button vertically below the top border, using integer division. With
        // TabHeight 20 and size 8 the result is 1 + 10 - 4 = 7.
        CloseButtonTop = BorderWidth + TabHeight / 2 - CloseButtonSize / 2;
        MaxTabWidth = (int)(200f * factor);
    }
    internal CMEJCHECOEDGAMMBNIBICPACMKGMKCDAEPFB SelectedTab
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            CMEJCHECOEDGAMMBNIBICPACMKGMKCDAEPFB tab = null;
            try {
                if (tabs != null
                    && tabs.Count > 0
                    && SelectedIndex > -1) {
                    if (SelectedIndex < tabs.Count) {
                        tab = tabs[SelectedIndex];
                    } else {
                        try {
                            // A stale index past the end, for example after tabs were removed, is
                            // clamped to the last tab. This goes through the setter, so the
                            // content is shown and listeners are notified as a side effect of
                            // reading.
                            SelectedIndex = tabs.Count - 1;
                            if(SelectedIndex > -1)
                                tab = tabs[SelectedIndex];
                        } catch(Exception) {
                            // Assigning -1 through the setter skips the content and the event but
                            // still schedules a refresh.
                            SelectedIndex = -1;
                            tab = null;
                        }
                    }
                } else {
                    tab = null;
                }
            } catch(Exception lolba) {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(lolba, "Error 13501", GmsManager.Severity.Normal, true);
            }
            return tab;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            try {
                for(int i = 0; i < tabs.Count; ++i) {
                    if(tabs[i] == null)
                        continue;
                    // Tabs are matched by this key, not by reference, and only the first match is
                    // used. A null value throws at the first non-null tab and is logged.
                    if(tabs[i].GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD != value.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD)
                        continue;
                    // Choosing the already selected tab raises no change event. For MitKreuzGMS it
                    // focuses that tab's view, but only if the key is registered.
                    if(SelectedIndex == i) {
                        if(TabControlType == GmsManager.TabControlTyp.MitKreuzGMS
                            && mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(value.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD)) {
                            mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[value.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD].DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
                            mainForm.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[value.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD].DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = true;
                        }
                    } else {
                        SelectedIndex = i;
                    }
                    // Reached only on a match, so an unknown tab leaves the selection and the
                    // refresh timer untouched.
                    refreshTimer.Enabled = true;
                    break;
                }
            } catch(Exception lolba) {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(lolba, "Error 13502", GmsManager.Severity.Normal, true);
            }
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    ~FCHMPPDKHPOAMDONFAJOMNIOEKLANGMBLGOI()
    {
        PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB(true);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB()
    {
        PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB(true);
        // The cleanup has already run, so the finalizer is suppressed to avoid running it twice.
        GC.SuppressFinalize(this);
    }
}
}
