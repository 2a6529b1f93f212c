/*
 * Event handlers for the workspace's display options. Each handler reads a boolean from
 * DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.GCGJCGKPAONMPPOFMLNJGIPJEEPHEPNIMJHJ, passing one of that
 * object's members, and stores it in a flag on GmsManager.BaseUni.SteuerungsDateiInformationen.
 * Most handlers then apply that stored flag to the layout, the search bar, the bottom bar or a
 * page, and a few only store it. Every handler catches all exceptions and sends them to
 * AppShell.ErrorLog with its own error code, so a failure never reaches the event source.
 */
using System;
using Eto.Forms;

namespace WorkspaceCore
{
    internal partial class Workspace
    {
        /// <summary>
        /// Stores the ShowSetParVar flag, then calls ToggleSetParVar, which takes the flag from the
        /// stored setting rather than from an argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void MNIJGCDFMGEIBEMHNANCJGDNIFCICANOFNCE(object sender, EventArgs e)
        {
            try
            {
                // The setting is written before ToggleSetParVar applies it. If that throws, the
                // new value stays stored.
                GmsManager.BaseUni.SteuerungsDateiInformationen.ShowSetParVarGMSTrue = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.GCGJCGKPAONMPPOFMLNJGIPJEEPHEPNIMJHJ(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.GCMFMKIFMKONMKDKLICIDMLBBOBJHPJEBPMN);

                ToggleSetParVar();
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the stored setting and the UI can
                // disagree after a failure here.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15401b", GmsManager.Severity.Normal, true);
            }
        }

        /// <summary>
        /// Stores the row-number flag and updates two layouts, then rebuilds the layout only when
        /// the option was turned on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void LCOJJEMLCNEONNBKNACGDLODGMOPHOCPGPKJ(object sender, EventArgs e)
        {
            try
            {

                GmsManager.BaseUni.SteuerungsDateiInformationen.ShowRowNumberGMSTrue = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.GCGJCGKPAONMPPOFMLNJGIPJEEPHEPNIMJHJ(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.PBEHFJJEMFOKCHABAHKLCOKHOFNGCNKBONLF);

                // A null control is placed at 0,0 in both FMGCCBMMNJBIGHFDAIECOBCMHLKFLLDPFBJK and
                // DFJFMHDHAHAELHIDBAMBOCCKPGIKOCFFCAAH on every call, whichever way the option
                // goes.
                this.FMGCCBMMNJBIGHFDAIECOBCMHLKFLLDPFBJK.Add((Control)null, 0, 0);

                DFJFMHDHAHAELHIDBAMBOCCKPGIKOCFFCAAH.Add((Control)null, 0, 0);

                // When the option is turned off, GLPDNHGJJOOKLJIFGEBNANPOCINJCMMFDIAI is not
                // called, so the two null placements above are the only layout change.
                if (GmsManager.BaseUni.SteuerungsDateiInformationen.ShowRowNumberGMSTrue)
                {
                    GLPDNHGJJOOKLJIFGEBNANPOCINJCMMFDIAI();
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15401c", GmsManager.Severity.Normal, true);
            }
        }

        /// <summary>
        /// Stores the bottom-bar flag, then passes this as the sender and null as the event args to
        /// JAHKPEOLKBEFELCKFEMCMMNADKIPLHOPGCOD.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ShowBottomBarCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GmsManager.BaseUni.SteuerungsDateiInformationen.ShowBottomBarGMSTrue = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.GCGJCGKPAONMPPOFMLNJGIPJEEPHEPNIMJHJ(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.IBJFGMANPMNCNCAONJCDPIKDPNMLGCLDKJEK);

                // The bottom bar setting is already stored when the bottom-bar handler applies it.
                JAHKPEOLKBEFELCKFEMCMMNADKIPLHOPGCOD(this, null);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15401d", GmsManager.Severity.Normal, true);
            }
        }


