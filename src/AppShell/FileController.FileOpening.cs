namespace AppShell
{
    internal partial class FileController
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void OEBLEBGNAGNPJKDBFALGELFAAKAIEPGPMNIJ(string filePath, string ownerPath, Eto.Drawing.Color color, GmsManager.CommentsStruct comments, bool isChild, bool readOnly, bool reload, bool refresh, GmsManager.ErrorType errorType, bool activate)
        {
            string extension, basePath, relativeName, displayName;
            TabStrips.TabStrip.StripTab item;
            string currentExtension;
            CompileResults.CompileFileInfo runInfo = null;
            TextEditing.DocumentTab existingTab;

            if (!System.IO.File.Exists(filePath))
            {
                if (!string.IsNullOrEmpty(filePath))
                {
                    ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error: The file\r\n" + filePath + "\r\ncould not be found.", GmsManager.Severity.critical, true);
                }
                if (refresh)
                {
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.MDEAAFLEMEOOFBGJNGCHLKBPNAMJHEABGIDO();
                }
                return;
            }

            extension = System.IO.Path.GetExtension(filePath).ToUpper();
            if (extension == ".LOG" || extension == ".LST")
            {
                runInfo = WorkspaceCore.Workspace.MNOIBGKCFOJMNAKGMKJFGIDJOHNLFKDPKJMB(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL, filePath);
                try
                {
                    if (runInfo != null && runInfo.FLDBPDFOAHBMDGDACHJOCPEPPDFMOCNCHOCA != null)
                    {
                        if (!runInfo.FLDBPDFOAHBMDGDACHJOCPEPPDFMOCNCHOCA.HasExited)
                        {
                            ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Can't open file\r\n" + filePath + "\r\n...Process is still running.", GmsManager.Severity.critical, true);
                            return;
                        }
                    }
                }
                catch (System.Exception)
                {
                }
            }

            basePath = PathTools.CPMFEBEMCPGOGGFAOLLCNLMEKJJDFGPBIJBM(OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF);
            relativeName = PathTools.HBGGNFEKJJLBGGLPCEPLMLOMJJHHDCMNEBJI(basePath, filePath);
            displayName = PathTools.OOAKLBEOKKAMMPJAILJEBCOJFNCOHGLKOFCA(basePath, filePath);
            item = new TabStrips.TabStrip.StripTab();

            if (filePath.ToUpper().EndsWith(".GDX"))
            {
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.MAJPHLJBNKIBLGDONNBPOIGLEDLCHGEKKIBD.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(true);
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.IDDGCAMFEIEMHODBOPPNABDAIFIJNHCENJDF.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(false);
                IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.PECMCGKLICDPCPOPMJCGAMKPIAJPIGCHPKLK();
                if (!IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.HLNMHMBCEDILDPBLCOBBJDOEKNNJKHEKCMPL(filePath))
                {
                    item = new TabStrips.TabStrip.StripTab(IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK, filePath, displayName, (CompileResults.CompileFileInfo)null);
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.EDNMGFOEGOANECNDJBKKHMFDDJKIFDBNKOOF(IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK, item);
                    // The opened file comes to the front, as a newly opened text file does.
                    IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(item);
                    IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.Invalidate();
                }
            }
            else
            {
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.OGNOEKMJCOKJGIBHIPKBCNECLHJAAOMDGIPH.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(true);
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.ACJJGPNJOFKNNOOHHICBBGIEODKLOPEMDCPD.POBFNKBEEIEKOEDPGNFNGEANOPDCCELCMEAF(false);
                if (!reload && string.IsNullOrEmpty(ownerPath))
                {
                    if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.DPCNMNCOECLGCNMGCJMODGKMCCMPCKMJNJFG(filePath, ref ownerPath))
                    {
                        color = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[ownerPath].HPFGDIDKMIAAEAJMHJKGELGABGOFCOABKJAA;
                    }
                }

                if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.HLNMHMBCEDILDPBLCOBBJDOEKNNJKHEKCMPL(filePath) && !reload)
                {
                    if ((object)LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != (object)LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[filePath])
                    {
                        LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[filePath]);
                    }
                    LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[filePath].DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = true;
                    LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.PKIOFAAMJLIPLEKCJGLEACEFAIEMPOEMIPIK(false, false);
                }
                else
                {
                    try
                    {
                        if (isChild)
                        {
                            if (ownerPath == null || (filePath == ownerPath && !LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF.ContainsKey(filePath)))
                            {
                                IDCJFGEJNGBJLGIMOILLIDAIICNNHGJNLICC(basePath, filePath, displayName);
                            }
                        }

                        existingTab = null;
                        if (reload && LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(filePath))
                        {
                            existingTab = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[filePath];
                        }

                        item = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.OHMGCALJOKKLJFKFLJMDHLOPIONODEMPEBHN(filePath, ownerPath, color, displayName, basePath, relativeName, readOnly, existingTab, errorType, isChild);
                        LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.Invalidate();

                        if (reload || filePath == ownerPath)
                        {
                            item.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[filePath];
                            item.GKLDPKPFNPEJEEMBAMOBPGDCDFFPDHJAEGIC = GmsManager.FileImageKeys.Base;
                        }

                        if ((object)LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != (object)item && activate)
                        {
                            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(item);
                        }
                    }
                    catch (System.Exception eh)
                    {
                        ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(eh, "Error opening file", GmsManager.Severity.critical, false);
                    }
                }
            }

            currentExtension = System.IO.Path.GetExtension(filePath).ToUpper();
            if (currentExtension == ".GDX")
            {
                if (IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.ContainsKey(filePath))
                {
                    if (activate)
                    {
                        IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[filePath]);
                    }
                }
                else
                {
                    IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.GLHKACDFMCMILLOJPHLBHFIJNHDNGJIMCEFK(basePath, filePath, item, errorType, activate);
                    // A file the reader refused took its tab with it, so there is no tab to select.
                    if (activate && IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.HLNMHMBCEDILDPBLCOBBJDOEKNNJKHEKCMPL(filePath) && (object)IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != (object)IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[filePath])
                    {
                        IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.ADCDGPBFCGHLANBLEJJAHJNGLHLNJINJMNNL(IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[filePath]);
                    }
                }
                if (activate)
                {
                    IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED();
                }
            }
            else
            {
                if (activate)
                {
                    LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[filePath].DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
                    // Its tab was chosen before its view was made, so the status bar is given its caret here.
                    LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[filePath].GAFENBODCIPFPINIHNKEKBHJLMOJCPOICDBE();
                    LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED();
                }
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[filePath].GGGNNDCGMMCCHMEHONCCDLJFMDDFAEFHGEFN(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[filePath].IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM);
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[filePath].DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.PCLNCAPNCBDAPDEKMAAGNFKLBECEGEDEBJNG.Enabled = true;
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[filePath].DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.EIEFLAMKCEDGJPKGDFFNFPAGJEMONLAEFKHI.Enabled = true;
            }

            if (refresh)
            {
                DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.MDEAAFLEMEOOFBGJNGCHLKBPNAMJHEABGIDO();
            }
        }
    }
}
