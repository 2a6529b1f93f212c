namespace AppShell
{
    using System;
    using System.Runtime.CompilerServices;
    using Eto.Drawing;
    using Eto.Forms;
    using GmsManager;

    internal partial class MainForm : MainFormKlasse
    {
        /// <summary>
        /// Fills the Project menu, so the Project item must already have been created. The images
        /// are looked up by key in the symbol bar image table.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining)] internal void AJNIFGNEMHKPNBDDAEFEONLFKNBNKBHIEEJD(
                EventHandler<EventArgs> RunProjectButton_Click,
                EventHandler<EventArgs> DebugProjectButton_Click,
                EventHandler<EventArgs> Pause_Click,
                EventHandler<EventArgs> Stop_Click)
        {
            MIBKDMOGMCNLDPPFNOEFMLEHPEKJANCBEJPD = new ButtonMenuItem(RunProjectButton_Click) { Text = "Debug and run Project File (F9)", Image = ImageAndFontBase.SymbolLeistenImages[ "FormRun"] };
            EGEDGGJEOGFDHFPKIMCDCLHEHMAMEGMEPLLE.Items.Add(MIBKDMOGMCNLDPPFNOEFMLEHPEKJANCBEJPD);

            ODAOFDPIBOKIDNMADELGNEBGIGIOEJCFDPNE = new ButtonMenuItem(DebugProjectButton_Click) { Text = "Compile Project File (F8)", Image = ImageAndFontBase.SymbolLeistenImages[ "StartCompile"] };
            EGEDGGJEOGFDHFPKIMCDCLHEHMAMEGMEPLLE.Items.Add(ODAOFDPIBOKIDNMADELGNEBGIGIOEJCFDPNE);

            MOBFIMADGHBLEFKOAOFBMJBBGLKBDOPHCPMA = new ButtonMenuItem(Pause_Click) { Text = "Pause", Image = ImageAndFontBase.SymbolLeistenImages[ "Pause"] };
            // The Pause entry is built every time but is added to the menu only under the OS file
            // system, so the field exists even when it is not shown.
            if (Base.FileSystem == FileSystemEnum.OS)
            {
                EGEDGGJEOGFDHFPKIMCDCLHEHMAMEGMEPLLE.Items.Add(MOBFIMADGHBLEFKOAOFBMJBBGLKBDOPHCPMA);
            }

            CKELFBMFMHHHKEFAMIEFLLHADNGHLAILEDKK = new ButtonMenuItem(Stop_Click) { Text = "Stop (Shift + F9)", Image = ImageAndFontBase.SymbolLeistenImages[ "Stop"] };
            EGEDGGJEOGFDHFPKIMCDCLHEHMAMEGMEPLLE.Items.Add(CKELFBMFMHHHKEFAMIEFLLHADNGHLAILEDKK);

            // The runs started so far and a console in the system folder, beside the run entries.
            EGEDGGJEOGFDHFPKIMCDCLHEHMAMEGMEPLLE.Items.Add(new SeparatorMenuItem());
            EGEDGGJEOGFDHFPKIMCDCLHEHMAMEGMEPLLE.Items.Add(new ButtonMenuItem(ProcessOverview_Click) { Text = "Process overview" });
            EGEDGGJEOGFDHFPKIMCDCLHEHMAMEGMEPLLE.Items.Add(new ButtonMenuItem(GHJBKECGOPKKMPDHNEOMPMFONOKKGAGEIMAE) { Text = "Open Console" });
        }

        /// <summary>
        /// Adds the editor view submenu to View, followed by a separator. The initial check states
        /// come from the settings struct, except for Bottom bar, which always starts checked.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining)] internal void JFBBHOIOEPIHLILABDIHPKEDOFDONNMMNJHC(
                SteuerungsDateiInformationenStruct info,
                EventHandler<EventArgs> ChangeSetParVarStatus,
                EventHandler<EventArgs> ChangeBottomBarStatus,
                EventHandler<EventArgs> ChangeRowNumbersStatus,
                EventHandler<EventArgs> ChangeFormattingStatus,
                EventHandler<EventArgs> ChangeCompileOtionsStatus,
                EventHandler<EventArgs> ChangeErrorStatus,
                EventHandler<EventArgs> ChangeSearchBarOnTopStatus,
                EventHandler<EventArgs> ChangeSearchStatus,
                EventHandler<EventArgs> ShowTreeView,
                EventHandler<EventArgs> ShowListFileAfterRun,
                EventHandler<EventArgs> ShowAutoComplete,
                EventHandler<EventArgs> CloseLstLogWithBaseEvent)
        {
            PPMPLBIPPKEMPBKJIJNALLCIBDELGHAJHOJP = new ButtonMenuItem { Text = "GMS Manager..." };
            GCMFMKIFMKONMKDKLICIDMLBBOBJHPJEBPMN = new CheckMarkMenuItem( 
                "List of symbols", info.ShowSetParVarGMSTrue, ChangeSetParVarStatus);
            IBJFGMANPMNCNCAONJCDPIKDPNMLGCLDKJEK = new CheckMarkMenuItem( "Bottom bar", true, ChangeBottomBarStatus);
            PBEHFJJEMFOKCHABAHKLCOKHOFNGCNKBONLF = new CheckMarkMenuItem( 
                "Row numbers", info.ShowRowNumberGMSTrue, ChangeRowNumbersStatus);
            IIHBOOKOHJDDGBHHICIGDHICOLDJCFPFHFHO = new CheckMarkMenuItem( 
                "Formatting", info.ShowFormattingGMSTrue, ChangeFormattingStatus);
            LNCFKPNOAKLPKJGIBMFNENLKDDOJCIDABPFA = new CheckMarkMenuItem( 
                "Compile options", info.ShowCompileOptionsGMSTrue, ChangeCompileOtionsStatus);
            OKFNGFKMCOHCEELOMDMNPKBDIGFODEAACHEH = new CheckMarkMenuItem( 
                "Error results", info.ShowErrorsGMSTrue, ChangeErrorStatus);
            DCCJFKMEGKKKHGNJNIMJFDJBGNCCHLEMJNFP = new CheckMarkMenuItem( 
                "Search bar (on the top)", info.ShowSearchOnTopGMSTrue, ChangeSearchBarOnTopStatus);
            LGMJAHLFDBIIINNLCBELNPOGLOMOIGHNNAJH = new CheckMarkMenuItem( 
                "Search results", info.ShowSearchGMSTrue, ChangeSearchStatus);
            HFMCKJIKAAGBKNGMCCEPCEDIEPFHMIJOKACG = new CheckMarkMenuItem( 
                "File structure", info.ShowTreeViewFileListGMSTrue, ShowTreeView);
            FMLCBJFBOOBJKOPGKNJGINBGEIEOJIIACJIE = new CheckMarkMenuItem( 
                "Show list file after execution", info.ShowListFileAfterRunGMSTrue, ShowListFileAfterRun);
            KJOOJLBPDPFJFHNJEOKIOBGNHHHENFKMCGKO = new CheckMarkMenuItem( 
                "Activated auto complete", info.ShowAutoCompleteGMSTrue, ShowAutoComplete);
            JKFIJFABPHCACKAHNGFOEOGMHODEKCPBBGNL = new CheckMarkMenuItem( 
                "Close .lst and .log file together with base file", info.CloseLstLogWithBaseTrue, CloseLstLogWithBaseEvent);

            PPMPLBIPPKEMPBKJIJNALLCIBDELGHAJHOJP.Items.AddRange( new MenuItem[]
            {
                    GCMFMKIFMKONMKDKLICIDMLBBOBJHPJEBPMN,
                    IBJFGMANPMNCNCAONJCDPIKDPNMLGCLDKJEK,
                    PBEHFJJEMFOKCHABAHKLCOKHOFNGCNKBONLF,
                    IIHBOOKOHJDDGBHHICIGDHICOLDJCFPFHFHO,
                    LNCFKPNOAKLPKJGIBMFNENLKDDOJCIDABPFA,
                    OKFNGFKMCOHCEELOMDMNPKBDIGFODEAACHEH,
                    DCCJFKMEGKKKHGNJNIMJFDJBGNCCHLEMJNFP,
                    LGMJAHLFDBIIINNLCBELNPOGLOMOIGHNNAJH,
                    HFMCKJIKAAGBKNGMCCEPCEDIEPFHMIJOKACG,
                    FMLCBJFBOOBJKOPGKNJGINBGEIEOJIIACJIE,
                    KJOOJLBPDPFJFHNJEOKIOBGNHHHENFKMCGKO,
                    JKFIJFABPHCACKAHNGFOEOGMHODEKCPBBGNL
            });

            FHFLJAJJGCOLJDGENFHEPFOOFMOODMECONGP.Items.Add(PPMPLBIPPKEMPBKJIJNALLCIBDELGHAJHOJP);
            FHFLJAJJGCOLJDGENFHEPFOOFMOODMECONGP.Items.Add(new SeparatorMenuItem());
        }

        /// <summary>
        /// Adds the data file viewer submenu to View, followed by a separator. Seven of its toggles
        /// share one handler, so that handler has to tell them apart by sender.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining)] internal void GBDLLKEFBINEFHILPKPNKCMHDEANGFAMPPEC(
                SteuerungsDateiInformationenStruct info,
                EventHandler<EventArgs> ChangeSetParVarStatus,
                EventHandler<EventArgs> ChangeBottomBarStatus,
                EventHandler<EventArgs> ChangeTabControlGridSystemStatus,
                EventHandler<EventArgs> ShowTreeView)
        {
            KMGDCKNOCGCGPCAEGMMIKHLCDEKFAEJNDINJ = new ButtonMenuItem { Text = "GDX Editor..." };
            FJBAMDMIDHBLBBNKJKOOPFKGNEDCDNLEDLOH = new CheckMarkMenuItem( 
                "List of symbols", info.ShowSetParVarGDXTrue, ChangeSetParVarStatus);
            // The bottom bar starts checked no matter what the settings hold.
            ANAHABDHJKINIDHKJHHKPEHGJOJPACNCNCEO = new CheckMarkMenuItem( "Bottom bar", true, ChangeBottomBarStatus);
            JIHOOMKKAOEEIPFFJLDJACDEDBMNPEPIPHFG = new CheckMarkMenuItem( 
                "Formatting", info.ShowFormattingGDXTrue, ChangeTabControlGridSystemStatus);
            NMGIANGBINPBDINAOHILBJFEBLICBGIJIFJH = new CheckMarkMenuItem( 
                "Statistics", info.ShowStatisticsGDXTrue, ChangeTabControlGridSystemStatus);
            JPGJCIMJCEGDGEPFHJOLGBCPBMMGJGAFNHCO = new CheckMarkMenuItem( 
                "Sort Options", info.ShowSortGDXTrue, ChangeTabControlGridSystemStatus);
            KPGGMLBGOJAPALMHOGGHFMEKGFMOIJOCDPLE = new CheckMarkMenuItem( 
                "Copy & Paste Options", info.ShowCopyPasteGDXTrue, ChangeTabControlGridSystemStatus);
            HACBLFMOELKLBGFBJDPMDDFFLLLLLDJKDLHJ = new CheckMarkMenuItem( 
                "Show & Hide Options", info.ShowShowHideGDXTrue, ChangeTabControlGridSystemStatus);
            JGAOOCAAKJMLMHBNNCPBJFMLDLCNLCNCAPHE = new CheckMarkMenuItem( 
                "Chart Options", info.ShowChartsGDXTrue, ChangeTabControlGridSystemStatus);
            JLHNKAHJOCOFLCOLDMGKEJIANKODDMNEDOLG = new CheckMarkMenuItem( 
                "Search Results", info.ShowSearchGDXTrue, ChangeTabControlGridSystemStatus);
            AKLGCGHNKGCGEBNKAHLDGLOHGDHMGKHMHDOD = new CheckMarkMenuItem( 
                "File structure", info.ShowTreeViewFileListGDXTrue, ShowTreeView);

            KMGDCKNOCGCGPCAEGMMIKHLCDEKFAEJNDINJ.Items.AddRange( new[]
            {
                    FJBAMDMIDHBLBBNKJKOOPFKGNEDCDNLEDLOH,
                    ANAHABDHJKINIDHKJHHKPEHGJOJPACNCNCEO,
                    JIHOOMKKAOEEIPFFJLDJACDEDBMNPEPIPHFG,
                    NMGIANGBINPBDINAOHILBJFEBLICBGIJIFJH,
                    JPGJCIMJCEGDGEPFHJOLGBCPBMMGJGAFNHCO,
                    KPGGMLBGOJAPALMHOGGHFMEKGFMOIJOCDPLE,
                    HACBLFMOELKLBGFBJDPMDDFFLLLLLDJKDLHJ,
                    JGAOOCAAKJMLMHBNNCPBJFMLDLCNLCNCAPHE,
                    JLHNKAHJOCOFLCOLDMGKEJIANKODDMNEDOLG,
                    AKLGCGHNKGCGEBNKAHLDGLOHGDHMGKHMHDOD
            });
            KMGDCKNOCGCGPCAEGMMIKHLCDEKFAEJNDINJ.Items.Add(DiagramItem = new ButtonMenuItem(DiagramItem_Click) { Text = "Diagram" });

            FHFLJAJJGCOLJDGENFHEPFOOFMOODMECONGP.Items.Add(KMGDCKNOCGCGPCAEGMMIKHLCDEKFAEJNDINJ);
            FHFLJAJJGCOLJDGENFHEPFOOFMOODMECONGP.Items.Add(new SeparatorMenuItem());
        }

        [MethodImpl( MethodImplOptions.NoInlining)] internal void GAJJACIEDDNHLADHFOOABEILCLGBPFMMMHCE(
                SteuerungsDateiInformationenStruct info,
                EventHandler<EventArgs> ChangeResolutionStatus,
                EventHandler<EventArgs> ChangeFontSize)
        {
            MGIMHFNAJHJJGAFKCONPDMBIOFNNCPLJLFMO = new ButtonMenuItem { Text = "Adapt Font size" };
            // The font size submenu is added to the View menu only when the file system is not OS.
            // The zoom and font items below are still created either way.
            if (Base.FileSystem != FileSystemEnum.OS)
            {
                FHFLJAJJGCOLJDGENFHEPFOOFMOODMECONGP.Items.Add(MGIMHFNAJHJJGAFKCONPDMBIOFNNCPLJLFMO);
            }

            // "Normal" is checked for both the original and the hdmi resolution types, so these
            // two share one menu entry.
            JFAJNLHLAABCAIPHFCHJHMAJNPJLNJEEEGEC = new CheckMarkMenuItem(
                    "Normal", 
                    Fonts.ScreenResolutionType == ScreenResolutionType.original ||
                    Fonts.ScreenResolutionType == ScreenResolutionType.hdmi,
                    ChangeResolutionStatus);

            HEBNGPIOKGMNOGLJIDHIHOPMKCBBFPLKNJMN = new CheckMarkMenuItem(
                    "1.5x Zoom", Fonts.ScreenResolutionType == ScreenResolutionType.k25, 
                    ChangeResolutionStatus);

            GAHGJGIOANHIJJOEDLBAFCOLCEPGJFBGLCGN = new CheckMarkMenuItem(
                    "2x Zoom", Fonts.ScreenResolutionType == ScreenResolutionType.k4, ChangeResolutionStatus);

            // The check state follows the current FontSizePlus offset, so exactly one of these
            // items is checked when the offset is between 0 and 4, and none when it is outside
            // that range.
            HNGAMGFKIBJCMMIECBCHAGKKHKGEJOEPGFGG = new CheckMarkMenuItem(
                    "Default font size", Fonts.FontSizePlus == 0, ChangeFontSize);

            AJPCDMHIEGDHAMPBLJDEEBLEAKODODBGMGJD = new CheckMarkMenuItem(
                    "Font size of all controls + 1", Fonts.FontSizePlus == 1, ChangeFontSize);

            JOBAOIJFEFNEMGFPGALEFPLHLJPCNKOGIECK = new CheckMarkMenuItem(
                    "Font size of all controls + 2", Fonts.FontSizePlus == 2, ChangeFontSize);

            BGNHKKFINEMACMENMDKLNDDJKDDIPADNDKPL = new CheckMarkMenuItem(
                    "Font size of all controls + 3", Fonts.FontSizePlus == 3, ChangeFontSize);

            LPGFIKBALJOOKJAKCAFOKEMELKGKEDHJMPAH = new CheckMarkMenuItem(
                    "Font size of all controls + 4", Fonts.FontSizePlus == 4, ChangeFontSize);

            // Only the default, +1 and +2 sizes go into the submenu. The +3 and +4 items and the
            // three zoom items are created but not added here.
            MGIMHFNAJHJJGAFKCONPDMBIOFNNCPLJLFMO.Items.AddRange( new[]
            {
                    HNGAMGFKIBJCMMIECBCHAGKKHKGEJOEPGFGG,
                    AJPCDMHIEGDHAMPBLJDEEBLEAKODODBGMGJD,
                    JOBAOIJFEFNEMGFPGALEFPLHLJPCNKOGIECK
            });
        }

        /// <summary>
        /// Appends the help and refresh entries to the end of View, so this should run after the
        /// other View builders to keep them at the bottom.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining)] internal void CKPCNIDOCOJHAPJJFFIMFOPKNBLGKJGHLPCF(
                EventHandler<EventArgs> ShowDocumentation,
                EventHandler<EventArgs> ShowBRATEZAHelp,
                EventHandler<EventArgs> ShowAboutForm,
                EventHandler<EventArgs> ShowLizenzForm,
                EventHandler<EventArgs> Refresh)
        {
            FHFLJAJJGCOLJDGENFHEPFOOFMOODMECONGP.Items.Add( new ButtonMenuItem(ShowDocumentation) { Text = "GMS-Manager Documentation", Image = null });
            FHFLJAJJGCOLJDGENFHEPFOOFMOODMECONGP.Items.Add( new ButtonMenuItem(ShowBRATEZAHelp) { Text = "BRATEZA User Guide (McCarl)", Image = null });
            FHFLJAJJGCOLJDGENFHEPFOOFMOODMECONGP.Items.Add( new SeparatorMenuItem());
            FHFLJAJJGCOLJDGENFHEPFOOFMOODMECONGP.Items.Add( new ButtonMenuItem(ShowAboutForm) { Text = "About", Image = null });
            FHFLJAJJGCOLJDGENFHEPFOOFMOODMECONGP.Items.Add( new ButtonMenuItem(ShowLizenzForm) { Text = "GMS-Manager license", Image = null });
            FHFLJAJJGCOLJDGENFHEPFOOFMOODMECONGP.Items.Add( new SeparatorMenuItem());
            FHFLJAJJGCOLJDGENFHEPFOOFMOODMECONGP.Items.Add( new ButtonMenuItem(Refresh) { Text = "Refresh", Image = null });
        }

        /// <summary>
        /// Builds the top-level menu bar in the order File, Edit, Project, View. This must run
        /// before the methods that fill the Project and View menus, since they add items to these
        /// fields.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining)] internal void BLAMFDEDMBIDOMANKFOIHDKNOJJJIKKICNCP()
        {
            // The symbol bar panel may not exist yet when the menu is built, so its color is set
            // only when it is present.
            if (SymbolBarPanel != null)
            {
                SymbolBarPanel.BackgroundColor = SystemColors.Control;
            }

            KOCPJCCOPIMLMCJOKHILHNMNLLFIDDEHGKPL = new ButtonMenuItem { Text = "File" };
            GFHKJANIIDHIJFEBMGKMMBFPCNIIMNHANMPK = new ButtonMenuItem { Text = "Edit" };
            EGEDGGJEOGFDHFPKIMCDCLHEHMAMEGMEPLLE = new ButtonMenuItem { Text = "Project" };
            FHFLJAJJGCOLJDGENFHEPFOOFMOODMECONGP = new ButtonMenuItem { Text = "View" };
            Menu = new MenuBar();
            Menu.Items.Add(KOCPJCCOPIMLMCJOKHILHNMNLLFIDDEHGKPL);
            Menu.Items.Add(GFHKJANIIDHIJFEBMGKMMBFPCNIIMNHANMPK);
            Menu.Items.Add(EGEDGGJEOGFDHFPKIMCDCLHEHMAMEGMEPLLE);
            Menu.Items.Add(FHFLJAJJGCOLJDGENFHEPFOOFMOODMECONGP);
        }

        /// <summary>
        /// Focus-change handler that closes the pop-ups once none of them holds focus. Any
        /// exception from the check or the close is swallowed so the event source never sees it.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining)] private void FPAJKAABMNDFEEIPIPMDDPMHKMJIAGJJIKMK(object sender, EventArgs e)
        {
            try
            {
                if ( IPFNLNEGCHCDNNCGGLGONEHHOMBICKOELMIF())
                {
                    NCDMCFFNHBGEHOHEIIBEMKGFOOOHBMNIFOPN();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns true only when every window in the pop-up list is open and neither it, nor its
        /// direct controls, nor their visual children hold focus. A window whose ID is null stops
        /// the scan with false, so the pop-ups stay open. An exception while inspecting one window
        /// skips just that window, and the scan goes on with the next index.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining)] private bool IPFNLNEGCHCDNNCGGLGONEHHOMBICKOELMIF()
        {
            int index = 0;
            while (index < BJMCFNBCBOPGNFMJLJBOGDJJCJENNBFGALGB.Count)
            {
                try
                {
                    Form form = BJMCFNBCBOPGNFMJLJBOGDJJCJENNBFGALGB[index];
                    if (form.ID == null)
                    {
                        return false;
                    }

                    if (form.HasFocus)
                    {
                        return false;
                    }

                    foreach (Control control in form.Controls)
                    {
                        if (control.HasFocus)
                        {
                            return false;
                        }

                        foreach (Control child in control.VisualControls)
                        {
                            if (child.HasFocus)
                            {
                                return false;
                            }
                        }

                    }
                }
                catch (Exception)
                {
                }

                index++;
            }

            return true;
        }

        /// <summary>
        /// Closes the pop-ups when a click lands outside all of them. This only happens when the
        /// remembered source is a plain Form (compared by exact type, so subclasses do not count),
        /// differs from the new source, and the new source is not itself a plain Form.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining)] internal void DIMIHNHPMGPLIHBKNPEPNKPLBKHJBPLBFHGL(
                object source, Point point)
        {
            bool pointInsideForm = false;
            if (source != IAHLABPDLLBOJJMJPMMMHAHMHGAMBDFJEIBP &&
                IAHLABPDLLBOJJMJPMMMHAHMHGAMBDFJEIBP != null &&
                IAHLABPDLLBOJJMJPMMMHAHMHGAMBDFJEIBP.GetType() == typeof (Form) &&
                (source == null || source.GetType() != typeof (Form)))
            {
                // Screen bounds are rebuilt from each window's client origin and size, so the hit
                // test works in screen coordinates. Example: origin (100, 50) with size 200x80
                // contains points from x 100 to 299 and y 50 to 129.
                foreach (Form form in BJMCFNBCBOPGNFMJLJBOGDJJCJENNBFGALGB)
                {
                    Rectangle bounds = new Rectangle((Point)form.PointToScreen(new Point(0, 0)), form.Size);
                    if (bounds.Contains(point))
                    {
                        pointInsideForm = true;
                    }
                }

                // With an empty pop-up list there is nothing to close, so the call is skipped.
                if ( !pointInsideForm && BJMCFNBCBOPGNFMJLJBOGDJJCJENNBFGALGB.Count > 0)
                {
                    NCDMCFFNHBGEHOHEIIBEMKGFOOOHBMNIFOPN();
                }
            }

            // The source is remembered only for clicks outside every pop-up, so a click inside one
            // keeps the earlier source as the reference for the next comparison.
            if ( !pointInsideForm)
            {
                IAHLABPDLLBOJJMJPMMMHAHMHGAMBDFJEIBP = source;
            }
        }

        /// <summary>
        /// Integer overload that converts to Point and forwards, so both overloads share one rule
        /// for closing.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining)] internal void DIMIHNHPMGPLIHBKNPEPNKPLBKHJBPLBFHGL(
                object source, IntPoint point)
        {
            this.DIMIHNHPMGPLIHBKNPEPNKPLBKHJBPLBFHGL( source, 
                new Point(point.X, point.Y));
        }

        /// <summary>
        /// The static constructor runs the external call first and then sets the static version
        /// fields, once per application domain.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining)] static MainForm()
        {
            IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();
            JFGPGCKAHOJPEHDOENPOIFJOOGOLGAJFOPMI = "1.3.90";
            PLLPKHJKHGAKKDAOIGGKJMEAPMFICNJGMEFB = new DateTime(2018, 1, 6);
            KLBJLIDJEOODBEJBNANLBLDJLAAFHLAPNLNO = false;
        }


        /// <summary>
        /// Always returns true.
        /// </summary>
        internal static bool OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB()
        {
            return true;
        }

    }
}
