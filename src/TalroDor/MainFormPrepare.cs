/*
 * Maps each key command that reaches the main window, already classified in e.KeyEventRel, to one
 * action, and logs rather than rethrows any exception those actions raise. Each press passes two
 * guards, clears the shared CtrlFOderRPressed flag and, while an Emacs prefix is pending, restarts
 * EmacsXTimer; then a single switch case runs. Many cases test
 * Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO: on the true side they act on
 * Manager.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP and the panel MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF,
 * on the false side on Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL and the panel
 * OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB. Most editor commands turn the false side's current tab
 * into a string key and look it up in a dictionary, and do nothing when either step comes up
 * empty. Along the way they read and write global flags in GmsManager.Base and display settings in
 * GmsManager.BaseUni.SteuerungsDateiInformationen.
 */
using System;
using System.IO;
using Eto.Forms;

namespace AppShell
{
    internal partial class MainForm : GmsManager.MainFormKlasse
    {
        #region OnKeyDown
        /// <summary>
        /// Runs for each key press the form receives and dispatches on e.KeyEventRel alone, never
        /// on raw key codes. Only the Compile case sets e.Handled; every other path leaves the
        /// event as it arrived.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The whole dispatch sits in one try, so an exception thrown by any command handler
            // lands in the catch at the end and is logged instead of leaving OnKeyDown.
            try
            {
                // While ENHEOFCPFNDHBFPOKNMCEHFOMHDKJIONMDBG is false the press is ignored
                // completely: CtrlFOderRPressed is not reset and the Emacs timer is left
                // untouched.
                if (!ENHEOFCPFNDHBFPOKNMCEHFOMHDKJIONMDBG)
                    return;
                // Most cases dereference Manager, so without one the method returns before it
                // changes any shared state.
                if (Manager == null)
                    return;

                // Cleared on every press that gets past the guards. Only SearchOne,
                // SearchAllInBase, SearchDir, ReplaceNext and ReplaceAll set it back to true, so
                // after any other command it reads false. ReplaceNext and ReplaceAll return before
                // setting it when their button is disabled, which also leaves it false.
                GmsManager.Base.CtrlFOderRPressed = false;

                // Emacs prefix: restart the waiting timer on every further key
                if (GmsManager.Base.EmacsXPressed
                    && e.KeyEventRel != KeyEventRelEnum.Select
                    && e.KeyEventRel != KeyEventRelEnum.Alt
                    && e.KeyEventRel != KeyEventRelEnum.Shift)
                {
                    // Turning Enabled off and then on again carries out the restart. Select, Alt
                    // and Shift are excluded, so a press that reports only one of those values
                    // leaves the timer running from its earlier start.
                    EmacsXTimer.Enabled = false;
                    EmacsXTimer.Enabled = true;
                }

                // Holds the current tab's string key for the cases that need it. Each of those
                // cases assigns it before reading it, and because it is a local nothing carries
                // over from one press to the next.
                String key;
                // Every case ends in break or return. Nothing follows the switch inside the try,
                // so the two have the same effect here. A value with no case falls to default and
                // does nothing.
                switch (e.KeyEventRel)
                {
                    case KeyEventRelEnum.Help:
                        // Help, Refresh, Gms_Button, Gdx_Button, Undo and Redo each call a handler
                        // on this form in event-handler shape, with this form as sender and null
                        // as arguments.
                        FOKBNEFGLDHGNHFPOMAEGPOPMHAGMDDGLOMN(this, null);
                        break;

                    case KeyEventRelEnum.NewFile:
                        // New, open, save, save-as and save-all are passed to Manager handlers
                        // with this form as sender and null arguments; none of them depends on
                        // PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO.
                        Manager.KKKOOADNBDMAJEDLLIPAIJDPGCOJBEOHDFEA(this, null);
                        break;

                    case KeyEventRelEnum.OpenFile:
                        Manager.NPHBDFOMDOCONHLAOAEBBGEGFOKONBEJKKAF(this, null);
                        break;

                    case KeyEventRelEnum.SaveFile:
                        Manager.PCAAEJGIGMDBMBCIEBBDEMICECAMADHOCKGN(this, null);
                        break;

                    case KeyEventRelEnum.SaveFileAs:
                        Manager.DPHPOPHOAAJMFKLIJDKKKOLJGJCDCAFPPMDL(this, null);
                        break;

                    case KeyEventRelEnum.SaveAllFiles:
                        Manager.CGKBPAHNIOJKCMGGGAADMHMNDBHPNPCPDOLO(this, null);
                        break;

                    case KeyEventRelEnum.SelectAll:
                        break;

                    case KeyEventRelEnum.SearchNext:
                        // Search next runs only on the false side; on the true side the key does
                        // nothing. This case passes true and SearchPrevious passes false, and that
                        // is the only difference between the two.
                        if (!Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CALDDMOGKJFMCOJCBBKLHAHJCGPFEFEEIJBO(true);
                        break;

                    case KeyEventRelEnum.SearchPrevious:
                        if (!Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CALDDMOGKJFMCOJCBBKLHAHJCGPFEFEEIJBO(false);
                        break;

                    case KeyEventRelEnum.CloseTab:
                        {
                            // On the true side the tab to close comes from
                            // JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK. If its current tab is null
                            // nothing is closed, and in both outcomes the case ends here without
                            // reaching the false-side code.
                            if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            {
                                if (Manager.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null)
                                {
                                    // Closes by key with null as the second argument and the same
                                    // trailing flags (false, true, false) that the false-side
                                    // calls pass.
                                    Manager.KCPONGMDEGCOOAMLFIMIPAHCBBHOIFFPAENC(Manager.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD, null, false, true, false);
                                }
                                break;
                            }
                            // IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() on
                            // JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL returns the false side's
                            // current tab, or null when there is none, and null means there is
                            // nothing to close.
                            if (Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
                            {
                                break;
                            }
                            // GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD of the current tab is the
                            // string that keys the false side's dictionaries.
                            key = Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
                            // ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC is checked first because the
                            // indexer would throw for a missing key. When the key is present its
                            // entry is passed; when it is absent the tab is still closed, with
                            // null in that argument.
                            if (Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(key))
                            {
                                Manager.KCPONGMDEGCOOAMLFIMIPAHCBBHOIFFPAENC(key, Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[key], false, true, false);
                            }
                            else
                            {
                                Manager.KCPONGMDEGCOOAMLFIMIPAHCBBHOIFFPAENC(key, null, false, true, false);
                            }
                            break;
                        }

                    case KeyEventRelEnum.CloseAllTabs:
                        // The first two arguments are the flag negated and the flag itself, so
                        // exactly one of them is true: with the flag true the call receives
                        // (false, true, …), with it false (true, false, …).
                        // CloseProjectType.DontClose, false and null follow unchanged.
                        Manager.NNPANNOMBAJFPMDIADPOAEEEADFDJOKICKPH(!Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO, Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO, GmsManager.CloseProjectType.DontClose, false, null);
                        break;

                    case KeyEventRelEnum.Refresh:
                        CJFNJLPLPPFACHHHOFNGGCOCDBIACPHLKIIM(this, null);
                        break;

                    case KeyEventRelEnum.Gms_Button:
                        DNKCJPLDACFFABLOGEHKFFGKILNBMMJLHJFC(this, null);
                        break;

                    case KeyEventRelEnum.Gdx_Button:
                        BBBAILLCBIPLENCJLEPBLBCHHLCHNIIFAAIK(this, null);
                        break;

                    case KeyEventRelEnum.RunProject:
                        // Run, stop and compile are forwarded to
                        // JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI with this form as sender and null
                        // arguments.
                        JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI.LPOIAHODIMGCJPNOMMLCKHFIKOAKIKMJEFLP(this, null);
                        break;

                    case KeyEventRelEnum.StopProjectRun:
                        JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI.KLGGFDHEEHJIEEPHPLIMCPBDHGAIAODDAJDP(this, null);
                        break;

                    case KeyEventRelEnum.Compile:
                        JIBABEOALDJOBAFCHLKGDNLGAPCBPKIFNDAI.LKDBDOLLFGABGBIOFENKLIBCFPBOCHACPJLC(this, null);
                        // This is the only case that marks the event handled, so the compile
                        // command is the one press this method reports as consumed.
                        e.Handled = true;
                        break;

                    case KeyEventRelEnum.Undo:
                        NJDFIICHJBOFIBHNNEPPCBBPFAOANMNKMMKO(this, null);
                        break;

                    case KeyEventRelEnum.Redo:
                        MCJGGFMBBPDGPDBINGNDJBCKLDDGFGEIHFFD(this, null);
                        break;

                    case KeyEventRelEnum.InsertKey:
                        // Flips the shared flag in GmsManager.Base; a second press restores the
                        // earlier value.
                        GmsManager.Base.InsertKeyToggledTrue = !GmsManager.Base.InsertKeyToggledTrue;
                        break;

                    case KeyEventRelEnum.DeclSelected:
                        {
                            // Like the other editor commands below, DeclSelected acts only on the
                            // false side and needs three conditions in order: the flag is false,
                            // JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL has a non-null current tab, and
                            // that tab's key is in HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ. If any
                            // condition fails the case breaks without doing anything.
                            if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            {
                                break;
                            }
                            if (Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
                            {
                                break;
                            }
                            key = Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
                            // HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ is keyed by the tab key. The
                            // ContainsKey test keeps the indexer on the next step from throwing
                            // for a tab that has no entry.
                            if (!Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(key))
                            {
                                break;
                            }
                            // Calls AAMJANHLMJKOCDNHFFDBKOEFLEILBIALOKJK on the entry found for
                            // the current tab.
                            Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[key].AAMJANHLMJKOCDNHFFDBKOEFLEILBIALOKJK();
                            break;
                        }

                    case KeyEventRelEnum.SearchOne:
                        {
                            // Search in the current file
                            GmsManager.Base.CtrlFOderRPressed = true;
                            // On the true side the five POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF calls
                            // leave searchColRowsButton on and the other four off, so in SearchOne
                            // exactly one of the five toggles ends up true.
                            if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            {
                                // IBOEINBBOLKACLIBJMIOBOJCJNDJEGGGCOPM on the true-side panel can
                                // be null. When it is, none of the five toggles changes and only
                                // the focus call below runs.
                                if (MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF.IBOEINBBOLKACLIBJMIOBOJCJNDJEGGGCOPM != null)
                                {
                                    MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF.IBOEINBBOLKACLIBJMIOBOJCJNDJEGGGCOPM.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(false);
                                    MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF.searchSymbolsButton.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(false);
                                    MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF.searchColRowsButton.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(true);
                                    MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF.searchValuesButton.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(false);
                                    MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF.ANKCMEPLHPIMHBDOIEBCABEBFFJHEGJHLEIF.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(false);
                                }
                                // Focus moves to BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN, the panel's
                                // text field whose Text the replace cases test for empty.
                                MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Focus();
                            }
                            else
                            {
                                // HNINLFPAEPGINIBDCFBKANMOOKBLAGEMBGKK is also what
                                // ShowHideGMSSearchBarOnTop calls unconditionally. Guarding it
                                // with ShowSearchOnTopGMSTrue means it runs here only while that
                                // setting is false.
                                if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowSearchOnTopGMSTrue)
                                {
                                    Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HNINLFPAEPGINIBDCFBKANMOOKBLAGEMBGKK(this, null);
                                }
                                // When AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP on showReplaceButton
                                // returns true, KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE is called on
                                // that button before the mode toggles are set. The replace cases
                                // use the same test to choose between running a replace and
                                // preparing the panel.
                                if (OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.showReplaceButton.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP())
                                {
                                    OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.showReplaceButton.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE();
                                }
                                // Of the three toggles on the false-side panel, SearchOne turns
                                // EIGNINPDPPPGAGBMBGKDOFAHMBBKDBHFMOBH on and the other two off.
                                // SearchAllInBase turns IBOEINBBOLKACLIBJMIOBOJCJNDJEGGGCOPM on
                                // instead and SearchDir turns ANKCMEPLHPIMHBDOIEBCABEBFFJHEGJHLEIF
                                // on, so each search key leaves a different single toggle on.
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.IBOEINBBOLKACLIBJMIOBOJCJNDJEGGGCOPM.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(false);
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.ANKCMEPLHPIMHBDOIEBCABEBFFJHEGJHLEIF.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(false);
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.EIGNINPDPPPGAGBMBGKDOFAHMBBKDBHFMOBH.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(true);
                                // CMPFNIOKNHLDKKCACMKMHJEBNIAIOCNNHBLH is set to true on every
                                // search and replace path that prepares this panel, always before
                                // focus moves.
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.CMPFNIOKNHLDKKCACMKMHJEBNIAIOCNNHBLH = true;
                                // KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE is then called on the
                                // toggle just turned on. The order (toggles, then the flag, then
                                // this call) is the same in all three search cases.
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.EIGNINPDPPPGAGBMBGKDOFAHMBBKDBHFMOBH.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE();
                                // Focus ends in the text field, so the next keystrokes go there.
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Focus();
                            }
                            break;
                        }

                    case KeyEventRelEnum.SearchAllInBase:
                        {
                            // Search in all files
                            GmsManager.Base.CtrlFOderRPressed = true;
                            // Same sequence as SearchOne, except that
                            // IBOEINBBOLKACLIBJMIOBOJCJNDJEGGGCOPM is the toggle turned on on both
                            // sides and searchColRowsButton is turned off.
                            if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            {
                                if (MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF.IBOEINBBOLKACLIBJMIOBOJCJNDJEGGGCOPM != null)
                                {
                                    // The true-side panel again ends with exactly one of its five
                                    // toggles on, this time IBOEINBBOLKACLIBJMIOBOJCJNDJEGGGCOPM.
                                    MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF.IBOEINBBOLKACLIBJMIOBOJCJNDJEGGGCOPM.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(true);
                                    MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF.searchSymbolsButton.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(false);
                                    MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF.searchColRowsButton.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(false);
                                    MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF.searchValuesButton.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(false);
                                    MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF.ANKCMEPLHPIMHBDOIEBCABEBFFJHEGJHLEIF.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(false);
                                }
                                MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Focus();
                            }
                            else
                            {
                                if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowSearchOnTopGMSTrue)
                                {
                                    Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HNINLFPAEPGINIBDCFBKANMOOKBLAGEMBGKK(this, null);
                                }
                                if (OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.showReplaceButton.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP())
                                {
                                    OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.showReplaceButton.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE();
                                }
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.IBOEINBBOLKACLIBJMIOBOJCJNDJEGGGCOPM.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(true);
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.ANKCMEPLHPIMHBDOIEBCABEBFFJHEGJHLEIF.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(false);
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.EIGNINPDPPPGAGBMBGKDOFAHMBBKDBHFMOBH.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(false);
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.CMPFNIOKNHLDKKCACMKMHJEBNIAIOCNNHBLH = true;
                                // On the false side this case passes
                                // IBOEINBBOLKACLIBJMIOBOJCJNDJEGGGCOPM to
                                // KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE, because that is the toggle
                                // it just turned on.
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.IBOEINBBOLKACLIBJMIOBOJCJNDJEGGGCOPM.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE();
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Focus();
                            }
                            break;
                        }

                    case KeyEventRelEnum.SearchDir:
                        {
                            // Search in the directory
                            GmsManager.Base.CtrlFOderRPressed = true;
                            if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            {
                                // In SearchDir the true side turns
                                // ANKCMEPLHPIMHBDOIEBCABEBFFJHEGJHLEIF on and the other four off,
                                // then focuses the text field.
                                MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF.IBOEINBBOLKACLIBJMIOBOJCJNDJEGGGCOPM.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(false);
                                MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF.searchSymbolsButton.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(false);
                                MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF.searchColRowsButton.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(false);
                                MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF.searchValuesButton.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(false);
                                MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF.ANKCMEPLHPIMHBDOIEBCABEBFFJHEGJHLEIF.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(true);
                                MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Focus();
                            }
                            else
                            {
                                if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowSearchOnTopGMSTrue)
                                {
                                    Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HNINLFPAEPGINIBDCFBKANMOOKBLAGEMBGKK(this, null);
                                }
                                if (OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.showReplaceButton.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP())
                                {
                                    OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.showReplaceButton.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE();
                                }
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.IBOEINBBOLKACLIBJMIOBOJCJNDJEGGGCOPM.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(false);
                                // On the false side ANKCMEPLHPIMHBDOIEBCABEBFFJHEGJHLEIF is the
                                // toggle turned on, and it is the one passed to
                                // KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE below.
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.ANKCMEPLHPIMHBDOIEBCABEBFFJHEGJHLEIF.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(true);
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.EIGNINPDPPPGAGBMBGKDOFAHMBBKDBHFMOBH.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(false);
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.CMPFNIOKNHLDKKCACMKMHJEBNIAIOCNNHBLH = true;
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.ANKCMEPLHPIMHBDOIEBCABEBFFJHEGJHLEIF.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE();
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Focus();
                            }
                            break;
                        }

                    case KeyEventRelEnum.ReplaceNext:
                        {
                            // When LLMKLMHFEDKCHJECIHOMIIHFJMBHPJEKHKPI is disabled the press ends
                            // here, before CtrlFOderRPressed is set, so it keeps the false value
                            // from the reset above.
                            if (!OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.LLMKLMHFEDKCHJECIHOMIIHFJMBHPJEKHKPI.Enabled)
                            {
                                return;
                            }
                            GmsManager.Base.CtrlFOderRPressed = true;
                            // On the true side this case only sets CtrlFOderRPressed and does
                            // nothing more.
                            if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            {
                                break;
                            }
                            if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowSearchOnTopGMSTrue)
                            {
                                Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HNINLFPAEPGINIBDCFBKANMOOKBLAGEMBGKK(this, null);
                            }
                            // When the AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP test is true, each
                            // press advances one step. An empty search field gets focus first,
                            // then an empty ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP, and the replace
                            // runs only once both hold text. For example, with the search field
                            // "abc" and ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP empty, a press moves
                            // focus to the latter; after typing "xyz" there, the next press calls
                            // ReplaceNextRegExOrPlainText.
                            if (OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.showReplaceButton.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP())
                            {
                                // Only an exactly empty Text counts as missing; a field that holds
                                // spaces counts as filled.
                                if (OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text == "")
                                {
                                    OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.CMPFNIOKNHLDKKCACMKMHJEBNIAIOCNNHBLH = true;
                                    OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Focus();
                                }
                                else if (OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP.Text == "")
                                {
                                    OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP.Focus();
                                }
                                else
                                {
                                    OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.ReplaceNextRegExOrPlainText(this, null);
                                }
                            }
                            else
                            {
                                // When the test is false the panel is prepared instead of
                                // replacing. KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE runs on
                                // showReplaceButton, EIGNINPDPPPGAGBMBGKDOFAHMBBKDBHFMOBH is
                                // turned on and IBOEINBBOLKACLIBJMIOBOJCJNDJEGGGCOPM off, the flag
                                // is set, and ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP is emptied and
                                // focused.
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.showReplaceButton.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE();
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.IBOEINBBOLKACLIBJMIOBOJCJNDJEGGGCOPM.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(false);
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.EIGNINPDPPPGAGBMBGKDOFAHMBBKDBHFMOBH.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(true);
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.CMPFNIOKNHLDKKCACMKMHJEBNIAIOCNNHBLH = true;
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.EIGNINPDPPPGAGBMBGKDOFAHMBBKDBHFMOBH.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE();
                                // Any earlier text in this field is discarded each time this
                                // preparing branch runs.
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP.Text = "";
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP.Focus();
                            }
                            break;
                        }

                    case KeyEventRelEnum.ReplaceAll:
                        {
                            // ReplaceAll follows ReplaceNext step for step. It differs only in
                            // testing INLMDPAKPEMPHCKOCJADCOKIIONLCCOBKFEK's Enabled here and in
                            // calling ODHLGDINILBHOIPDFAJPBLNHLGJPLFJEGJMN once both fields hold
                            // text.
                            if (!OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.INLMDPAKPEMPHCKOCJADCOKIIONLCCOBKFEK.Enabled)
                            {
                                return;
                            }
                            GmsManager.Base.CtrlFOderRPressed = true;
                            if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            {
                                break;
                            }
                            if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowSearchOnTopGMSTrue)
                            {
                                Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HNINLFPAEPGINIBDCFBKANMOOKBLAGEMBGKK(this, null);
                            }
                            if (OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.showReplaceButton.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP())
                            {
                                if (OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text == "")
                                {
                                    OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.CMPFNIOKNHLDKKCACMKMHJEBNIAIOCNNHBLH = true;
                                    OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Focus();
                                }
                                else if (OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP.Text == "")
                                {
                                    OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP.Focus();
                                }
                                else
                                {
                                    // Reached only when the AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP
                                    // test is true and both text fields are non-empty.
                                    OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.ODHLGDINILBHOIPDFAJPBLNHLGJPLFJEGJMN(this, null);
                                }
                            }
                            else
                            {
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.showReplaceButton.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE();
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.IBOEINBBOLKACLIBJMIOBOJCJNDJEGGGCOPM.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(false);
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.EIGNINPDPPPGAGBMBGKDOFAHMBBKDBHFMOBH.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(true);
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.CMPFNIOKNHLDKKCACMKMHJEBNIAIOCNNHBLH = true;
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.EIGNINPDPPPGAGBMBGKDOFAHMBBKDBHFMOBH.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE();
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP.Text = "";
                                OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP.Focus();
                            }
                            break;
                        }

                    case KeyEventRelEnum.ZoomLarge:
                    case KeyEventRelEnum.ZoomSmall:
                        {
                            // Zoom +/-
                            if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            {
                                break;
                            }
                            // The zoom cases use the same three-step guard as DeclSelected, so
                            // nothing happens on the true side or when no tab is found.
                            if (Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
                            {
                                break;
                            }
                            key = Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
                            if (!Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(key))
                            {
                                break;
                            }
                            // One body serves both zoom values. The bool passed is true only for
                            // ZoomLarge, so ZoomSmall passes false to
                            // CNBLNPAPFLECHCBGEHFDNGJFKEDLJBLOPBJJ on the entry's
                            // DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.
                            Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[key].DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.CNBLNPAPFLECHCBGEHFDNGJFKEDLJBLOPBJJ(e.KeyEventRel == KeyEventRelEnum.ZoomLarge);
                            break;
                        }

                    case KeyEventRelEnum.CreateDumpFileOfBase:
                        break;

                    case KeyEventRelEnum.OpenDumpFile:
                        {
                            if (Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
                            {
                                break;
                            }
                            // Passes the current tab's key and ".dmp" to
                            // HAMIHJLJOJCFLNLCPFLJJGIDADMFHEDLGDPN. It needs only a non-null
                            // current tab, not a dictionary entry, and the .lst and .log cases
                            // below work the same way. This case does not test the flag.
                            Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HAMIHJLJOJCFLNLCPFLJJGIDADMFHEDLGDPN(Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD, ".dmp");
                            break;
                        }

                    case KeyEventRelEnum.OpenOrCreateGckFile:
                        {
                            if (Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
                            {
                                break;
                            }
                            key = Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
                            // Unlike the editor commands, this case requires the key to be in
                            // ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC, not in
                            // HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ, before it looks for a file.
                            if (!Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(key))
                            {
                                break;
                            }
                            // The path tested is built by
                            // PathTools.LHOFMOMOCGJAMFNPBIOOIPFCECDLHOLOMOIM from the directory
                            // part of ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE (Path.GetDirectoryName
                            // drops the last segment), the key and ".gck". If File.Exists finds
                            // that path, the key and ".gck" go to
                            // HAMIHJLJOJCFLNLCPFLJJGIDADMFHEDLGDPN; if not,
                            // GGHHJHDAIMBBCMCGGGNFPIJMALAMOIFJBPBC is called with the key alone.
                            if (File.Exists(PathTools.LHOFMOMOCGJAMFNPBIOOIPFCECDLHOLOMOIM(Path.GetDirectoryName(FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE), key, ".gck")))
                            {
                                Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HAMIHJLJOJCFLNLCPFLJJGIDADMFHEDLGDPN(key, ".gck");
                            }
                            else
                            {
                                Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.GGHHJHDAIMBBCMCGGGNFPIJMALAMOIFJBPBC(key);
                            }
                            break;
                        }

                    case KeyEventRelEnum.OpenListFile:
                        {
                            if (Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
                            {
                                break;
                            }
                            Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HAMIHJLJOJCFLNLCPFLJJGIDADMFHEDLGDPN(Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD, ".lst");
                            break;
                        }

                    case KeyEventRelEnum.OpenLogFile:
                        {
                            if (Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
                            {
                                break;
                            }
                            Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HAMIHJLJOJCFLNLCPFLJJGIDADMFHEDLGDPN(Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD, ".log");
                            break;
                        }

                    case KeyEventRelEnum.ShowHideTreeView:
                        // The tree view, SetParVar and bottom-tab show/hide cases each call a
                        // method of the same name on whichever side the flag selects.
                        if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            Manager.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.MMKLNPKMCCCAEPBCLGCHEKDDKNPKFBDPADFK(this, null);
                        else
                            Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.MMKLNPKMCCCAEPBCLGCHEKDDKNPKFBDPADFK(this, null);
                        break;

                    case KeyEventRelEnum.ShowHideSetParVar:
                        if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            Manager.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.MNIJGCDFMGEIBEMHNANCJGDNIFCICANOFNCE(this, null);
                        else
                            Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.MNIJGCDFMGEIBEMHNANCJGDNIFCICANOFNCE(this, null);
                        break;

                    case KeyEventRelEnum.ShowHideFormatting:
                        // On the true side formatting goes through
                        // NBAMENFABKDDANBBHGEFKJFOGAGGEEOFMPMJ with the field
                        // JIHOOMKKAOEEIPFFJLDJACDEDBMNPEPIPHFG, while the false side calls
                        // UpdateFormatting.
                        if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            Manager.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.NBAMENFABKDDANBBHGEFKJFOGAGGEEOFMPMJ(JIHOOMKKAOEEIPFFJLDJACDEDBMNPEPIPHFG, null);
                        else
                            Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.UpdateFormatting(this, null);
                        break;

                    case KeyEventRelEnum.ShowHideSearchResults:
                        // The true side hands JLHNKAHJOCOFLCOLDMGKEJIANKODDMNEDOLG to the same
                        // NBAMENFABKDDANBBHGEFKJFOGAGGEEOFMPMJ call, and the false side uses
                        // FNNECFOKAHMKPKODGKABJOKOIIGCKCKIOHDA.
                        if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            Manager.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.NBAMENFABKDDANBBHGEFKJFOGAGGEEOFMPMJ(JLHNKAHJOCOFLCOLDMGKEJIANKODDMNEDOLG, null);
                        else
                            Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.FNNECFOKAHMKPKODGKABJOKOIIGCKCKIOHDA(this, null);
                        break;

                    case KeyEventRelEnum.ShowHideBottomTab:
                        if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            Manager.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JAHKPEOLKBEFELCKFEMCMMNADKIPLHOPGCOD(this, null);
                        else
                            Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JAHKPEOLKBEFELCKFEMCMMNADKIPLHOPGCOD(this, null);
                        break;

                    case KeyEventRelEnum.ShowHideGMSSearchBarOnTop:
                        // Called without testing the flag. It is the same call the search cases
                        // make when ShowSearchOnTopGMSTrue is false.
                        Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HNINLFPAEPGINIBDCFBKANMOOKBLAGEMBGKK(this, null);
                        break;

                    case KeyEventRelEnum.ShowHideGMSErrors:
                        Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HBGFBDHJPAONBMBCCCAIKHFPBGHKKEHCHMDG(this, null);
                        break;

                    case KeyEventRelEnum.ShowHideGDXStatistics:
                        // The five GDX show/hide cases ignore the flag and always call
                        // NBAMENFABKDDANBBHGEFKJFOGAGGEEOFMPMJ on the true side, each passing its
                        // own field as the first argument.
                        Manager.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.NBAMENFABKDDANBBHGEFKJFOGAGGEEOFMPMJ(NMGIANGBINPBDINAOHILBJFEBLICBGIJIFJH, null);
                        break;

                    case KeyEventRelEnum.ShowHideGDXSorting:
                        Manager.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.NBAMENFABKDDANBBHGEFKJFOGAGGEEOFMPMJ(JPGJCIMJCEGDGEPFHJOLGBCPBMMGJGAFNHCO, null);
                        break;

                    case KeyEventRelEnum.ShowHideGDXCopyPaste:
                        Manager.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.NBAMENFABKDDANBBHGEFKJFOGAGGEEOFMPMJ(KPGGMLBGOJAPALMHOGGHFMEKGFMOIJOCDPLE, null);
                        break;

                    case KeyEventRelEnum.ShowHideGDXShowHide:
                        Manager.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.NBAMENFABKDDANBBHGEFKJFOGAGGEEOFMPMJ(HACBLFMOELKLBGFBJDPMDDFFLLLLLDJKDLHJ, null);
                        break;

                    case KeyEventRelEnum.ShowHideGDXCharts:
                        Manager.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.NBAMENFABKDDANBBHGEFKJFOGAGGEEOFMPMJ(JGAOOCAAKJMLMHBNNCPBJFMLDLCNLCNCAPHE, null);
                        break;

                    case KeyEventRelEnum.OpenCloseCurrentCodeFolding:
                        // Always goes to the false side, whatever the flag says.
                        Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ENNELJPMKGOIPFCMAKNCALAEOGPMFDCFHJEG(this, null);
                        break;

                    case KeyEventRelEnum.JumpToNextError:
                    case KeyEventRelEnum.JumpToPreviousError:
                        {
                            if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            {
                                break;
                            }
                            if (Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
                            {
                                break;
                            }
                            key = Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
                            if (!Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(key))
                            {
                                break;
                            }
                            // The bool is true only for JumpToPreviousError, so JumpToNextError
                            // passes false to DMFLNJOAAGJBJJCEAHPMOJIMHNPNFNADKHMF.
                            Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[key].DMFLNJOAAGJBJJCEAHPMOJIMHNPNFNADKHMF(e.KeyEventRel == KeyEventRelEnum.JumpToPreviousError);
                            break;
                        }

                    case KeyEventRelEnum.HideCurrentBlock:
                        {
                            if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            {
                                break;
                            }
                            if (Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
                            {
                                break;
                            }
                            key = Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
                            if (!Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(key))
                            {
                                break;
                            }
                            // After the standard three-step guard, HideCurrentBlock runs
                            // MarkCurrentParagraph on the current tab's entry. HideSelectedLines
                            // and HideCurrentStatement below run
                            // CGPKOEJOAAFPFEDBJGLDKIHBFJPFKDONAKEP and
                            // NDLGMHFPHAIHNNIBKFHBJEEBKBEJBMFGBIGO on the same entry.
                            Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[key].MarkCurrentParagraph();
                            break;
                        }

                    case KeyEventRelEnum.HideSelectedLines:
                        {
                            if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            {
                                break;
                            }
                            if (Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
                            {
                                break;
                            }
                            key = Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
                            if (!Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(key))
                            {
                                break;
                            }
                            Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[key].CGPKOEJOAAFPFEDBJGLDKIHBFJPFKDONAKEP();
                            break;
                        }

                    case KeyEventRelEnum.HideCurrentStatement:
                        {
                            if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            {
                                break;
                            }
                            if (Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
                            {
                                break;
                            }
                            key = Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
                            if (!Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(key))
                            {
                                break;
                            }
                            Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[key].NDLGMHFPHAIHNNIBKFHBJEEBKBEJBMFGBIGO();
                            break;
                        }

                    case KeyEventRelEnum.QuitSearchOperation:
                        // Calls PerformClick on the cancelButton of the active side's panel, so
                        // the Click handlers attached to that button run.
                        if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            MGMEDDEGDIGIPGGKIFAJIGGDCDILMACJPFOF.cancelButton.PerformClick();
                        else
                            OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB.cancelButton.PerformClick();
                        break;

                    case KeyEventRelEnum.CloseGmsManager:
                        // Closes this main form.
                        Close();
                        break;

                    case KeyEventRelEnum.CloseAllTabsButCurrent:
                        // Passed to HBCGOALPMMGDPFAMCMDMFDIAAILBMLJLJJBP on Manager without
                        // testing the flag.
                        Manager.HBCGOALPMMGDPFAMCMDMFDIAAILBMLJLJJBP(this, null);
                        break;

                    case KeyEventRelEnum.SelectTreeView:
                        {
                            // Focus the file tree
                            if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            {
                                // The panel is shown before it is focused. The toggle is called
                                // only while the matching setting (the GDX one on the true side,
                                // the GMS one on the false side) is false, so a tree that is
                                // already visible is not hidden.
                                if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowTreeViewFileListGDXTrue)
                                {
                                    Manager.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.MMKLNPKMCCCAEPBCLGCHEKDDKNPKFBDPADFK(this, null);
                                }
                            }
                            else
                            {
                                if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowTreeViewFileListGMSTrue)
                                {
                                    Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.MMKLNPKMCCCAEPBCLGCHEKDDKNPKFBDPADFK(this, null);
                                }
                            }
                            // The focus target depends on whether
                            // LFIPLDJGBOGOGHKGNPJFMPFPOMEIONDEMLEF's
                            // IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() is the very object held in
                            // CPJJJFEFGIGIPAHDFAFOOIGBMBDNKKMBKFLI; ReferenceEquals compares
                            // identity, not contents. If they differ, mainLayout inside
                            // HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC gets focus; otherwise
                            // HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC itself does.
                            if (!ReferenceEquals(Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.LFIPLDJGBOGOGHKGNPJFMPFPOMEIONDEMLEF.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO(), Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.CPJJJFEFGIGIPAHDFAFOOIGBMBDNKKMBKFLI))
                            {
                                Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.mainLayout.Focus();
                            }
                            else
                            {
                                Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.Focus();
                            }
                            break;
                        }

                    case KeyEventRelEnum.SelectSetParVar:
                        {
                            // Focus the SetParVar list
                            if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            {
                                // As with the tree view, SetParVar is toggled only while its
                                // setting is false. Focus then goes to
                                // NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB inside
                                // FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP on the true side, or inside
                                // HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP on the false side.
                                if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowSetParVarGDXTrue)
                                {
                                    Manager.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.MNIJGCDFMGEIBEMHNANCJGDNIFCICANOFNCE(this, null);
                                }
                                Manager.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FABCLAHEJHAMKFNPACHBPHGGHIIJGPAFNDCP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.Focus();
                            }
                            else
                            {
                                if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowSetParVarGMSTrue)
                                {
                                    Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.MNIJGCDFMGEIBEMHNANCJGDNIFCICANOFNCE(this, null);
                                }
                                Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.NFKGOFLBANGNJNJCHKKELGKIANLMJAAALMEB.Focus();
                            }
                            break;
                        }

                    case KeyEventRelEnum.SelectSearchResults:
                        {
                            // Focus the search results
                            if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            {
                                // On the true side focusing is left entirely to FocusSearch, and
                                // none of the settings checks below apply.
                                Manager.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.FocusSearch();
                                break;
                            }
                            // The bottom bar and the search results are each toggled only while
                            // their setting is false, using the same calls as ShowHideBottomTab
                            // and ShowHideSearchResults, so neither is toggled when its setting is
                            // already true.
                            if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowBottomBarGMSTrue)
                            {
                                Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JAHKPEOLKBEFELCKFEMCMMNADKIPLHOPGCOD(this, null);
                            }
                            if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowSearchGMSTrue)
                            {
                                Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.FNNECFOKAHMKPKODGKABJOKOIIGCKCKIOHDA(this, null);
                            }
                            // ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL on
                            // IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP receives
                            // BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE here, and focus then moves to
                            // IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG. SelectErrors passes
                            // DDHBFACPNFBPFONGDNFOFOBNGCCPJMGLAFNM instead and focuses
                            // BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG.
                            Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE);
                            Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG.Focus();
                            break;
                        }

                    case KeyEventRelEnum.SelectErrors:
                        {
                            // Focus the error list
                            if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            {
                                // There is no true-side handling for errors, so this key does
                                // nothing while the flag is true.
                                break;
                            }
                            if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowBottomBarGMSTrue)
                            {
                                Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JAHKPEOLKBEFELCKFEMCMMNADKIPLHOPGCOD(this, null);
                            }
                            if (!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowErrorsGMSTrue)
                            {
                                Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HBGFBDHJPAONBMBCCCAIKHFPBGHKKEHCHMDG(this, null);
                            }
                            Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.DDHBFACPNFBPFONGDNFOFOBNGCCPJMGLAFNM);
                            Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.BKBELHNCPMKDEGHINHJLLMGMIMIMBJMELHCG.Focus();
                            break;
                        }

                    case KeyEventRelEnum.SelectWorkingArea:
                        if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            Manager.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.EditorCommand();
                        else
                            Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.EditorCommand();
                        break;

                    case KeyEventRelEnum.JumpToPreviousTab:
                        if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            Manager.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.NavigateBack();
                        else
                            Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.NavigateBack();
                        break;

                    case KeyEventRelEnum.JumpToNextTab:
                        if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            Manager.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.NavigateForward();
                        else
                            Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.NavigateForward();
                        break;

                    case KeyEventRelEnum.SplitScreen:
                        {
                            if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            {
                                break;
                            }
                            if (Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
                            {
                                break;
                            }
                            key = Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
                            if (!Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(key))
                            {
                                break;
                            }
                            var splitTab = Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[key];
                            // KLEIFLLDGJMOGFFMLPAPJGHNJDOIDDGFIFHK() decides what the three split
                            // cases do. SplitScreen calls JONEPNCJBDKOCAKNIBEAKKMMACMHJKPPBBEI
                            // only when it returns true, UnsplitScreen calls
                            // JHJNFOCCFLMJLKMINHOBLJPPKDOACBKOBKAG only when it returns false, and
                            // SplitAndUnsplitScreen calls whichever one matches, so one of the two
                            // always runs there.
                            if (splitTab.KLEIFLLDGJMOGFFMLPAPJGHNJDOIDDGFIFHK())
                            {
                                splitTab.JONEPNCJBDKOCAKNIBEAKKMMACMHJKPPBBEI(this, null);
                            }
                            break;
                        }

                    case KeyEventRelEnum.ChangePrimaryScreen:
                        {
                            if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            {
                                break;
                            }
                            if (Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
                            {
                                break;
                            }
                            key = Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
                            if (!Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(key))
                            {
                                break;
                            }
                            // Calls GIIFDJCDGHOJHLHPBKKBBPDLMKDCOHHJBHMF on the current tab's
                            // entry, with this form as sender.
                            Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[key].GIIFDJCDGHOJHLHPBKKBBPDLMKDCOHHJBHMF(this, null);
                            break;
                        }

                    case KeyEventRelEnum.SecondaryPageDown:
                        {
                            if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            {
                                break;
                            }
                            if (Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
                            {
                                break;
                            }
                            key = Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
                            if (!Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(key))
                            {
                                break;
                            }
                            var pageTab = Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[key];
                            // The scroll bar is taken from the entry's
                            // BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG member, while the member
                            // enabled afterwards comes from DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.
                            var scrollBar = pageTab.BGOOOGMIHKALJLBDINMAOLJCMILPGGKLLNFG.ADOOIOIBJOBKACJJLNMACNLJGFEJBPAJBPHA;
                            // Advances one LargeChange step, clamped to Maximum. With Value 90,
                            // LargeChange 20 and Maximum 100, Min(110, 100) gives 100, so repeated
                            // presses stop at the end instead of overshooting.
                            scrollBar.Value = GmsManager.MathBase.Min(scrollBar.Value + scrollBar.LargeChange, scrollBar.Maximum);
                            // Enables PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG once the scroll value
                            // has been set, on every press that gets past the guards, even when
                            // the value was already at Maximum.
                            pageTab.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
                            break;
                        }

                    case KeyEventRelEnum.UnsplitScreen:
                        {
                            if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            {
                                break;
                            }
                            if (Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
                            {
                                break;
                            }
                            key = Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
                            if (!Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(key))
                            {
                                break;
                            }
                            var unsplitTab = Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[key];
                            if (unsplitTab.KLEIFLLDGJMOGFFMLPAPJGHNJDOIDDGFIFHK())
                            {
                                // Returns when the entry reports true, so
                                // JHJNFOCCFLMJLKMINHOBLJPPKDOACBKOBKAG runs only in the false
                                // state. Return and break have the same effect here.
                                return;
                            }
                            unsplitTab.JHJNFOCCFLMJLKMINHOBLJPPKDOACBKOBKAG(this, null);
                            break;
                        }

                    case KeyEventRelEnum.SplitAndUnsplitScreen:
                        {
                            if (Manager.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                            {
                                break;
                            }
                            if (Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
                            {
                                break;
                            }
                            key = Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
                            if (!Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(key))
                            {
                                break;
                            }
                            var toggleTab = Manager.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[key];
                            // A true result runs JONEPNCJBDKOCAKNIBEAKKMMACMHJKPPBBEI and a false
                            // one runs JHJNFOCCFLMJLKMINHOBLJPPKDOACBKOBKAG, which combines the
                            // two cases above into one key.
                            if (toggleTab.KLEIFLLDGJMOGFFMLPAPJGHNJDOIDDGFIFHK())
                            {
                                toggleTab.JONEPNCJBDKOCAKNIBEAKKMMACMHJKPPBBEI(this, null);
                            }
                            else
                            {
                                toggleTab.JHJNFOCCFLMJLKMINHOBLJPPKDOACBKOBKAG(this, null);
                            }
                            break;
                        }

                    default:
                        // Unlisted values are ignored, and nothing is logged for them.
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the guards or handlers is passed to
                // ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG with the text "Error 0233",
                // Severity.Normal and false. It is not rethrown, so the press ends after logging.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 0233", GmsManager.Severity.Normal, false);
            }
        }
        #endregion
    }
}
