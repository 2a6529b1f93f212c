using System;
using System.IO;
using Eto.Forms;
using Eto.Drawing;
using GmsManager;

namespace TextEditing
{
    internal partial class DocumentTab : WorkspaceCore.TextPassBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void HLOEFAFFDKIJCCDDLINFLLJKKACIMBINKADO(Eto.Forms.MouseEventArgs mouseArgs)
        {
            // The first call runs only when the flag is set and both objects exist; the
            // first-object call below does not depend on the flag.
            if (FCFPPNHDCDNFOPOGKBFJPHMCOMCIFCLAKIEC)
            {
                if (OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() != null && DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN != null)
                {
                    DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BIHNFDBPCKFCLLFLPBGBBDJHOPHGLEBNMBPN.BODHFPKHIIHGNCKPBAONICPJFECKOGEAIMKL();
                }
            }
            if (OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() != null && OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM != null)
            {
                OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM.KPOMIMBBKIFCFDNMFOKNGHJBJLEAGFOIKEKK(OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF(), this);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void HandleDragOver(object sender, Eto.Forms.DragEventArgs dragArgs)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void JKCMFKINBFPFPIENICMPPMEBHLIKMOMBGBKO(object sender, EventArgs eventArgs)
        {
            try
            {
                // Hilfe anzeigen
                HelpKlasse.ShowHelp(this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, "https://docs.example/documentation/editor/");
            }


            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error TB1088", GmsManager.Severity.Normal);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void FJOLINLJKFDACIKOMMKPJECLPAILANJGJDIG(object sender, EventArgs eventArgs)
        {
            try
            {
                // Selects the whole text: the anchor goes to line 0, column 0 and the caret to
                // the last line. The first index counts lines from 0, so with
                // 10 lines it becomes 9. The column is set to that line's length, which places the
                // caret after its last character. If the line list is empty, Count - 1 is -1 and
                // the indexer throws; the catch logs TB1089.
                this.ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO = false;
                this.KGHELKCNLNHDGPPGJBGPIIHGCPGJGGOBOLIN(false);
                this.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = 0;
                this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = 0;
                this.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1;
                this.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1].Length;
                this.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = this.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC;

                // The argument is the first field minus the method result plus 2. For example, 100
                // - 30 + 2 gives 72.
                this.GGGNNDCGMMCCHMEHONCCDLJFMDDFAEFHGEFN(this.EIOALJMGFNNKCJAPAAAAGPFALNEGOJFABJNI -
                    this.EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() + 2);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error TB1089", GmsManager.Severity.Normal);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual void DOOLJIJAPNDFIACDBLBCEEFBODGMNIHKOHCC(Eto.Forms.MouseEventArgs mouseArgs, int column, int row)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GKNKDPDIBPCIGOODOOBPCPIPJJNEKPHABDJJ(object sender, EventArgs eventArgs)
        {
            try
            {
                // The control is disabled before writing. In the first-object branch it is not
                // re-enabled, and neither is it if the write throws.
                this.KPPAIDINALLEDKFODGALCKHEFNGBAOKNMDPJ.Enabled = false;

                if (OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() != null)
                {
                    // This call runs before the write, so its effect comes first, and any
                    // exception from it skips the write.
                    OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().CHHNEKGNILMBCMJMEPNCLIPGLBCDDEJEIELB();

                    // The whole line list is written in the shared text encoding, replacing the
                    // file.
                    System.IO.File.WriteAllLines(this.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM, this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.GDCOLFMJCAMBAHJOCAEDIJLMDFFCGMLOJFJM(), GmsManager.Base.TextFileFormatEncoding);
                    OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().EEIEENFGHJKFPDCMAPFHDEIBLMBDFAMANLGL.Enabled = true;
                }

                else
                {
                    System.IO.File.WriteAllLines(this.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM, this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.GDCOLFMJCAMBAHJOCAEDIJLMDFFCGMLOJFJM(), GmsManager.Base.TextFileFormatEncoding);
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.bdv(ex, "Error 15105", this, GmsManager.Severity.Normal, true);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void KIDLEHFENDKJODGCJEJDMGJMHJGGFDENKAPI(object sender, EventArgs eventArgs)
        {
            try
            {
                if (OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() != null)
                {
                    if (OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM != null)
                    {
                        // The control is disabled before the reload call on the first object. If
                        // the reload throws, the catch disables it again before logging.
                        this.OGKHMJDMBGLPNOGEEJILOLPPBHEJDIIHOFEH.Enabled = false;
                        OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().AFPCCMDHDELCBDIGBPPFOMCFJMBHKCDFLGAM.KPOMIMBBKIFCFDNMFOKNGHJBJLEAGFOIKEKK(OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF(), this);
                        LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.PKIOFAAMJLIPLEKCJGLEACEFAIEMPOEMIPIK(true, false);
                    }
                }
            }


            catch (Exception ex)
            {
                // If the control is null, the exception is swallowed without logging.
                if (this.OGKHMJDMBGLPNOGEEJILOLPPBHEJDIIHOFEH != null)
                {
                    this.OGKHMJDMBGLPNOGEEJILOLPPBHEJDIIHOFEH.Enabled = false;
                    AppShell.ErrorLog.bdv(ex, "Error 15106", this, GmsManager.Severity.Normal, false);
                }
            }
        }
        /// <summary>
        /// Polls the watched data file. The timer is switched off at entry and switched on again
        /// only on the paths that keep waiting, so a slow tick never re-enters while the previous
        /// one is still running.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BPOFNINFCNJBCKFMOGEDDMKOJEIDFAEKHKCE(object sender, EventArgs eventArgs)
        {

            try
            {
                // A tick that arrives after the timer was already turned off does nothing.
                if (!this.OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.Enabled) return;

                this.OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.Enabled = false;

                // Every tick adds one to the counter. A missing file is tolerated for the first
                // four ticks; only from the fifth tick on is it treated as gone, so a file that is
                // replaced by delete-then-write does not look lost.
                bool lockExists = false;
                // Inc the error counter
                this.KALOCDFBJMJPPELOFDIGKELMJFNCONKKNECA += 1;

                // File exists?
                if (!System.IO.File.Exists(this.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC))
                {
                    // Wait a few ticks before the error counter starts
                    if (this.KALOCDFBJMJPPELOFDIGKELMJFNCONKKNECA > 4)
                    {
                        try
                        {
                            // The process on the first object counts as holding the file while it
                            // has not exited. Any exception while reading it, including a null
                            // first object, is swallowed and treated as no holder.
                            if (OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().FLDBPDFOAHBMDGDACHJOCPEPPDFMOCNCHOCA != null)
                            {
                                if (!OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().FLDBPDFOAHBMDGDACHJOCPEPPDFMOCNCHOCA.HasExited)
                                {
                                    lockExists = true;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }

                        if (lockExists)
                        {
                            // The holder is still running, so the tick re-arms the timer and keeps
                            // waiting. The counter is not reset, so it keeps climbing past 4 until
                            // the holder exits.
                            this.OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.Enabled = true;
                            return;
                        }
                        else
                        {
                            this.OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.Enabled = false;

                            // The holder is gone, so the counter restarts at 0. If the file is
                            // still missing after that, the flag is set and the tick returns
                            // without asking the user, leaving the timer off.
                            this.KALOCDFBJMJPPELOFDIGKELMJFNCONKKNECA = 0;

                            // After the error counter expires, check the file again
                            if (!File.Exists(this.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC))
                            {
                                PIOJNILNLOMKPKAEMPPJGBPNHPLMIPFCEALM = true;
                                return;
                            }

                        }

                    }
                    else
                    {
                        // Fewer than five ticks have passed, so the timer is re-armed for another
                        // check without any prompt.
                        this.OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.Enabled = true;
                        return;
                    }

                }

                // Disable the watch timer
                this.OOCHGABCBGJJKIGFFEHFNPEIPJNGLJPKPHIA.Enabled = false;
                // From here on the file exists (or reappeared), so the counter is cleared and the
                // timer stays off until something switches it on again.
                this.KALOCDFBJMJPPELOFDIGKELMJFNCONKKNECA = 0;

                // --- auf keinen Fall nach den Eintragen fragen, wenn nicht verbunden ist ---
                DialogResult result = DialogResult.Cancel;

                // When this flag is set, the refresh runs without a dialog. That happens only when
                // the shared control-file setting is on and the matching entry's timer is running,
                // its process has exited, or its process is null. Any exception here, such as a
                // missing key or a null entry, leaves the flag false, so the user is asked.
                bool disableBaseWatchNotificationTrue = false;

                // No prompt is shown unless the object exists and its flag is true.
                if ((this.LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK != null) && (this.LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK.GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP))
                {
                    if (OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF() != null)
                    {

                        if (this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD))
                        {
                            try
                            {
                                if (GmsManager.BaseUni.SteuerungsDateiInformationen.DisableBaseWatchNotificationTrue)
                                {
                                    if (this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD].DBMMJNOKDLGACMICKOCELMBPOBJILMJLGLPK.Enabled)
                                    {
                                        disableBaseWatchNotificationTrue = true;
                                    }
                                    else
                                    {
                                        if (this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD].FLDBPDFOAHBMDGDACHJOCPEPPDFMOCNCHOCA.HasExited)
                                        {
                                            disableBaseWatchNotificationTrue = true;
                                        }
                                        else
                                        {
                                            if (this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF().KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD].FLDBPDFOAHBMDGDACHJOCPEPPDFMOCNCHOCA == null)
                                            {
                                                disableBaseWatchNotificationTrue = true;
                                            }
                                        }

                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
                if (disableBaseWatchNotificationTrue)
                {
                    result = DialogResult.Yes;
                }
                else
                {
                    // The dialog is marshalled onto the UI thread, because the timer may fire off
                    // it. The result is captured through the closure and defaults to Cancel when
                    // none of the branches set it.
                    this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.SyncWithUI(delegate () { result = MessageBox.Show(this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, "I changed the content of the database. Do you want to update the data tables in the data view?", "Newer file in the database detected!", MessageBoxButtons.YesNo, MessageBoxType.Question, MessageBoxDefaultButton.Yes); });
                }


                if (result == DialogResult.Yes)
                {
                    this.BCIBFBNAHIMPDENDGONNIKNGJFKPOMCKGEAM();
                }
                else
                {
                    // On No, the same flags and timer are set as in DatabaseFile_Changed, so the
                    // data view stays marked as stale.
                    this.LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK.ALBCMPODONKHJBFIBONFLPMBGMJGEPJKABBP = true;
                    this.LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK.GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP = true;
                    this.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
                }

                // This flag is set whether the answer was Yes or No, so the current change counts
                // as handled.
                PIOJNILNLOMKPKAEMPPJGBPNHPLMIPFCEALM = true;
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.bdv(ex, "Error 15107", this, GmsManager.Severity.Normal, false);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void HNCMCPBMIGLFGEJKGCBGDPPHHECDHOIKCDAJ(object sender, GmsManager.FileSystemEventArgs e)
        {
            try
            {
                // File-system events arrive off the UI thread: the watch timer, which asks the
                // user, is (re)started on the UI thread, once per burst of events.
                DocumentWatchTimerRestart change = new DocumentWatchTimerRestart { e = e, qi = this };
                this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.SyncWithUI(change.qj);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.bdt(ex, "Error 15107", this, GmsManager.Severity.Normal);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual void HideTimer_Tick(object sender, EventArgs eventArgs)
        {
            try
            {
                if (this.NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD != null)
                {
                    if (this.NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.Visible)
                    {
                        // The flag is set only when the panel was actually visible at the moment
                        // it gets hidden.
                        this.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.NPFBNIBIJBHLAJNJKCKKECFOCJGDDKNOJBGB = true;
                        this.NGCIIPCOCOGOFJNLDBLKFNKHLJCAEGNBMEDD.Visible = false;
                    }
                }

                // This timer is one-shot: it turns itself off and then switches the other timer
                // on.
                this.JENAMJBAHMGAENACNFIGAHDGMFOLNFNJGNFD.Enabled = false;


                this.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;

            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.bdt(ex, "Error 14801", this, GmsManager.Severity.Normal);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType CMIMNDNCKLFGPFNLPFDCDNEHELJHGDEMHKEP(
            GmsManager.EventPositionUndKeyOderChar keyEvent, ref bool handled, ref String message, ref bool foundAfter, ref bool nothingFound, ref bool wrapped, ref int foundAtSelection, ref int selectionLength, bool silent, out System.Exception exception)
        {
            exception = null;

            try
            {
                // When the check is false, the key is ignored and the method reports none, leaving
                // all ref values as they were.
                if (CMKAFHLIOLKIIBLAFMAJOLGAPEIHCEDKKFJI())
                {
                    if (keyEvent.EventType == GmsManager.EventType.KeyDownBinding)
                    {
                        // Both branches cast EventArgs to KeyEventArgs. Any other type throws
                        // InvalidCastException, which the catch turns into EventError with the
                        // message "Error 14904a".
                        Eto.Forms.KeyEventArgs keyArgs = (Eto.Forms.KeyEventArgs)keyEvent.EventArgs;
                        if (this.PEGNJOIJLGNKHMFLMLJIJMFHGPLINCDNDMLJ(
                                ref keyArgs,
                                keyEvent.ControlPressed,
                                ref handled,
                                ref foundAfter,
                                ref nothingFound,
                                ref wrapped,
                                ref foundAtSelection,
                                ref selectionLength,
                                silent,
                                ref message) == GmsManager.ErrorType.none)
                        {
                            return GmsManager.ErrorType.none;
                        }
                        // Any non-none result from the handler is collapsed into EventError.
                        return GmsManager.ErrorType.EventError;

                    }
                    else
                    {
                        Eto.Forms.KeyEventArgs keyArgs = (Eto.Forms.KeyEventArgs)keyEvent.EventArgs;
                        if (this.PEGNJOIJLGNKHMFLMLJIJMFHGPLINCDNDMLJ(
                                ref keyArgs,
                                keyEvent.ControlPressed,
                                ref handled,
                                ref foundAfter,
                                ref nothingFound,
                                ref wrapped,
                                ref foundAtSelection,
                                ref selectionLength,
                                silent,
                                ref message) == GmsManager.ErrorType.none)
                        {
                            return GmsManager.ErrorType.none;
                        }
                        return GmsManager.ErrorType.EventError;
                    }
                }
                else
                {
                    return GmsManager.ErrorType.none;
                }
            }
            catch (Exception ex)
            {
                // The exception is handed back through the out parameter rather than logged, and
                // the message is overwritten with the error code.
                message = "Error 14904a";
                exception = ex;
                return GmsManager.ErrorType.EventError;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType MDANGKGDKAIMCNLNGBIAEFJJOFMIFJKKIBMH(string text, bool optionA, bool optionB, ref bool foundAfterw, ref bool ifNothingFound, ref int foundAtSelection, ref int selectionLength, bool murmel, ref string msg)
        {
            try
            {
                if (CMKAFHLIOLKIIBLAFMAJOLGAPEIHCEDKKFJI())
                {

                    JNCPNNGJEEKPFEBCPOIELLBOJGNHCNFGDAGE(text,
                        optionA,
                        optionB,
                        ref foundAfterw,
                        ref ifNothingFound,
                        ref foundAtSelection,
                        ref selectionLength,
                        murmel);

                    // None is returned whatever the search reports; only an exception yields
                    // EventError.
                    return GmsManager.ErrorType.none;
                }
                else
                {
                    return GmsManager.ErrorType.none;
                }
            }
            catch (Exception)
            {
                msg = "Error 14903a";
                return GmsManager.ErrorType.EventError;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void CBFMINOLPBCCDPJLPKCBMDCAOHBKJGHOLPEC(GmsManager.EventPositionUndKeyOderChar keyEvent, ref bool handled)
        {
            try
            {
                if (CMKAFHLIOLKIIBLAFMAJOLGAPEIHCEDKKFJI())
                {
                    Eto.Forms.KeyEventArgs eKeyUp = (Eto.Forms.KeyEventArgs)keyEvent.EventArgs;

                    this.KLPJDBCFLLPLJLFEDJHDMJIDLOFMDAIKHCMC(
                            eKeyUp,
                            keyEvent.ControlPressed,
                            ref handled);
                    return;
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                // The error is logged only when the inner object exists; otherwise the exception
                // is dropped silently.
                if (this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH != null)
                {
                    AppShell.ErrorLog.bdt(ex, "Error 14905a", this, GmsManager.Severity.Normal);
                }
            }
        }

    }
}