        /// <summary>
        /// Stores the compile-options flag, updates IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP, and sets
        /// the bottom bar through OMNOGGIMJLPILHDHLNNEOCKABMJNBKBFEFJG.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void BAGEOAMNNHLIEFLMBHAMBGEDCOHPIBBFPMCN(object sender, EventArgs e)
        {
            try
            {
                // The value is read once into a local, so the stored setting and the branch below
                // always agree.
                bool showCompileOptions = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.GCGJCGKPAONMPPOFMLNJGIPJEEPHEPNIMJHJ(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.LNCFKPNOAKLPKJGIBMFNENLKDDOJCIDABPFA);

                GmsManager.BaseUni.SteuerungsDateiInformationen.ShowCompileOptionsGMSTrue = showCompileOptions;

                if (showCompileOptions)
                {
                    // The on branch passes IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP and the
                    // OCPFMKNOCEHPFGBNHLHDFIMJCIBCACBODGIM member to
                    // EDNMGFOEGOANECNDJBKKHMFDDJKIFDBNKOOF. The off branch below passes the same
                    // member to PMJHLDNCGHEEMGFGHEACFCOPHLOEDEJDCBNN on
                    // JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.EDNMGFOEGOANECNDJBKKHMFDDJKIFDBNKOOF(IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP, MEAHFEJJIKAGOJFFHGCLKABMLELMCLEOLCEA.OCPFMKNOCEHPFGBNHLHDFIMJCIBCACBODGIM);

                    // Turning the option on keeps the bottom bar hidden when ShouldRefreshEditor holds.
                    // Otherwise it shows the bar, but not while the GDX manager is shown.
                    if (ShouldRefreshEditor())
                    {
                        PENODPDNHEBLAHJAGNBELFIBKJDMNDAKEODC.OMNOGGIMJLPILHDHLNNEOCKABMJNBKBFEFJG(true);
                    }
                    else if (!KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                    {
                        PENODPDNHEBLAHJAGNBELFIBKJDMNDAKEODC.OMNOGGIMJLPILHDHLNNEOCKABMJNBKBFEFJG(false);
                    }
                }
                else
                {
                    IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.PMJHLDNCGHEEMGFGHEACFCOPHLOEDEJDCBNN(MEAHFEJJIKAGOJFFHGCLKABMLELMCLEOLCEA.OCPFMKNOCEHPFGBNHLHDFIMJCIBCACBODGIM);

                    // Turning the option off passes true when ShouldRefreshEditor holds. It also
                    // passes true when the GDX manager is not shown and
                    // JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE is empty. For example, with no refresh,
                    // GDX hidden and a count of 0, true is passed. With a count of 1 nothing is
                    // called and the bar keeps its current state.
                    if (ShouldRefreshEditor() || (!KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO && IOGLHMKKPNGHHIAANDEHLJDPGOMGOOJDOPJP.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count == 0))
                    {
                        PENODPDNHEBLAHJAGNBELFIBKJDMNDAKEODC.OMNOGGIMJLPILHDHLNNEOCKABMJNBKBFEFJG(true);
                    }
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15401e", GmsManager.Severity.Normal, true);
            }
        }


        /// <summary>
        /// Stores the errors flag and passes DDHBFACPNFBPFONGDNFOFOBNGCCPJMGLAFNM with the new
        /// value to HandlePageChange, so the page follows the stored setting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void HBGFBDHJPAONBMBCCCAIKHFPBGHKKEHCHMDG(object sender, EventArgs e)
        {
            try
            {
                GmsManager.BaseUni.SteuerungsDateiInformationen.ShowErrorsGMSTrue = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.GCGJCGKPAONMPPOFMLNJGIPJEEPHEPNIMJHJ(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.OKFNGFKMCOHCEELOMDMNPKBDIGFODEAACHEH);

                HandlePageChange(DDHBFACPNFBPFONGDNFOFOBNGCCPJMGLAFNM, GmsManager.BaseUni.SteuerungsDateiInformationen.ShowErrorsGMSTrue);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15402", GmsManager.Severity.Normal, true);
            }
        }


        /// <summary>
        /// Stores the search-on-top flag, sets the search panel's visibility, adjusts the search
        /// box, then refreshes the toolbar and, when allowed, the layout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void HNINLFPAEPGINIBDCFBKANMOOKBLAGEMBGKK(object sender, EventArgs e)
        {
            try
            {
                GmsManager.BaseUni.SteuerungsDateiInformationen.ShowSearchOnTopGMSTrue = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.GCGJCGKPAONMPPOFMLNJGIPJEEPHEPNIMJHJ(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.DCCJFKMEGKKKHGNJNIMJFDJBGNCCHLEMJNFP);

                // Visibility is set on every file system. The width and button changes below
                // happen only under Windows.
                GetSearchBar().SearchPanel.Visible = GmsManager.BaseUni.SteuerungsDateiInformationen.ShowSearchOnTopGMSTrue;

                if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Windows)
                {
                    if (GmsManager.BaseUni.SteuerungsDateiInformationen.ShowSearchOnTopGMSTrue)
                    {
                        // Under Windows the search box gives up the button's width
                        // while the button sits beside it. With a box 200 wide and a button 30
                        // wide, the box becomes 170. The same width comes back when the option is
                        // turned off, so these two branches must stay paired or the box drifts on
                        // every toggle.
                        PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED.SearchTextBox.Width -= GetSearchBar().SearchButton.Width;
                        // The search button is put at 0,0 in the toolbar layout. The off branch
                        // puts a null control at that spot.
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.SearchToolBarLayout.Add(GetSearchBar().SearchButton, 0, 0);
                    }
                    else
                    {
                        DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.SearchToolBarLayout.Add((Control)null, 0, 0);
                        PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED.SearchTextBox.Width += GetSearchBar().SearchButton.Width;
                    }
                }

                // The box is placed 10 to the right of the label's right edge. For example, a
                // label at Left 5 and Width 60 puts the box at Left 75. This is recomputed on each
                // call, after any width change.
                PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED.SearchTextBox.Left = PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED.SearchLabel.Left + PKDOBGALPJJHCIFGMNMCEJHLGADICHDAGMED.SearchLabel.Width + 10;

                // Runs after the box position and width are final, so the toolbar is updated with
                // the new geometry.
                UpdateSearchToolBar();

                // The layout is not refreshed while the GDX manager is shown. The setting and the
                // search panel are still updated.
                if (!KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                {
                    GLPDNHGJJOOKLJIFGEBNANPOCINJCMMFDIAI();
                }
            }
            catch (Exception ex)
            {
                // The final argument here is false, while every other handler in this class passes
                // true.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error GME1083", GmsManager.Severity.Normal, false);
            }
        }


        /// <summary>
        /// Stores the search flag and passes BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE with the new
        /// value to HandlePageChange.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void FNNECFOKAHMKPKODGKABJOKOIIGCKCKIOHDA(object sender, EventArgs e)
        {
            try
            {
                GmsManager.BaseUni.SteuerungsDateiInformationen.ShowSearchGMSTrue = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.GCGJCGKPAONMPPOFMLNJGIPJEEPHEPNIMJHJ(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.LGMJAHLFDBIIINNLCBELNPOGLOMOIGHNNAJH);

                HandlePageChange(BANLDAFODGMGHGBKBCEKCDKFDOHECFFFJLJE, GmsManager.BaseUni.SteuerungsDateiInformationen.ShowSearchGMSTrue);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15403", GmsManager.Severity.Normal, true);
            }
        }


        /// <summary>
        /// Sets CLLMOAMAJLGNAPIAAIBEEIEECNMNCNKPDGAJ from GetCheckCoordinate and switches on the
        /// selected editor's canvas timer. IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO is called again at
        /// each use instead of being held in a local.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SelectEditorWindow_Check_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens when no tab is selected.
                if (!(JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null))
                {
                    if (GetCheckCoordinate())
                    {
                        // When GetCheckCoordinate holds, an unknown tab path ends the handler
                        // before the editor's canvas timer is switched on.
                        if (!HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
                        {
                            return;
                        }

                        // CLLMOAMAJLGNAPIAAIBEEIEECNMNCNKPDGAJ ends up matching GetCheckCoordinate
                        // whenever the handler reaches the timer line.
                        CLLMOAMAJLGNAPIAAIBEEIEECNMNCNKPDGAJ = true;
                    }
                    else
                    {
                        CLLMOAMAJLGNAPIAAIBEEIEECNMNCNKPDGAJ = false;
                    }

                    // In the false branch the tab path is not checked with ContainsKey before this
                    // lookup. Any exception the lookup throws is logged as Error 15404a.
                    HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD].DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15404a", GmsManager.Severity.Normal, true);
            }
        }


        /// <summary>
        /// Stores the tree-view file-list flag and passes its negation to
        /// JPGIEHBALMFPBJNBJMOJEKGPONABJLLGOFPD. While Status.IsClosing holds, that call is skipped
        /// and only the setting changes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void MMKLNPKMCCCAEPBCLGCHEKDDKNPKFBDPADFK(object sender, EventArgs e)
        {
            try
            {
                GmsManager.BaseUni.SteuerungsDateiInformationen.ShowTreeViewFileListGMSTrue = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.GCGJCGKPAONMPPOFMLNJGIPJEEPHEPNIMJHJ(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.HFMCKJIKAAGBKNGMCCEPCEDIEPFHMIJOKACG);

                if (!DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Status.IsClosing)
                {
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.JFHLOMIKCCOMHCNNIMNIKBKDAGFJIMFBEION.JPGIEHBALMFPBJNBJMOJEKGPONABJLLGOFPD(!GmsManager.BaseUni.SteuerungsDateiInformationen.ShowTreeViewFileListGMSTrue);
                }
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15404", GmsManager.Severity.Normal, true);
            }
        }


        /// <summary>
        /// Only stores the list-file-after-run flag. Nothing in this handler applies it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void GMEKLLCGNACOKALENJOHFJBIJFPCPMAJKNEN(object sender, EventArgs e)
        {
            try
            {
                GmsManager.BaseUni.SteuerungsDateiInformationen.ShowListFileAfterRunGMSTrue = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.GCGJCGKPAONMPPOFMLNJGIPJEEPHEPNIMJHJ(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.FMLCBJFBOOBJKOPGKNJGINBGEIEOJIIACJIE);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15405", GmsManager.Severity.Normal, true);
            }
        }


        /// <summary>
        /// Only stores the auto-complete flag. Nothing in this handler applies it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void DCMEBDAJONJGNOIKCNKDHHCMKHKKDGAHLMJD(object sender, EventArgs e)
        {
            try
            {
                GmsManager.BaseUni.SteuerungsDateiInformationen.ShowAutoCompleteGMSTrue = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.GCGJCGKPAONMPPOFMLNJGIPJEEPHEPNIMJHJ(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KJOOJLBPDPFJFHNJEOKIOBGNHHHENFKMCGKO);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15406", GmsManager.Severity.Normal, true);
            }
        }

        /// <summary>
        /// Only stores the CloseLstLogWithBase flag. The value is read from the
        /// JKFIJFABPHCACKAHNGFOEOGMHODEKCPBBGNL member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void HIHAJINGBGNKAKDLBLDIFMCAFOIHPCNPMMEK(object sender, EventArgs e)
        {
            try
            {
                GmsManager.BaseUni.SteuerungsDateiInformationen.CloseLstLogWithBaseTrue = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.GCGJCGKPAONMPPOFMLNJGIPJEEPHEPNIMJHJ(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.JKFIJFABPHCACKAHNGFOEOGMHODEKCPBBGNL);
            }
            catch (Exception ex)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 15406c", GmsManager.Severity.Normal, true);
            }
        }
    }
}
