/*
 * Handles teardown, folder and tab events, back/forward navigation and mouse presses for a tab
 * strip drawn on a canvas. The dispose routine is guarded by a flag, so only its first completed
 * call does any work. That call detaches handlers from three objects with an Elapsed event, from
 * the canvas and from the tab collection, then clears a field on each collection item. Folder
 * add/remove notifications, tab activation, history navigation and right-clicks each end by
 * setting Enabled to true on the same Elapsed-event object. Navigation moves a history object,
 * finds the tab matching its current entry and raises FolderSelected with that tab as sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Eto.Drawing;
using Eto.Forms;
using Keys = Eto.Forms.Keys;
using Point = Eto.Drawing.Point;
using GmsManager;

namespace TabStrips
{
    internal partial class TabStrip
        {
            /// <summary>
            /// Follows the dispose pattern. The flag makes repeated calls return at once. Managed
            /// cleanup runs only when disposing is true, but the flag is set either way, so a call
            /// with false still blocks all later cleanup.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)] private void PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB(bool disposing)
        {
            if (LABNJJILCIPFGEJOPPINHNMDCJNLGCDFOFLA)
                {
                    return;
                }
            if (disposing)
                {
                    if (DAHIFCMKPIGLJFBHGOAIMECEBCNCKJBKMDPC != null)
                        {
                            // The handler is detached before Dispose. Removing with a fresh
                            // delegate works because delegate removal matches on target and
                            // method, not on the instance.
                            DAHIFCMKPIGLJFBHGOAIMECEBCNCKJBKMDPC.Elapsed -= new System.EventHandler<System.EventArgs>(BIHIPMLJAONKAJPOCLNPIOOAPMNDNCPIEOPL);
                            DAHIFCMKPIGLJFBHGOAIMECEBCNCKJBKMDPC.Dispose();
                        }
                    if (FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN != null)
                        {
                            FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Elapsed -= new System.EventHandler<System.EventArgs>(KDGDMMBDOOJJNFMGFFAIODKOFGCGGDHDDDAL);
                            FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Dispose();
                        }
                    if (FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK != null)
                        {
                            // The canvas only loses its five handlers here; it is not disposed by
                            // this routine.
                            FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.MouseMove -= new System.EventHandler<Eto.Forms.MouseEventArgs>(KAOIAJFLJMDHPFNKCNILMAENKODICGNCEICI);
                            FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.MouseLeave -= new System.EventHandler<Eto.Forms.MouseEventArgs>(CFGFGMMALNAGBIOGLJEPBOEHCMEMHLDCEJAN);
                            FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.MouseDown -= new System.EventHandler<Eto.Forms.MouseEventArgs>(OnCanvasMouseDown);
                            FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.MouseUp -= new System.EventHandler<Eto.Forms.MouseEventArgs>(FCHLHEOBCKNDNFCJKEPGBNGCLHCPDMAKBNLM);
                            FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.SizeChanged -= new System.EventHandler<System.EventArgs>(HCDPMBCJOPGJCNHOCOGNDKJMGIIDHFODDBHL);
                        }
                    if (MIHGDLMOAONKJHOHOKOLJONFDKKILFDONBPJ != null)
                        {
                            MIHGDLMOAONKJHOHOKOLJONFDKKILFDONBPJ.Elapsed -= new System.EventHandler<System.EventArgs>(HOGFHJEDOGFPMHPBJCKMPPBLAMMEHKDHGMMD);
                            MIHGDLMOAONKJHOHOKOLJONFDKKILFDONBPJ.Dispose();
                        }
                    if (JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE != null)
                        {
                            // The change handler is removed first, so no add/remove notification
                            // can reach this strip while the loop clears the field on each item.
                            JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.LGAJIFODEFMMHBNILIJGLAACPOGNANMBDPNI -= new System.EventHandler<TabAddedRemovedEventArgs>(OnFoldersChanged);
                            for (int index = 0; index < JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count; index = index + 1)
                                {
                                    JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[index].LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP = null;
                                }
                        }
                }
            // The flag is set only after cleanup ends, so an exception partway through leaves it
            // unset and a later call runs the cleanup again.
            LABNJJILCIPFGEJOPPINHNMDCJNLGCDFOFLA = true;
        }
            /// <summary>
            /// Dispatches on the added-or-removed kind in the event args. An addition calls one
            /// handler, calls a second method with true, then enables the shared Elapsed object. A
            /// removal calls a single handler. Any other value does nothing. Exceptions are logged
            /// under "Error 13503b" rather than rethrown.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)] private void OnFoldersChanged(object sender, TabAddedRemovedEventArgs e)
        {
            try
                {
                    switch (e.JJHAHNKDOJPGPOHGGBOOHHFOGMIDANLEHKNF)
                    {
                        case GaldalorManager.AddedOderRemoved.Added:
                            BEGCFCAJOHHMPMECLCKFGAJEABIBPIHAIOEA(sender, e);
                            GPFJCOMGJHDNGBMOAIJCMANLOMMECJFKDHGG(true);
                            FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
                            break;
                        case GaldalorManager.AddedOderRemoved.Removed:
                            JPODEINGCLABLIPDMLCDGNKCJMDEIELAAKFC(sender, e);
                            break;
                    }
                }
                catch (System.Exception ex)
                {
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 13503b", GaldalorManager.Severity.Normal, false);
                }

            return;
        }
            [MethodImpl(MethodImplOptions.NoInlining)] internal void OnTabActivated(object sender, System.EventArgs e)
        {
            try
                {
                    // If sender is not a StripTab, the cast throws, and the catch below logs the
                    // exception under "Error 13600".
                    StripTab tab = (StripTab)sender;

                    // The content is replaced only when the value is non-null; otherwise whatever
                    // the content host already shows stays in place.
                    if ((IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().EILLHFIFNEEENJCBLHNCLDNLAIIAGAPJOFHE != null))
                    {
                        EFCLKLDEFLPHIKGKPDFKBPHBJAKJJGPEFMEP.Content = IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().EILLHFIFNEEENJCBLHNCLDNLAIIAGAPJOFHE;
                    }

                    // Only the two control types tested here forward the activation; any other
                    // type goes straight to enabling the shared object.
                    if (NGPKELJFBMCDPMMMEJLIPPICLEBJMONICMBG() == GaldalorManager.TabControlTyp.MitKreuzGALDALOR)
                        {
                            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NKDNJIHBCJFHFJKMKFMKBDHAHHKPJDPDNGJJ(sender, e);
                        }
                    else if (NGPKELJFBMCDPMMMEJLIPPICLEBJMONICMBG() == GaldalorManager.TabControlTyp.Multiselect)
                        {
                            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.HLKAILPPEFGOPAIBBHFLAEPAKHPBPMCFKPGA(sender, e);
                        }

                    FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
                    return;
                }
                catch (System.Exception ex)
                {
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 13600", GaldalorManager.Severity.Normal, true);
                }

            return;
        }

        /// <summary>
        /// Custom accessors update the backing delegate without a lock. Each pass reads the field,
        /// builds a combined delegate and stores it with CompareExchange only if the field still
        /// holds the value read. If another thread changed it in between, CompareExchange returns
        /// the newer value, the references differ, and the loop retries with it.
        /// </summary>
        internal event System.EventHandler<SelectedEntryChangedEventArgs> FolderSelected
            {
                [MethodImpl(MethodImplOptions.NoInlining)]add
                {
                    System.EventHandler<SelectedEntryChangedEventArgs> localEventHandler;
                    System.EventHandler<SelectedEntryChangedEventArgs> current = LMKCFFNIMMOJGBCFCOMDCHCDLJDCNCNLPBLJ;
                    do
                    {
                        localEventHandler = current;
                        System.EventHandler<SelectedEntryChangedEventArgs> combined = (System.EventHandler<SelectedEntryChangedEventArgs>)System.Delegate.Combine(localEventHandler, value);
                        current = System.Threading.Interlocked.CompareExchange(ref LMKCFFNIMMOJGBCFCOMDCHCDLJDCNCNLPBLJ, combined, localEventHandler);
                    } while ((object)current != (object)localEventHandler);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]remove
                {
                    System.EventHandler<SelectedEntryChangedEventArgs> localEventHandler;
                    System.EventHandler<SelectedEntryChangedEventArgs> current = LMKCFFNIMMOJGBCFCOMDCHCDLJDCNCNLPBLJ;
                    do
                    {
                        localEventHandler = current;
                        // Delegate.Remove returns the list unchanged when value is not in it, and
                        // null when the last handler is removed, which is what the null check
                        // before invocation relies on.
                        System.EventHandler<SelectedEntryChangedEventArgs> reduced = (System.EventHandler<SelectedEntryChangedEventArgs>)System.Delegate.Remove(localEventHandler, value);
                        current = System.Threading.Interlocked.CompareExchange(ref LMKCFFNIMMOJGBCFCOMDCHCDLJDCNCNLPBLJ, reduced, localEventHandler);
                    } while ((object)current != (object)localEventHandler);
                }
            }

            /// <summary>
            /// Points the selected index at the tab that matches the history's current entry. With
            /// no current entry, the index becomes 0 if any tabs exist and is left as is otherwise.
            /// With an entry, null items are skipped and the first tab whose field equals the
            /// entry's field by == is chosen. If none matches, the method returns without raising
            /// FolderSelected or enabling the shared object.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)] private void FOGJLJJPNHCKNNEBGENHCEAIJPGEGAINHMHO()
        {
            if (NEEDCOGBPIKLIEFPBCFKBFJJFLBNIEHONLCK.GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH == null)
            {
                if (JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count > 0)
                {
                    PBBKLMGCLIDCHFLIAJPGKHHMGIPOPGIBLANM = 0;
                }
            }
            else
            {
                bool found = false;
                for (int index = 0; index < JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count; index = index + 1)
                    {
                        if (JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[index] == null)
                        {
                            continue;
                        }
                        if (JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[index].GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD == NEEDCOGBPIKLIEFPBCFKBFJJFLBNIEHONLCK.GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD)
                        {
                            PBBKLMGCLIDCHFLIAJPGKHHMGIPOPGIBLANM = index;
                            found = true;
                            break;
                        }
                    }

                if (!found)
                {
                    return;
                }
            }

            // An index of -1 or below means nothing is selected. The event is raised with the tab
            // as sender and null event args.
            if (PBBKLMGCLIDCHFLIAJPGKHHMGIPOPGIBLANM > -1 && LMKCFFNIMMOJGBCFCOMDCHCDLJDCNCNLPBLJ != null)
            {
                LMKCFFNIMMOJGBCFCOMDCHCDLJDCNCNLPBLJ(JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[PBBKLMGCLIDCHFLIAJPGKHHMGIPOPGIBLANM], null);
            }

            FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
            return;
        }

            /// <summary>
            /// Moves forward only when the history's check returns true, then re-selects the tab
            /// for the new entry.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)] internal void NavigateForward()
        {
            if (NEEDCOGBPIKLIEFPBCFKBFJJFLBNIEHONLCK.MBOCNLIMJCIKEONBNJOPHBDBDNGJBCCLOGEN())
            {
                NEEDCOGBPIKLIEFPBCFKBFJJFLBNIEHONLCK.IGCEGGBMKKGBNDKBBMPNEHGFABBOMPJMMLCE();
                FOGJLJJPNHCKNNEBGENHCEAIJPGEGAINHMHO();
            }

            return;
        }

            /// <summary>
            /// Mirror of NavigateForward: the check, then the backward move, then re-selecting the
            /// matching tab.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)] internal void NavigateBack()
        {
            if (NEEDCOGBPIKLIEFPBCFKBFJJFLBNIEHONLCK.LFAOGKCLEKMBLCOFFOEOFCONKBKHNMLNHANC())
            {
                NEEDCOGBPIKLIEFPBCFKBFJJFLBNIEHONLCK.PCKHHHOKFMAHJAMDBHLJBGLCPNGCDMEDDCIC();
                FOGJLJJPNHCKNNEBGENHCEAIJPGEGAINHMHO();
            }

            return;
        }

            /// <summary>
            /// Records which tab and row a press hits, then decides what the press does based on
            /// platform, control type and button.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)] private void OnCanvasMouseDown(object sender, Eto.Forms.MouseEventArgs e)
        {
            TabStrip.StripTab clickedTab = default(TabStrip.StripTab);
            try
                {
                    if (JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE == null)
                    {
                        return;
                    }

                    // Reset before hit-testing, so an early return leaves no stale x position from
                    // a previous press.
                    LOCPAHJILLDKHBJPPBAOOIMLHCELFBADIPGC = -1;
                    IIMOHCNCJABEIOGDMOJDGIEJPBCADPKJABHF();
                    DKOEBJFLNIKKKMDIIOKMCADJHCKNFMLCLHCF = MNOGAJMFPJEFHCMEGADLFDAFPFOFHCLOPDFE(e);
                    // A press on a tab's header brings that tab to the front.
                    if (DKOEBJFLNIKKKMDIIOKMCADJHCKNFMLCLHCF != null) ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(DKOEBJFLNIKKKMDIIOKMCADJHCKNFMLCLHCF);
                    // The second hit-test only sets the clicked-tab field; a null result clears it
                    // and ends handling with the row index at -1.
                    clickedTab = HHICFPAPMFLCPFLJGHHEKBJJJPKHFIKPILLG(e);
                    if (clickedTab != null)
                    {
                        MJGGDCONICFBJIKPCOOPJGJEJLEHCIILMKPM = clickedTab;
                    }
                    else
                    {
                        MJGGDCONICFBJIKPCOOPJGJEJLEHCIILMKPM = null;
                    }

                    if (MJGGDCONICFBJIKPCOOPJGJEJLEHCIILMKPM == null)
                    {
                        LODKJCMAKAPMIGFMJAMJOKEJGGBDCJDNBJAM = -1;
                        return;
                    }

                    // Converts the y position into a row index and clamps it to the other
                    // collection's range. For example, Y 47 with offset 7 and height 20 gives 2;
                    // with two entries it is clamped to 1. With an empty collection, Min yields -1
                    // and Max then raises it to 0.
                    LODKJCMAKAPMIGFMJAMJOKEJGGBDCJDNBJAM = (e.Y - FNEBDHBOLBNNEFHNJCNBCEEKKFCHPHMKAECN) / IHLIIBKOAIEEPGMIKOLBJNFLINIDELBLOGJI;
                    LODKJCMAKAPMIGFMJAMJOKEJGGBDCJDNBJAM = System.Math.Max(System.Math.Min(LODKJCMAKAPMIGFMJAMJOKEJGGBDCJDNBJAM, KOHCPINDFPHEIHCDJJNCHCJEAFAFLKNJHJFG.Count - 1), 0);
                    // On Linux only the hit-test state and the selection above are recorded; no
                    // further press handling happens.
                    if (GaldalorManager.Base.FileSystem == GaldalorManager.FileSystemEnum.Linux)
                    {
                        return;
                    }

                    // Control types in this set get their own press handling, which skips both the
                    // right-click path and the code below.
                    if (GaldalorManager.Base.TabControlMitKreuzHash.Contains(NGPKELJFBMCDPMMMEJLIPPICLEBJMONICMBG()))
                    {
                        DOGJBGCCKJPOBFCCFIHLNDPJPAKFCHJPKNNM();
                        return;
                    }

                    // On the alternate button, hit-testing is repeated and a hit tab is brought to
                    // the front. Otherwise the press only resets state.
                    if (e.Buttons == Eto.Forms.MouseButtons.Alternate)
                    {
                        EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC = MNOGAJMFPJEFHCMEGADLFDAFPFOFHCLOPDFE(e);
                        if (EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC != null)
                        {
                            ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC);
                            FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
                        }

                        return;
                    }

                    // The press x position is stored before showing the item on the canvas, as the
                    // reset at the top of the method shows this field tracks the current press.
                    LOCPAHJILLDKHBJPPBAOOIMLHCELFBADIPGC = e.X;
                    MCFKDOPDINADFLFEMGBKKHMKDDPKFDLJLEGM.Show(FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK);
                }
                catch (System.Exception ex)
                {
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 13602", GaldalorManager.Severity.Normal, true);
                }

            return;
        }
    }
}
