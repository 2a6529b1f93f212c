/*
 * Offers two handlers on the file controller: one applies syntax-highlighting changes to open
 * files, and one asks whether to save a changed file. The highlighting handler shows a modal
 * dialog and takes a snapshot of the keys of
 * LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ. It then passes each
 * file whose extension matches an added or removed extension to
 * ELMDMPIHPPGIJLEKKIILPDGABKMCMBGOBDPP. AskSaveFile checks ".GDX" files against one dictionary and
 * all other files against another. It shares the aSaveAll flag with its caller so that choosing
 * "All" once skips the prompt on later calls.
 */
using Eto.Drawing;
using Eto.Forms;
using System;
using System.IO;
using GmsManager;

namespace AppShell
{
    internal partial class FileController
    {
        #region Method

        /// <summary>
        /// ChooseFiles
        /// </summary>
        /// 
        internal void EKICFPNNGMLBECKJCNMHLNOEEHEEFEHFIKMG(Object Sender, EventArgs e)
        {
            try
            {

                // The dialog is modal, so AddedExtensions and RemovedExtensions are complete when
                // the loops below read them.
                GmsManagerPrepare.SyntaxHighlightingDialog dlgNew = new GmsManagerPrepare.SyntaxHighlightingDialog(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA);
                dlgNew.ShowModal(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA);

                // Keys are copied into an array sized by Count, so the loops iterate the array
                // rather than the dictionary. The per-file call can then change the dictionary
                // without breaking the enumeration.
                string[] Keys = new string[LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.Count];
                int KeysCounter = 0;
                foreach (string Key in LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.Keys)
                {
                    Keys[KeysCounter++] = Key;
                }
                
                string[] Files = null;
                int FilesCounter = 0;
                string Filename = null;
                
                // GdxHighlightingExtensions
                foreach (string Extensions in dlgNew.AddedExtensions)
                {
                    FilesCounter = 0;
                    // Each extension rescans the whole snapshot from index 0, so a file is visited
                    // once per listed extension.
                    Files = Keys;

                    
                    while (FilesCounter < Files.Length)
                    {
                        Filename = Files[FilesCounter];

                        

                        // Path.GetExtension keeps the leading dot, and the result is lowercased.
                        // For example, "Model.GMS" gives ".gms", so a match needs a lowercase,
                        // dotted entry. A file with no extension gives "" and matches no such
                        // entry.
                        if (Path.GetExtension(Filename).ToLower() == Extensions)
                        {
                            ELMDMPIHPPGIJLEKKIILPDGABKMCMBGOBDPP(Filename);
                        }


                        FilesCounter = FilesCounter + 1;
                    }

                }



                // GmsHighlightingExtensions
                foreach (string Extensions in dlgNew.RemovedExtensions)
                {
                    // The removed-extension pass repeats the same scan over the same snapshot and
                    // calls the same method for each match.
                    Files = Keys;
                    FilesCounter = 0;
                    while (FilesCounter < Files.Length)
                    {
                        Filename = Files[FilesCounter];


                        if (Path.GetExtension(Filename).ToLower() == Extensions)
                        {
                            

                            ELMDMPIHPPGIJLEKKIILPDGABKMCMBGOBDPP(Filename);

                        }
                        

                        FilesCounter = FilesCounter + 1;
                    }

                }

                
                // Collection and repaint run only when the dialog reported at least one change. If
                // both lists are empty, the window is left as it is.
                if (dlgNew.AddedExtensions.Count > 0 || dlgNew.RemovedExtensions.Count > 0)
                {
                    // Trigger Collection. 
                    System.GC.Collect(); 
                    DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA.Invalidate();
                }
            }
            catch (Exception aEx)
            {
                // Any exception from the dialog or the per-file calls is logged here with critical
                // severity instead of propagating out of the event handler.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(aEx, "A problem occured when trying to choose files for syntax highlighting", Severity.critical, true);
            }
        }

