/*
 * Handles tab strip events and hit tests. A hint timer shows a positioned message once and later
 * stops itself. The tab added and removed handlers update layout, embedded content, the error
 * window and selection. Several geometry helpers find which tab, or which tab's close cross, lies
 * under the mouse. Shared state includes the tab list JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE and the
 * redraw timer FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN. The handlers enable that timer to ask for a
 * repaint, and its tick handler disables it again and invalidates
 * FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK once.
 */
using Point = Eto.Drawing.Point;
namespace TabStrips
{
    /// <summary>
    /// Tabs
    /// </summary>
    internal partial class TabStrip
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BIHIPMLJAONKAJPOCLNPIOOAPMNDNCPIEOPL(object sender, System.EventArgs e)
        {
            try
            {
                // Each tick raises the tick counter, and that count decides both when the hint is
                // shown and when the timer shuts down.
                HLHLCCCEBPPJIOPDAEMIFCGLIMFAKDOPPEGC++;
                Eto.Drawing.Point globalposTabsForm, globalposMainform, differenzMainformTabs;

                // On the 21st tick the timer is disabled and the counter is reset, so the next
                // enable starts counting from zero again; after that the hint object's
                // KNBLJJIKILNACCEEGOAONHCPCHKAMOKIKDLM is called.
                if (HLHLCCCEBPPJIOPDAEMIFCGLIMFAKDOPPEGC > 20)
                {
                    DAHIFCMKPIGLJFBHGOAIMECEBCNCKJBKMDPC.Enabled = false;
                    HLHLCCCEBPPJIOPDAEMIFCGLIMFAKDOPPEGC = 0;
                    EIPKNNHKLHENINPAGKCGJLEHHOJLINMIKEGC.KNBLJJIKILNACCEEGOAONHCPCHKAMOKIKDLM();
                    return;
                }

                // On most file systems the hint is shown only on tick 5. On Linux every tick from
                // 1 to 20 reaches the display call.
                if (HLHLCCCEBPPJIOPDAEMIFCGLIMFAKDOPPEGC != 5 && GmsManager.Base.FileSystem != GmsManager.FileSystemEnum.Linux)
                {
                    return;
                }

                globalposTabsForm = GmsManager.CursorKlasse.Position;

                globalposMainform = (Point)FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.PointToScreen(new Eto.Drawing.Point(0, 0));
                // The cursor's screen position minus the control's screen origin gives a position
                // relative to the control. For example, cursor (500, 300) and origin (400, 250)
                // give (100, 50).
                differenzMainformTabs = new Eto.Drawing.Point(globalposTabsForm.X - globalposMainform.X, globalposTabsForm.Y - globalposMainform.Y);

                string warningInludefile = EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;

                // Both checks test the same enum value, so at most one of the two warning
                // paragraphs is appended to the base text.
                if (EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC.NGNEHIAPGGBIGEGHMAHPPHCDGOFFCNIGNJFL == GmsManager.WarningNoUpdateBecauseOfPathNameEnum.DifferentHardDrive)
                {
                    warningInludefile += "\r\nWarning: The file is not situated on the same hard disk as the project file. Therefore the symbol table and the error table cannot be updated dynamically after typing .\r\nThey will only be updated if you save the file manually or run the current base file.";
                }

                if (EJIAKHMABLANFBCGOCDPNBHMAHEEOJEKNGNC.NGNEHIAPGGBIGEGHMAHPPHCDGOFFCNIGNJFL == GmsManager.WarningNoUpdateBecauseOfPathNameEnum.AbsolutePathNamesInFile)
                {
                    warningInludefile += "\r\nWarning: The include files file are in some cases called using absolute path names.\r\nPlease use relative paths in your project if possible. Some GMS-Manager tools like automatic error update require these.\r\nPlease use:\r\n $include \\subfolder\\file.gms\r\n instead of \r\n$include C:\\YourProject\\subfolder\\file.gms.";
                }

                // The hint is placed 1 pixel right of and 17 pixels below the cursor, so the
                // example above passes (101, 67).
                EIPKNNHKLHENINPAGKCGJLEHHOJLINMIKEGC.BDODNGNACDPOBOEBBPLBEOFJCEBHBEFLNIHC(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, warningInludefile, FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK, differenzMainformTabs.X + 1, differenzMainformTabs.Y + 17);
            }
            catch (System.Exception ex)
            {
                // Any exception is only logged, without rethrowing, so a failing tick does not
                // stop the timer.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 13610", GmsManager.Severity.Normal, false);
            }
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void BEGCFCAJOHHMPMECLCKFGAJEABIBPIHAIOEA(object sender, TabAddedRemovedEventArgs e)
        {

            try
            {
                TabStrip.StripTab tabpage = e.GMCAFFKNAPNAOACNNPHCMEPDFNIMLMMLGNJF;

                // For these three control types only the layout refresh and the repaint request
                // happen. No content control is added and the error window is not updated.
                if (NGPKELJFBMCDPMMMEJLIPPICLEBJMONICMBG() == GmsManager.TabControlTyp.OhneKreuzEinInhalt
                    || NGPKELJFBMCDPMMMEJLIPPICLEBJMONICMBG() == GmsManager.TabControlTyp.MitKreuzGMS
                    || NGPKELJFBMCDPMMMEJLIPPICLEBJMONICMBG() == GmsManager.TabControlTyp.OhneKreuz)
                {
                    if (tabpage != null)
                    {
                        NOFIINAGDGEPNNJFAKKELBLHLFKDIGJOKKPO();
                        FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
                    }
                    return;
                }

                // A null tab skips everything, including the repaint request.
                if (tabpage == null)
                {
                    return;
                }

                NOFIINAGDGEPNNJFAKKELBLHLFKDIGJOKKPO();

                // The new tab's content control is added to the container synchronously, before
                // the error window and the repaint use it.
                GmsManager.ThreadingExtensions.AddControlSync(EFCLKLDEFLPHIKGKPDFKBPHBJAKJJGPEFMEP, tabpage.EILLHFIFNEEENJCBLHNCLDNLAIIAGAPJOFHE);

                //Fehlerfenster updaten
                ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(tabpage);

                //neu zeichnen
                FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;

            }
            catch (System.Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 13503a", GmsManager.Severity.Normal, true);
            }

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void JPODEINGCLABLIPDMLCDGNKCJMDEIELAAKFC(object sender, TabAddedRemovedEventArgs e)
        {

            try
            {
                TabStrip.StripTab tabpage = e.GMCAFFKNAPNAOACNNPHCMEPDFNIMLMMLGNJF;

                // The selected index is read before the tab is removed, because removal can shift
                // or invalidate it.
                int selectedIndex = PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN();
                NEEDCOGBPIKLIEFPBCFKBFJJFLBNIEHONLCK.DPPACANOGDJKILBBNJIDPANOLHJGGILKKEHF(tabpage);

                if (NEEDCOGBPIKLIEFPBCFKBFJJFLBNIEHONLCK.GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH != null)
                {
                    FOGJLJJPNHCKNNEBGENHCEAIJPGEGAINHMHO();
                }
                else
                {
                    //Wenn das Maximum überschritten is, dann auf Maxsichere Position setzen.
                    GCBIAIIJOJEPCPANJJOFNCMLJGDLJOGMFDPO(selectedIndex < JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count - 1 ? selectedIndex : JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count - 1);
                }

                // A negative index means nothing is selected, so only layout and repaint happen
                // and no tab is indexed.
                if (PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN() <= -1)
                {
                    NOFIINAGDGEPNNJFAKKELBLHLFKDIGJOKKPO();
                    FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
                    return;
                }

                //Fehlerfenster updaten
                ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN()]);

                // As in the added handler, these three control types skip attaching content and
                // focusing.
                if (NGPKELJFBMCDPMMMEJLIPPICLEBJMONICMBG() == GmsManager.TabControlTyp.OhneKreuzEinInhalt
                    || NGPKELJFBMCDPMMMEJLIPPICLEBJMONICMBG() == GmsManager.TabControlTyp.MitKreuzGMS
                    || NGPKELJFBMCDPMMMEJLIPPICLEBJMONICMBG() == GmsManager.TabControlTyp.OhneKreuz)
                {
                    NOFIINAGDGEPNNJFAKKELBLHLFKDIGJOKKPO();
                    FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;
                    return;
                }

                // The content of the currently selected tab is attached, not the content of the
                // removed tab.
                GmsManager.ThreadingExtensions.AddControlSync(EFCLKLDEFLPHIKGKPDFKBPHBJAKJJGPEFMEP, IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().EILLHFIFNEEENJCBLHNCLDNLAIIAGAPJOFHE);

                NOFIINAGDGEPNNJFAKKELBLHLFKDIGJOKKPO();

                // Focus is set only when a current tab exists and its
                // GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD key is in the dictionary, so a missing
                // entry never throws here.
                if (JABGFFMPOKBAHIJFBCGNMBPICFBIOAKMJOLG().LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null
                    && JABGFFMPOKBAHIJFBCGNMBPICFBIOAKMJOLG().LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(JABGFFMPOKBAHIJFBCGNMBPICFBIOAKMJOLG().LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
                {
                    JABGFFMPOKBAHIJFBCGNMBPICFBIOAKMJOLG().LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[JABGFFMPOKBAHIJFBCGNMBPICFBIOAKMJOLG().LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD].DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
                }

                FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = true;

            }
            catch (System.Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 13503b", GmsManager.Severity.Normal, true);
            }

        }


        /// <summary>
        /// Diese Methode zeichnet alle offenen Tabs neu.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void KDGDMMBDOOJJNFMGFFAIODKOFGCGGDHDDDAL(object sender, System.EventArgs e)
        {
            try
            {
                // The timer is disabled first, so several Enabled = true requests made before this
                // tick lead to a single invalidate. Another repaint needs another enable.
                FNBIBOJGPIMICKGJNMHOFAEOBNFPGJKMGFBN.Enabled = false;

                //Bei jedem Timerintervall einmal neu zeichnen.
                if (FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK != null)
                {
                    FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.Invalidate();
                }
            }
            catch (System.Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error TC1087", GmsManager.Severity.Normal, false);
            }
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void NFCPCMKFFMEKNFAMDACMGJBKOBFMKKMLMPIC()
        {


        }

        /// <summary>
        /// So kann ich einen Tab eindeutig zuordnen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private TabStrip.StripTab MNOGAJMFPJEFHCMEGADLFDAFPFOFHCLOPDFE(Eto.Forms.MouseEventArgs e)
        {


            // Linear scan that returns the first tab whose rectangle contains the mouse location.
            // It returns null for an empty list or a miss.
            int tabpageindex = 0;
            while (true)
            {
                //Sicherheitscheck
                if (tabpageindex > JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count - 1)
                {
                    return null;
                }

                if (OMANHBFNDNMONIBCJHNGGHOOLMAMMCAPOBNE(tabpageindex).Contains((Point)e.Location))
                {
                    return JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[tabpageindex];
                }

                tabpageindex++;
            }

        }


        /// <summary>
        /// So kann ich einen Tab eindeutig zuordnen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private TabStrip.StripTab HHICFPAPMFLCPFLJGHHEKBJJJPKHFIKPILLG(Eto.Forms.MouseEventArgs e)
        {

            // Like the scan above, but it tests only the close cross area of each tab. The first
            // hit wins and a miss returns null.
            int tabpageindex = 0;

            while (true)
            {
                if (tabpageindex > JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count - 1)
                {
                    return null;
                }


                Eto.Drawing.Rectangle screencorners = OMANHBFNDNMONIBCJHNGGHOOLMAMMCAPOBNE(tabpageindex);

                // The cross is a square of side LIBELGDOBEOECBPOIFNEBCHPBPHGLLGCAEBP + 3 *
                // DIBDGKJPBHHPJIMEPCBHNFKCBEEBEDHMMMHG, set DIBDGKJPBHHPJIMEPCBHNFKCBEEBEDHMMMHG
                // below the tab top and ending 3 pixels left of its right edge. For a tab with X
                // 100 and width 120, with values 10 and 2, x is 201 and the side is 16.
                Eto.Drawing.Rectangle closeCross = new Eto.Drawing.Rectangle(screencorners.X + screencorners.Width - LIBELGDOBEOECBPOIFNEBCHPBPHGLLGCAEBP - DIBDGKJPBHHPJIMEPCBHNFKCBEEBEDHMMMHG * 3 - 3, screencorners.Y + DIBDGKJPBHHPJIMEPCBHNFKCBEEBEDHMMMHG, LIBELGDOBEOECBPOIFNEBCHPBPHGLLGCAEBP + DIBDGKJPBHHPJIMEPCBHNFKCBEEBEDHMMMHG * 3, LIBELGDOBEOECBPOIFNEBCHPBPHGLLGCAEBP + DIBDGKJPBHHPJIMEPCBHNFKCBEEBEDHMMMHG * 3 - 0);

                if (closeCross.Contains(new Eto.Drawing.Point(e.X, e.Y)))
                {
                    return JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[tabpageindex];
                }

                tabpageindex++;

            }



        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Eto.Drawing.Rectangle OMANHBFNDNMONIBCJHNGGHOOLMAMMCAPOBNE(int tabindex)
        {

            // X and width come from the tab itself. Y is FNEBDHBOLBNNEFHNJCNBCEEKKFCHPHMKAECN plus
            // the tab's FCOAFFFJLKPICKNNBKEHIBMCJHJPNLHOBCEI times
            // IHLIIBKOAIEEPGMIKOLBJNFLINIDELBLOGJI, so tabs with equal
            // FCOAFFFJLKPICKNNBKEHIBMCJHJPNLHOBCEI share a top edge. With base 2, factor 1 and
            // step 24, y is 26. The index is not checked, so callers keep it within 0..Count-1, as
            // both scans do.
            return new Eto.Drawing.Rectangle(JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[tabindex].LJCNIIIKEEOBLJMKMNGGJKAGBAEPNLPMELDO, FNEBDHBOLBNNEFHNJCNBCEEKKFCHPHMKAECN + JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[tabindex].FCOAFFFJLKPICKNNBKEHIBMCJHJPNLHOBCEI * IHLIIBKOAIEEPGMIKOLBJNFLINIDELBLOGJI, JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[tabindex].DPMAEFDKGODIJMMEFNLGOCHKHDLHHEFJCPAE, HEDBBOGPPPNIMPHNAPLEOLGGPJDMLCHEEAKG);

        }

        /// <summary>
        /// Redraws all the tabObjects that are open in Gamsmanager.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void GPFJCOMGJHDNGBMOAIJCMANLOMMECJFKDHGG(bool refresh)
        {

            // Each non-null tab is prepared again from its own two stored values, with the
            // caller's refresh flag passed on. Null entries are skipped.
            int index = 0;

            while (true)
            {
                //Sicherheitscheck
                if (index >= JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count)
                {
                    // The layout refresh runs once after all tabs are prepared, and it also runs
                    // when the list is empty.
                    NOFIINAGDGEPNNJFAKKELBLHLFKDIGJOKKPO();
                    return;
                }

                if (JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[index] != null)
                {
                    JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[index].Prepare(JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[index].KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN, JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[index].GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD, refresh);
                }

                //Der Index eines TabButtons.
                index++;

            }

        }



    }
}
