/*
 * Event handlers for the main window: focus changes, dropping files onto the form, the start
 * dialog that can switch to another project file, menu actions (license, about, copy/cut/paste,
 * standard solvers, command prompt, process overview), closing the window, and switching or
 * commanding the gms and gdx editors. Most handlers wrap their work in try/catch and hand any
 * exception to ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG with a code or message, so a failure
 * stays inside the handler. The project object KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH and the file
 * name held in FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE are the
 * state most handlers share. Two ErrorType fields act as latches for the drag handlers, so
 * repeated failures are logged once until a success resets them.
 */
#pragma warning disable MEN012 // Code block has Complexity
#pragma warning disable 1591
#pragma warning disable 612
#pragma warning disable 1574
#pragma warning disable 219

using System;
using System.ComponentModel;
using Eto.Forms;
using System.IO;
using GmsManager;
using System.Management;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace AppShell
{
    internal partial class MainForm : MainFormKlasse
    {
        /// <summary>
        /// Adds nothing to the base behaviour; it only forwards the event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnLostFocus ( EventArgs a )
        {
            base.OnLostFocus(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnGotFocus ( EventArgs a )
        {
            try
            {
                // TimerAndSetupsBegin runs before the base handler, so if it throws,
                // base.OnGotFocus is skipped and the error is logged as MF1085 with the last flag
                // false.
                TimerAndSetupsBegin();

                base.OnGotFocus(a);
            }
            catch(Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex,"MF1085",Severity.Normal,false);
            }
        }

        //Control
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void KDBIJKMNOADBFFEKOJLNJLEHHHJOPNHLFLLL ( object a, DragEventArgs b )
        {
            try
            {
                FGMCEMELCMICBNACGOGHAIPEDNMEDAENLGEI = ErrorType.none;
            }
            catch (Exception ex)
            {
                // The flag works as a latch: only the first failure after a reset is logged, and
                // setting EventError keeps later repeats silent.
                if(FGMCEMELCMICBNACGOGHAIPEDNMEDAENLGEI == ErrorType.none)
                {
                    FGMCEMELCMICBNACGOGHAIPEDNMEDAENLGEI = ErrorType.EventError;
                    ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 0506a", Severity.Normal, true);
                }
            }
        }

        /// <summary>
        /// Drop handler: adds the dropped folders, files or text to the open project, then calls
        /// MDEAAFLEMEOOFBGJNGCHLKBPNAMJHEABGIDO, with the same once-only error latch as the handler
        /// above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void BHJELLELEKLKPCBBABGDCMIKMJGADGIEAIIH ( object a, DragEventArgs b )
        {
            try
            {
                // Brings the main window forward, since a drop can land while another window is
                // active.
                this.Activate();

                var Files = b.FolderFileOderText;

                // Without a project file there is nothing to add to, as File > Open tells.
                if (string.IsNullOrEmpty(KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.AKHEFOLIACHLIEHLHPEGLAKEHGBDHJILBOAK))
                {
                    // No exception object is passed; the message alone is reported as critical,
                    // and the return leaves the error latch untouched.
                    ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error: Please create a project file before adding a gms-file.", Severity.critical, true);
                    return;
                }

                // The second argument is passed as true; it lets PPBFKKNN… ask about highlighting.
                KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PPBFKKNNKPFMCHLHEKNPGJCBMLFBBHPLMDNP(Files, true);
                MDEAAFLEMEOOFBGJNGCHLKBPNAMJHEABGIDO();

                // Reset only after a successful drop, so the next failure is logged again.
                PGNIDNFIMHLJANDIBPBAFCJOGOAJOLIGHPLC = ErrorType.none;
            }
            catch(Exception ex)
            {
                // If several drops fail in a row, "Error 0506" appears only for the first one.
                if(PGNIDNFIMHLJANDIBPBAFCJOGOAJOLIGHPLC == ErrorType.none)
                {
                    PGNIDNFIMHLJANDIBPBAFCJOGOAJOLIGHPLC = ErrorType.EventError;
                    ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex,"Error 0506",Severity.Normal,true);
                }
            }
        }

        /// <summary>
        /// Shows the welcome dialog modally and acts on its Result: OK may switch the project to
        /// the chosen ConfigFile, Restart closes the form or calls
        /// CloseTimerAfterDefaultAssociation_call, and any other result only restarts the timer. It
        /// returns the dialog's result, or Cancel when the current project refuses to close.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        DialogResult ShowStartDialog ( object sender, System.EventArgs e )
        {
            GmsManagerPrepare.WelcomeDialog empfangsForm;
            string FirstFileWithPath, FileName;

            // The current file is captured before the dialog runs, so the choice can be compared
            // with it and restored if the switch fails.
            FirstFileWithPath = FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE;

            empfangsForm = new GmsManagerPrepare.WelcomeDialog(this, FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE);

            // ShowModal is marshalled to the UI thread; Result and ConfigFile are read only after
            // it returns.
            ThreadingExtensions.SyncWithUI(this, () => empfangsForm.ShowModal(this));

            if(empfangsForm.Result == DialogResult.OK)
            {
                StartTimer();

                // The do…while(false) runs once; each break skips the rest of the switch while OK
                // is still returned.
                do
                {
                    if(empfangsForm.ConfigFile == null)
                    {
                        break;
                    }

                    // Choosing the file that is already open changes nothing.
                    if(empfangsForm.ConfigFile == FirstFileWithPath)
                    {
                        break;
                    }

                    FileName = empfangsForm.ConfigFile;

                    // Both names are set to the old file so that
                    // MDEAAFLEMEOOFBGJNGCHLKBPNAMJHEABGIDO runs while they still point at the
                    // current project; the new name is set only afterwards.
                    FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE = FirstFileWithPath;
                    KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF = FirstFileWithPath;

                    if(empfangsForm.ConfigFile != null)
                    {
                        MDEAAFLEMEOOFBGJNGCHLKBPNAMJHEABGIDO();
                    }

                    FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE = FileName;
                    KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF = FileName;

                    // The solver executable name depends on the platform: "brateza.exe" on Windows,
                    // "brateza" elsewhere.
                    Base.bratezaSystemPfad = Path.Combine(Base.sysDir, Base.FileSystem == FileSystemEnum.Windows ? "brateza.exe" : "brateza");

                    // Passes the recent-project list and a handler wrapping
                    // APJECLINFEFAJJPLOMAMGAFEJNKMHNOHBFEG of the project object.
                    CEGMADJMCCLGHDIBGECGEFMEIBFKNICKHAAE(BaseUni.SteuerungsDateiInformationen.LetzteProjektDateien,
                                        new EventHandler<EventArgs>(KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.APJECLINFEFAJJPLOMAMGAFEJNKMHNOHBFEG));

                    FGLHJLKAJGJEMEDHNOIGOMGOPBJCLLOCMNCC();

                    // If the open project refuses to close, the switch is abandoned and Cancel is
                    // returned; the old name is put back, since that project stays loaded.
                    if(!KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.NNPANNOMBAJFPMDIADPOAEEEADFDJOKICKPH(true,true,CloseProjectType.CloseProject,false,null))
                    {
                        FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE = FirstFileWithPath;
                        KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF = FirstFileWithPath;
                        return DialogResult.Cancel;
                    }

                    // A missing file is created empty; Close releases the stream at once so the
                    // handle is not kept open.
                    if(!File.Exists(FileName))
                    {
                        File.Create(FileName).Close();
                    }

                    // FileName is passed by ref and may be changed, so the directory on the next
                    // line is taken from the updated name; for example "C:\data\run.txt" gives
                    // "C:\data".
                    KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LBCAEDHOMBKOCDNEGHKKJMPODNOFIOLPEBBC(ref FileName);
                    KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PDNNPAPLLBECIHKDEOBALKJNIBNMAJMHKELI = Path.GetDirectoryName(FileName);
                } while(false);
            }
            else if(empfangsForm.Result == DialogResult.Restart)
            {
                // HIEONDKANEJHGBCGDOFECCBGJBAMECFHHGCC decides whether Restart closes the form or
                // only calls CloseTimerAfterDefaultAssociation_call.
                if(HIEONDKANEJHGBCGDOFECCBGJBAMECFHHGCC)
                {
                    Close();
                }
                else
                {
                    CloseTimerAfterDefaultAssociation_call();
                }
            }
            else
            {
                StartTimer();
            }

            return empfangsForm.Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void GMBPBLDDPHDAJOPMAOGMGAPPDFMPDIEIOAMP ( object a, System.EventArgs b )
        {
            try
            {
                // The dialog result is discarded; this handler only needs the side effects, and a
                // failure is logged as critical.
                _ = ShowStartDialog(a,b);
            }
            catch(Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex,"Error initialising GMS-Manager options",Severity.critical);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void CJAPJMDFCCLHNMNCBFHGHAFEBMMGMDDKHFDM ( object a, System.EventArgs b )
        {
            try
            {
                JEIAJIPFDCDEKOAPPFPHKIAKGEALFBNLBHGI lizenzForm = new JEIAJIPFDCDEKOAPPFPHKIAKGEALFBNLBHGI(this);
                // The license form is shown modally through SyncWithUI, so the call runs on the UI
                // thread.
                ThreadingExtensions.SyncWithUI(this,() => lizenzForm.ShowModal());
            }
            catch(Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex,"Error showing license form",Severity.critical);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void GGONLFHMIPNFMICHBDIDPOCCGJJGNAIIICDJ ( object a, System.EventArgs b )
        {
            try
            {
                AppShell.AboutDialog aboutForm = new AppShell.AboutDialog(this);
                // Same modal pattern as the license form; errors are logged as MF1087.
                ThreadingExtensions.SyncWithUI(this,() => aboutForm.ShowModal());
            }
            catch(Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex,"MF1087",Severity.Normal);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void LOODBDLBBNBOCCMGOKJJONKJMFIMDKLEIHKN ( object a, System.EventArgs b )
        {
            try
            {
                // Copy, cut and paste share CopyCutPaste; the codes 0221, 0221a and 0221b tell in
                // the log which of the three failed.
                CopyCutPaste(CopyCutPasteEnum.copy);
            }
            catch(Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex,"Error 0221",Severity.Normal,true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void CFPCLPGOADICHLGENLAIMPGIILLCGNJDBAFE ( object a, System.EventArgs b )
        {
            try
            {
                CopyCutPaste(CopyCutPasteEnum.cut);
            }
            catch(Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex,"Error 0221a",Severity.Normal,true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void PAEGANNOMLLANDGLHAICLAIJLPDAONDAKDCM ( object a, System.EventArgs b )
        {
            try
            {
                CopyCutPaste(CopyCutPasteEnum.paste);
            }
            catch(Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex,"Error 0221b",Severity.Normal,true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void MBKGMGNGBOEELAOGCLEAOEJKINOCELAPIEKA ( object a, System.EventArgs b )
        {
            try
            {
                // Constructing the dialog with the form and the project object is the whole action
                // here; nothing else is called on the instance.
                new GmsManager.Dialogs.StandardSolverDialog(this,KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH);
            }
            catch(Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "An error occured when trying to choose standard solvers.",
                                        Severity.critical, true);
            }
        }

        /// <summary>
        /// Close handler. When FileSystem is not FileSystemEnum.OS, the form closes directly.
        /// Otherwise the project is given the chance to close, and the main window is asked to
        /// close only if the project did not cancel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void FCFNMBGPDHGAPPDGEPKPIAAKDBGOPCHKKFNJ ( object a, System.EventArgs b )
        {
            do
            {
                if(Base.FileSystem != FileSystemEnum.OS)
                {
                    Close();
                    break;
                }

                try
                {
                    do
                    {
                        // Without a project object, or while FIOHNKHHLANIGAANAGEGEPGPNMGALNLKGDCL
                        // is set, nothing happens.
                        if(KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH == null)
                        {
                            break;
                        }

                        if(FIOHNKHHLANIGAANAGEGEPGPNMGALNLKGDCL)
                        {
                            break;
                        }

                        MDEAAFLEMEOOFBGJNGCHLKBPNAMJHEABGIDO();

                        // The result is ignored; closeCancelled is what decides whether the window is
                        // closed.
                        _ = KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.NNPANNOMBAJFPMDIADPOAEEEADFDJOKICKPH(true,true,CloseProjectType.CloseForm,false,null);

                        if(KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.closeCancelled)
                        {
                            break;
                        }

                        // Asks the process's main window to close in the normal way, rather than
                        // ending the process.
                        System.Diagnostics.Process.GetCurrentProcess().CloseMainWindow();

                    } while(false);
                }
                catch(Exception)
                {
                    // Any exception during these steps still closes the form, and it is not
                    // logged.
                    Close();
                }

            } while(false);
        }

        /// <summary>
        /// Empty handler; attaching it to a menu item makes the click do nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void NoAction_Click ( object a, System.EventArgs b )
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void GHJBKECGOPKKMPDHNEOMPMFONOKKGAGEIMAE ( object a, System.EventArgs b )
        {
            try
            {
                // "/k" keeps the console open after running "Path = …", which sets PATH for that
                // console to sysDir alone; for example sysDir "C:\sys" gives the arguments /k Path
                // = "C:\sys". The console starts in the project directory set when the project is
                // loaded.
                Process.Start(new ProcessStartInfo()
                {
                    FileName = "cmd.exe",
                    Arguments = "/k Path = \"" + Base.sysDir + "\"",
                    WorkingDirectory = KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PDNNPAPLLBECIHKDEOBALKJNIBNMAJMHKELI
                });
            }
            catch(Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex,"Error 0224a",Severity.Normal,true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ProcessOverview_Click ( object a, System.EventArgs b )
        {
            try
            {
                ProzessUebersichtBisher imageDuration = new ProzessUebersichtBisher(this);
                // Shown non-modally with Show, unlike the dialogs above, so the main window stays
                // usable.
                imageDuration.Show();
            }
            catch(Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex,"MF1088",Severity.Normal);
            }
        }

        [MethodImpl
            (MethodImplOptions.NoInlining)]
        internal void DNKCJPLDACFFABLOGEHKFFGKILNBMMJLHJFC ( object a, System.EventArgs b )
        {
            // Switches to the gms editor. If the sender is IDDGCAMFEIEMHODBOPPNABDAIFIJNHCENJDF,
            // it is hidden; if the sender is OGNOEKMJCOKJGIBHIPKBCNECLHJAAOMDGIPH and hidden, it
            // is shown. In both cases the gms editor's IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED runs
            // afterwards.
            try
            {
                TimerAndSetupsBegin();

                if(a == IDDGCAMFEIEMHODBOPPNABDAIFIJNHCENJDF)
                {
                    IDDGCAMFEIEMHODBOPPNABDAIFIJNHCENJDF.ChangeVisibility(false);
                }
                else if(a == OGNOEKMJCOKJGIBHIPKBCNECLHJAAOMDGIPH
                    && !OGNOEKMJCOKJGIBHIPKBCNECLHJAAOMDGIPH.IsVisible())
                {
                    OGNOEKMJCOKJGIBHIPKBCNECLHJAAOMDGIPH.ChangeVisibility(true);
                }

                KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED();
            }
            catch(Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex,"Error changing to gms-Editor",
                                        Severity.Normal,true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void BBBAILLCBIPLENCJLEPBLBCHHLCHNIIFAAIK ( object a, System.EventArgs b )
        {
            string Key;

            try
            {
                TimerAndSetupsBegin();

                // PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO chooses the branch: when set,
                // MAJPHLJBNKIBLGDONNBPOIGLEDLCHGEKKIBD is shown and the viewer may be refreshed;
                // when not set, ACJJGPNJOFKNNOOHHICBBGIEODKLOPEMDCPD is hidden.
                if(KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                {
                    MAJPHLJBNKIBLGDONNBPOIGLEDLCHGEKKIBD.ChangeVisibility(true);

                    // Each check below leaves the block early, so Viewer.Refresh runs only when
                    // the key is found and its entry has non-null
                    // AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF and Content.
                    do
                    {
                        if(KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP == null)
                        {
                            break;
                        }

                        if(KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null)
                        {
                            break;
                        }

                        Key = KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;

                        // Guards the indexer below, which would throw for a key that is missing
                        // from the dictionary.
                        if(!KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.ContainsKey(Key))
                        {
                            break;
                        }

                        if(KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[Key].AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF == null)
                        {
                            break;
                        }

                        if(KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[Key].AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.Content == null)
                        {
                            break;
                        }

                        KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.Viewer.Refresh(this, null);
                    } while(false);
                }
                else
                {
                    ACJJGPNJOFKNNOOHHICBBGIEODKLOPEMDCPD.ChangeVisibility(false);
                }

                // Runs in both branches, after any refresh.
                KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED();
            }
            catch(Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex,
                                        "Error changing to gdx-Editor",Severity.Normal,true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void EditorCommand_Click ( object a, System.EventArgs b )
        {
            try
            {
                // The same flag as in the gdx switch handler sends the command either to the gdx
                // editor, once the form has had its chance, or to the gms editor.
                if(KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                {
                    // The form gets the first chance at the command: while a cell editor of the
                    // active gdx file holds the input, the gdx editor does not run it.
                    if(!DFPLLCCKHOBOCBANJBCLLAEKLIHONALAJPOH())
                    {
                        KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.EditorCommand();
                    }
                }
                else
                {
                    // Without the flag, the command goes straight to the gms editor, with no check
                    // by the form first.
                    KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.EditorCommand();
                }
            }
            catch(Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex,"Error 0226",Severity.Normal,true);
            }
        }
    }
}