        /// <summary>
        /// Asks if the user wants to save a changed file
        /// </summary>
        /// <param name="aFilename"></param>
        /// <param name="aSaveAll"></param>
        internal void AskSaveFile(string aFilename, ref bool aSaveAll)
        {
            YesNoAllCancel dlgResult;

            // ToUpper makes the ".GDX" test case-insensitive, so "a.gdx" takes the second branch.
            if (!aFilename.ToUpper().EndsWith(".GDX"))
            {
                // A file missing from the dictionary, or whose flag is false, is skipped without a
                // prompt.
                if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ.ContainsKey(aFilename) && LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[aFilename].LMJCPOKPPIEGOLFEKCFKLCHNAMCMJACHHGIK.GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP)
                {
                    // Once aSaveAll is true, the file is saved as if "All" were chosen, and no
                    // dialog is shown.
                    if (aSaveAll)
                    {
                        dlgResult = YesNoAllCancel.All;
                    }
                    else
                    {
                        // Show Dialog
                        GmsManager.MessageBoxRootNT NewdlgResult = new GmsManager.MessageBoxRootNT(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, aFilename, true);
                        // The dialog runs through SyncWithUI, and its choice is read from
                        // YesNoAllCanceled after that call returns.
                        ThreadingExtensions.SyncWithUI(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, () => NewdlgResult.ShowModal(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA));
                        dlgResult = NewdlgResult.YesNoAllCanceled;
                    }

                    // No case handles "No", so that answer leaves the file unsaved and changes no
                    // state.
                    switch (dlgResult)
                    {
                        case YesNoAllCancel.All:
                            CIALKOEIDDCHBCGHDPHKPCENPKENLJOCFIDP(aFilename, GdxSpeicherArt.SaveOhneSaveAs);
                            // Setting the ref flag makes later calls for other files save without
                            // asking.
                            aSaveAll = true;
                            break;
                        case YesNoAllCancel.Yes:
                            CIALKOEIDDCHBCGHDPHKPCENPKENLJOCFIDP(aFilename, GdxSpeicherArt.SaveOhneSaveAs);
                            break;
                        case YesNoAllCancel.Cancel:
                            // Cancel only sets this field; the caller must check it to stop
                            // processing further files.
                            NOKBKOLNKAMBDIAHJPLLLLAAOADDIGKBGMGB = true;
                            break;
                    }
                }
            }
            else if (IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.ContainsKey(aFilename) && IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[aFilename].LGPCDDOPHCFHJHINIPPGJBPANCOPBABCIMCM())
            {
                // The GDX branch uses the same prompt and save logic, but the change test is the
                // LGPCDDOPHCFHJHINIPPGJBPANCOPBABCIMCM call on the entry from the second
                // dictionary.
                if (aSaveAll)
                {
                    dlgResult = YesNoAllCancel.All;
                }
                else
                {
                    // Show Dialog
                    GmsManager.MessageBoxRootNT NewdlgResult = new GmsManager.MessageBoxRootNT(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, aFilename, true);
                    ThreadingExtensions.SyncWithUI(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, () => NewdlgResult.ShowModal(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA));
                    dlgResult = NewdlgResult.YesNoAllCanceled;
                }

                switch (dlgResult)
                {
                    case YesNoAllCancel.All:
                        CIALKOEIDDCHBCGHDPHKPCENPKENLJOCFIDP(aFilename, GdxSpeicherArt.SaveOhneSaveAs);
                        aSaveAll = true;
                        break;
                    case YesNoAllCancel.Yes:
                        CIALKOEIDDCHBCGHDPHKPCENPKENLJOCFIDP(aFilename, GdxSpeicherArt.SaveOhneSaveAs);
                        break;
                    case YesNoAllCancel.Cancel:
                        // As in the non-GDX branch, Cancel records the choice in the field, and
                        // "No" falls through with no action.
                        NOKBKOLNKAMBDIAHJPLLLLAAOADDIGKBGMGB = true;
                        break;
                }
            }
        }
        #endregion
    }
}
