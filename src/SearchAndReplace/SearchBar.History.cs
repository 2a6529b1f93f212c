/*
 * Keeps the drop-down histories of the search and replace boxes, takes search text from the active
 * editor, and builds the list of files a search covers. LHEIKCABABMDECEDBJLHLIOKMKIFHBLFIDFM uses
 * SearchSettingsUnchanged to choose between calling BPBAIFLCNILHIEOEFMHEFCDLDNPPNGKCLEBF while
 * earlier results remain, and calling ELGBECLANDBFCHMGKLHHHEAKIBMHIKNBIDNG with the active file.
 * The settings check compares stored fields (JKJOKNGHNCHBBECGMCAGMCAKNALGPPEOIOAM,
 * GJAHBDAGHOKIPNELOOBAFMHLDOMFEJCAKMIC, HAMAEADBIGGJLGEFBDFFELEKLNGFFJFNGJON,
 * LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB) against the current mode, scope, active file and box text.
 * File gathering runs through MNDEHNPALGBNIDOICGONFJDKBLLNEFCPPPFB, which uses GetFilesRecursive
 * for the directory scope and adds open tabs of the same project.
 */
using GmsManager;
using AppShell;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace SearchAndReplace
{
    internal partial class SearchBar : GmsManager.Base
    {
        /// <summary>
        /// Puts non-empty replace text at the top of the list. There is no duplicate check, so the
        /// same text entered twice is listed twice. An empty list takes Add because it has no index
        /// 0 to insert before. Errors are logged, not thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddReplaceTextToHistory(object sender, EventArgs e)
        {
            try
            {
                if (ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP.Text != "")
                {
                    if (ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP.Items.Count == 0)
                    {
                        ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP.Items.Add(ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP.Text);
                        return;
                    }

                    ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP.Items.Insert(0, ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP.Text);
                }
            }
            catch (Exception x)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(x, "Error 13200", Severity.Normal, false);
            }
        }

        /// <summary>
        /// Like the replace history, but text already in the list is skipped, so each search string
        /// appears once. New entries go to index 0, which keeps the newest first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddSearchTextToHistory(object sender, EventArgs e)
        {
            try
            {
                if (BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text != "")
                {
                    if (!BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Items.Contains(BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text))
                    {
                        if (BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Items.Count == 0)
                        {
                            BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Items.Add(BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text);
                            return;
                        }

                        BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Items.Insert(0, BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text);
                    }
                }
            }
            catch (Exception x)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(x, "Error 13201", Severity.Normal, false);
            }
        }

        /// <summary>
        /// Returns false when the mode flag PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO or the scope
        /// differs from its stored value, or when CMPFNIOKNHLDKKCACMKMHJEBNIAIOCNNHBLH is set. Any
        /// scope other than OneFile then counts as unchanged. For OneFile, the stored file name
        /// HAMAEADBIGGJLGEFBDFFELEKLNGFFJFNGJON must also match the active tab's file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SearchSettingsUnchanged()
        {
            if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO != JKJOKNGHNCHBBECGMCAGMCAKNALGPPEOIOAM)
            {
                return false;
            }

            if (ANPMDCGLIIJELIKFAOFNMGKBMFEBBIJIKGFD != GJAHBDAGHOKIPNELOOBAFMHLDOMFEJCAKMIC)
            {
                return false;
            }

            if (CMPFNIOKNHLDKKCACMKMHJEBNIAIOCNNHBLH)
            {
                return false;
            }

            if (ANPMDCGLIIJELIKFAOFNMGKBMFEBBIJIKGFD != SearchType.OneFile)
            {
                return true;
            }

            // With the mode flag off, the active tab comes from the
            // LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL strip. An empty strip counts as unchanged
            // because there is no file to compare.
            if (!DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
            {
                if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count <= 0)
                {
                    return true;
                }

                return HAMAEADBIGGJLGEFBDFFELEKLNGFFJFNGJON == DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
            }

            // With the mode flag on, the IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP strip is checked in
            // the same way.
            if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count <= 0)
            {
                return true;
            }

            return HAMAEADBIGGJLGEFBDFFELEKLNGFFJFNGJON == DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
        }

        /// <summary>
        /// When the mode flag is set, BPBAIFLCNILHIEOEFMHEFCDLDNPPNGKCLEBF is always called,
        /// whatever the other settings are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void LHEIKCABABMDECEDBJLHLIOKMKIFHBLFIDFM(bool option, ReplaceType replaceType)
        {
            if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
            {
                BPBAIFLCNILHIEOEFMHEFCDLDNPPNGKCLEBF(option, replaceType);
                return;
            }

            // Earlier results are reused only if all of these hold: the settings match,
            // FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL is non-null and non-empty, and the stored text
            // equals the search box text. If the text has been edited, control falls through to
            // the full call below.
            if (SearchSettingsUnchanged() && FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL != null && FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Count != 0)
            {
                if (!(LLNLJPFPMENKKBBCMPFEAEPPPCKBHEAJHAEB != BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text))
                {
                    BPBAIFLCNILHIEOEFMHEFCDLDNPPNGKCLEBF(option, replaceType);
                    return;
                }
            }

            // Stays null when the strip has no active tab, and is passed on as null in that case.
            string fileName = null;
            if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null)
            {
                fileName = DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
            }

            ELGBECLANDBFCHMGKLHHHEAKIBMHIKNBIDNG(fileName, replaceType, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void MarkSearchResults(ref TextEditing.DocumentTab editor, List<int> SuchergebnisseZeile, List<int> SuchergebnissePositionInZeile, string firstText, string secondText, bool firstOption, bool secondOption, bool thirdOption)
        {
        }

        /// <summary>
        /// Returns true only when the search box was changed. That requires the editor to match, by
        /// Name, the one returned by MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA, and it must hold focus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool TakeSearchTextFromEditor(TextEditing.DocumentTab editor)
        {
            if (editor.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().Name != editor.Name)
            {
                return false;
            }

            if (!editor.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.HasFocus)
            {
                return false;
            }

            int selectionStart = editor.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
            int selectionEnd = editor.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD;
            string text;
            bool flag = editor.FCDHFEOJMBADPKNNEOEMAKEDOKBNNDIPNCFJ() && !editor.ECFMMDFDKDPHIDCOOAFFHJOKPFFMNLNKPKBO;

            // When the two positions match and the selection is empty,
            // APEFFOMLEJDLDKMDKINOMADNGMPLKOPPOBDL builds the text from the cursor position, using
            // Trennzeichen. It may move selectionStart and selectionEnd through the ref arguments.
            if (editor.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK == editor.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA && editor.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM == editor.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD)
            {
                text = editor.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.APEFFOMLEJDLDKMDKINOMADNGMPLKOPPOBDL(flag, editor.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK, ref selectionStart, ref selectionEnd, Trennzeichen);
            }
            else
            {
                int startLine;
                int endLine;
                int startColumn;
                int endColumn;
                editor.OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(flag, out startLine, out endLine, out startColumn, out endColumn);
                // A selection that spans lines without the flag is read from the start of its last
                // line.
                if (startLine != endLine && !flag)
                {
                    startColumn = 0;
                }

                // Only the end line is read. Example: on line "abcdef" with startColumn 1 and
                // endColumn 4, the length is Min(3, 6) = 3, which gives "bcd".
                text = editor.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[endLine].Substring(startColumn, MathBase.Min(endColumn - startColumn, editor.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[endLine].Length));
            }

            if (BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text == text)
            {
                return false;
            }

            // CIMMOCAIKFCAGKFLMGCDEFJFDFMNIMFOBHIO is true only while Text is assigned, so
            // handlers that run during the assignment can see it. It is cleared straight after.
            CIMMOCAIKFCAGKFLMGCDEFJFDFMNIMFOBHIO = true;
            BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text = text;
            CIMMOCAIKFCAGKFLMGCDEFJFDFMNIMFOBHIO = false;
            return true;
        }

        /// <summary>
        /// Always returns false in the mode set by PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO, or when no
        /// tab is open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool TakeSearchTextFromCurrentFile()
        {
            if (DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
            {
                return false;
            }

            if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE.Count > 0)
            {
                string fileName = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD;
                // The editor is looked up in HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ by the active
                // tab's file name.
                return TakeSearchTextFromEditor(LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[fileName]);
            }

            return false;
        }

        /// <summary>
        /// Builds the list in four passes: .gms files, files with each selected extension, the
        /// results of each subfolder, and finally the other files in this folder. On an exception
        /// the error is logged and the list gathered so far is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<string> GetFilesRecursive(string directory)
        {
            List<string> list = new List<string>();
            try
            {
                HashSet<string> selectedExtensions = BaseUni.SteuerungsDateiInformationen.SelectedExtensions;
                // .gms files are always listed, either here or by the selected-extension loop
                // below.
                if (!selectedExtensions.Contains(".gms"))
                {
                    string[] files = Directory.GetFiles(directory, "*.gms");
                    foreach (string file in files)
                    {
                        list.Add(file);
                    }
                }

                foreach (string selectedExtension in selectedExtensions)
                {
                    // ".*" and ".gdx" are not used as patterns. Example: selected {".inc", ".*"}
                    // adds .gms and .inc files only in these two passes.
                    if (selectedExtension != ".*" && selectedExtension != ".gdx")
                    {
                        string[] files = Directory.GetFiles(directory, "*" + selectedExtension);
                        foreach (string file in files)
                        {
                            list.Add(file);
                        }
                    }
                }

                string[] directories = Directory.GetDirectories(directory);
                foreach (string subDirectory in directories)
                {
                    if (!subDirectory.StartsWith("225") || subDirectory.Length > 5)
                    {
                        bool flag = true;
                        // Folders whose name starts with a dot are skipped, except under
                        // Windows.
                        if (FileSystem != FileSystemEnum.Windows)
                        {
                            int num = subDirectory.LastIndexOf(Path.DirectorySeparatorChar);
                            if (num > -1 && num < subDirectory.Length && subDirectory[num + 1] == '.')
                            {
                                flag = false;
                            }
                        }

                        if (flag)
                        {
                            list.AddRange(GetFilesRecursive(subDirectory));
                        }
                    }
                }

                // The final pass adds every file whose lower-cased extension is neither selected
                // nor in AuszuschliessendeExtensionsGetFiles.
                string[] allFiles = Directory.GetFiles(directory);
                foreach (string file in allFiles)
                {
                    string extension = Path.GetExtension(file).ToLower();
                    if (!selectedExtensions.Contains(extension) && !AuszuschliessendeExtensionsGetFiles.Contains(extension))
                    {
                        list.Add(file);
                    }
                }
            }
            catch (Exception x)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(x, "Error SB1098", Severity.Normal, true);
            }

            return list;
        }

        /// <summary>
        /// The set uses stringComparer, so names equal under that comparer collapse into one entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string[] MNDEHNPALGBNIDOICGONFJDKBLLNEFCPPPFB(CompileResults.CompileFileInfo project, string fileName)
        {
            HashSet<string> hashSet = new HashSet<string>(stringComparer);
            // The project file set is built only for scopes other than OneFile and only when a
            // project is given. Otherwise the result holds just fileName.
            if (GJAHBDAGHOKIPNELOOBAFMHLDOMFEJCAKMIC != SearchType.OneFile && project != null)
            {
                try
                {
                    IEnumerable<string> sourceFiles;
                    // The folder scope takes every file under the project folder; the base file scope (AllFiles) the base file's include list read from its .fil.
                    if (GJAHBDAGHOKIPNELOOBAFMHLDOMFEJCAKMIC == SearchType.Directory)
                    {
                        // PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM() gives the root folder for the
                        // recursive walk.
                        hashSet.UnionWith(GetFilesRecursive(project.PEOJMCMKMAMBOFEBGGLFCAFDGDIKPKLMAJAM()));
                    }
                    else if (project.CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB != null)
                    {
                        // ADAJKADFCOHJKCFJMLDKHEECIPAGMCBMCHLK is read only when
                        // CIMFGCCMFPMCEAIPEIBFHNGJOBGDAAENLLBB is non-null. Any exception in
                        // either branch is swallowed, so the set may be partial.
                        sourceFiles = project.ADAJKADFCOHJKCFJMLDKHEECIPAGMCBMCHLK;
                        foreach (string sourceFile in sourceFiles)
                        {
                            hashSet.Add(sourceFile);
                        }
                    }
                }
                catch (Exception)
                {
                }

                try
                {
                    foreach (TabStrips.TabStrip.StripTab openFile in LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.JNPIKMHBMLKGHKALGEOKNLCNEBNPCJKLOOJL.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE)
                    {
                        // The cast to object makes this a reference comparison, so an open tab is
                        // added only when it belongs to this same project instance.
                        if ((object)openFile.LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP == project)
                        {
                            hashSet.Add(openFile.GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                hashSet.Add(fileName);
            }

            // The order of the array follows HashSet enumeration, which is not sorted.
            return hashSet.ToArray();
        }
    }
}
