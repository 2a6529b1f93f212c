/*
 * Marshals prompts, base-file linking, list-file view refreshes and editor activation onto the Eto
 * UI thread through Application.Instance.Invoke. Each confirmation method sets a local result
 * inside the invoked delegate and returns true only for Yes, so No, Cancel or a closed dialog all
 * give false. RefreshListFileView rebuilds the list-file error lines from the selected tab's
 * stored errors when one is known, else from an empty list. ActivateFileContent first updates the
 * status bar, then refreshes and focuses the editor in a second invocation.
 */
using System.Collections.Generic;
using System.IO;
using gms;
using Eto.Forms;
namespace TalroDor
{
    internal partial class BratezaManager
    {

		internal static bool AlwaysTrue() { return true ; }

		internal static bool AlwaysFalse() { return false ; }

        /// <summary>
        /// Runs on the UI thread. Unless the instant compile mode is NoInstantCompile, the base
        /// file's own path and command line are first added to its LstFiles with a false flag; in
        /// every mode the tab is then linked to the base file.
        /// </summary>
        public static void AssociateTabWithBaseFile(GmsManager.BaseFileInfo NeueMutterDatei, GmsManager.TabPageTag tabPage)
        {
            Application.Instance.Invoke(() =>
            {
                if (GmsManager.BaseUni.SteuerungsDateiInformationen.instantCompileMode != GmsManager.InstantCompileMode.NoInstantCompile)
                    NeueMutterDatei.LstFiles.AddEntry(new GmsManager.FolderFileUndCommandoZeileInStruct(NeueMutterDatei.FolderFile, NeueMutterDatei.CommandLine, false));
                tabPage.TabIsAssociatedToThisBaseFile = NeueMutterDatei;
            });
        }

        public bool ConfirmRemoveBaseFile(string FolderFile)
        {
            DialogResult result = DialogResult.None;
            // Invoke runs the delegate and waits for it, so result holds the dialog's answer
            // before it is compared below.
            Application.Instance.Invoke(() =>
            {
                result = Eto.Forms.MessageBox.Show(MainForm, "The file " + FolderFile + " is a base file. If you want to remove the base file, all associated files will not be associated to this file anymore. \nDo you want to remove the base file anyway?", "Removing a base file", MessageBoxButtons.YesNoCancel, MessageBoxType.Information, MessageBoxDefaultButton.Default);
            });
            if (result == DialogResult.Yes)
                return true;
            return false;
        }

        public bool ConfirmAssociateBaseFile(string FolderFile)
        {
            DialogResult result = DialogResult.None;
            Application.Instance.Invoke(() =>
            {
                result = Eto.Forms.MessageBox.Show(MainForm, "The file " + FolderFile + " is a base file. If you want to associate it to another base file, it will not be visible as a base file anymore. \nDo you want to change the associated base file anyway?", "Associating a base file with another base file", MessageBoxButtons.YesNoCancel, MessageBoxType.Information, MessageBoxDefaultButton.Default);
            });
            if (result == DialogResult.Yes)
                return true;
            return false;
        }

        /// <summary>
        /// VerzeichnisDatei is the project base file found; FolderFile is the new base file it may
        /// be included in.
        /// </summary>
        public bool ConfirmIncludeProjectBaseFile(string VerzeichnisDatei, string FolderFile)
        {
            DialogResult result = DialogResult.None;
            Application.Instance.Invoke(() =>
            {
                result = Eto.Forms.MessageBox.Show(MainForm, "The File " + VerzeichnisDatei + " is one of the project base files. \nDo you want it to be included into the new base file\n" + FolderFile + @" ?","Project base file detected", MessageBoxButtons.YesNoCancel, MessageBoxType.Information, MessageBoxDefaultButton.Default);
            });
            if (result == DialogResult.Yes)
                return true;
            return false;
        }

        public void ShowFileMissing(string ListFileName)
        {
            Application.Instance.Invoke(() =>
            {
                Eto.Forms.MessageBox.Show(MainForm, "The file " + ListFileName + " doesn't exist.", MessageBoxType.Information);
            });
        }

        public void RefreshListFileView(Eto.Forms.RichTextArea lstFileRichTextBox)
        {
            Application.Instance.Invoke(() =>
            {
                // The panel's earlier state is kept so it can decide below whether a rebuild is
                // needed after disabling.
                var BisherGdxManagerAktivTrue = GdxManagerPanel.GdxManagerControl.Enabled;
                // Disabled here, on the UI thread, so the panel stays inactive until a
                // selected tab with known error lines re-enables it.
                GdxManagerPanel.GdxManagerControl.Enabled = false;
                // Rebuilds only if the panel was active before, or if the row 1, column 0 cell of
                // the main layout holds some other control than ListFileView.
                if (BisherGdxManagerAktivTrue
                    || MainForm.MainLayout.Rows[1].Cells[0].Control != MainForm.ListFileView)
                {
                    MainForm.ListFileView.Content = null;

                    if ((FileTabControl.GetSelectedTabPage() != null)
                        && (TabPageInfos.ContainsKey(FileTabControl.GetSelectedTabPage().TabKey)))
                    {
                        GdxManagerPanel.GdxManagerControl.Enabled = true;
                        // The selected tab's stored error list is passed by ref, so the builder
                        // can update or replace that tab's list.
                        ListFileBuilder.BuildErrorLines(ref TabPageInfos[FileTabControl.GetSelectedTabPage().TabKey].ErrorLines);
                    }
                    else
                    {
                        // With no selected tab or no entry for it, an empty throwaway list is used
                        // and the panel stays disabled.
                        List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse> LstFileZeilenNummerKlasseFehler = new List<GmsManager.LstFileFehlerStartEndeZeileNummerKlasse>();
                        ListFileBuilder.BuildErrorLines(ref LstFileZeilenNummerKlasseFehler);
                    }
                }
                // Runs whether or not a rebuild happened, so the view is repainted in every case.
                MainForm.ListFileView.Invalidate();
            });
        }

        public void ActivateFileContent(GmsManager.LstFileContent DateiInhalt)
        {
            Application.Instance.Invoke(() =>
            {
                EditorStatus.UpdatePosition(DateiInhalt.CaretPosition);
                EditorStatus.UpdateFileName(DateiInhalt.FileName);
            });

            // Queued after the status update; commands are handled with this as sender and null
            // arguments.
            Application.Instance.Invoke(() =>
            {
                DateiInhalt.UpdateCommand.Handle(this, null);
                DateiInhalt.Markup.MarkupIndexRefresh();
                DateiInhalt.SelectCommand.Handle(this, null);
                DateiInhalt.Editor.Focus();
                // Busy is cleared and the text area enabled last, so the editor takes input only
                // after refresh, selection and focus.
                DateiInhalt.SetBusy(false);
                DateiInhalt.Editor.TextArea.Enabled = true;
            });
        }
    }
}
