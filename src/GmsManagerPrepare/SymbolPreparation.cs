/*
 * Part of a class that runs a background prepare job, syncs a formatting toolbar from font data,
 * checks symbol and row-name state, and pushes settings and values into a viewer.
 * PrepareWorker_DoWork takes its inputs from a three-element argument array and reports any
 * failure by setting Cancel instead of throwing. ApplyToViewer configures
 * IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.Viewer first, then stops early depending on
 * ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD, its workers and KKCPMDFLNLNKCENDEGCKABHOKMGEPCLEOKGG. It
 * calls ShowValues only once ALGBAIFJIMPIAFNLCNAPCGKBHHDDFDNMDFEJ exists and its worker is idle.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Management;
using System.Runtime.CompilerServices;

namespace GmsManagerPrepare
{
    internal partial class SymbolPreparation : IDisposable
    {
        /// <summary>
        /// Background worker body: exports the job's model to the target path, then runs two
        /// FileHelper.Execute steps on that same path, and closes
        /// AIDECKIPCPFPDKEAGOMJNCPLPJEFCCNKDELO last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void PrepareWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // e.Argument must be an object array holding the SymbolPreparation at index 0, the
                // source path at 1 and the target path at 2. A wrong shape throws here and ends in
                // the cancel branch.
                object[] arguments = (object[])e.Argument;
                BratezaRuntime.PrepareJob job = new BratezaRuntime.PrepareJob((SymbolPreparation)arguments[0]);
                string sourcePath = (string)arguments[1];
                string targetPath = (string)arguments[2];

                ModelExporter exporter = new ModelExporter();
                exporter.Export(job, targetPath);

                BratezaRuntime.FileHelper.Execute((object)job.Workspace, (object)targetPath, (object)job.Owner.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM);
                // This second Execute call uses the same workspace and target as the first and
                // runs after it, with sourcePath as its third argument.
                BratezaRuntime.FileHelper.Execute((object)job.Workspace, (object)targetPath, (object)sourcePath);

                AIDECKIPCPFPDKEAGOMJNCPLPJEFCCNKDELO.Close();
                // The original argument array is handed back as the result, so the completion
                // handler can read the paths again.
                e.Result = arguments;
            }
            catch (Exception)
            {
                // The exception is discarded, so the completion handler sees a cancelled run
                // rather than an error.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Each toolbar control is optional and is skipped when null. Both combo boxes are written
        /// only when their value differs, and their change handler is detached during the write so
        /// the programmatic update is not handled as a user edit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyFontInformation(GmsManager.GDXFontInformationenStruct font, ref FormatToolbar.Items toolbar)
        {
            if (toolbar.FontComboBox != null && toolbar.FontComboBox.SelectedValue.ToString() != font.font)
            {
                toolbar.FontComboBox.SelectedValueChanged -= new EventHandler<EventArgs>(toolbar.OnFontChanged);
                toolbar.FontComboBox.SelectedValue = font.font;
                toolbar.FontComboBox.SelectedValueChanged += new EventHandler<EventArgs>(toolbar.OnFontChanged);
            }

            // The size is compared as text, so a TextSize of 10 matches a shown value of "10" and
            // causes no write.
            if (toolbar.SizeComboBox != null && toolbar.SizeComboBox.SelectedValue.ToString() != font.TextSize.ToString())
            {
                toolbar.SizeComboBox.SelectedValueChanged -= new EventHandler<EventArgs>(toolbar.OnSizeChanged);
                toolbar.SizeComboBox.Text = font.TextSize.ToString();
                toolbar.SizeComboBox.SelectedValueChanged += new EventHandler<EventArgs>(toolbar.OnSizeChanged);
            }

            if (toolbar.BoldButton != null)
            {
                toolbar.BoldButton.SetChecked(font.Bold);
            }

            if (toolbar.ItalicButton != null)
            {
                toolbar.ItalicButton.SetChecked(font.Italic);
            }

            if (toolbar.UnderlineButton != null)
            {
                toolbar.UnderlineButton.SetChecked(font.Underline);
            }

            // At most one of the three alignment buttons ends up checked. An align value other
            // than Left, Center or Right leaves all three unchecked.
            if (toolbar.AlignLeftButton != null)
            {
                toolbar.AlignLeftButton.SetChecked(font.align == GmsManager.Align.Left);
            }

            if (toolbar.AlignCenterButton != null)
            {
                toolbar.AlignCenterButton.SetChecked(font.align == GmsManager.Align.Center);
            }

            if (toolbar.AlignRightButton != null)
            {
                toolbar.AlignRightButton.SetChecked(font.align == GmsManager.Align.Right);
            }
        }

        /// <summary>
        /// Returns true only for a set with exactly one domain whose lowercase-form name appears,
        /// by exact string match, in the domain list of some symbol in SymbolCatalog.Symbols.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsUsedAsDomain(GmsManager.BratezaSymbolVereinfachtStruct symbol)
        {
            if (symbol.SymbolTyp != GmsManager.SymbolTypen.Set)
            {
                return false;
            }

            if (symbol.Domains.Length != 1)
            {
                return false;
            }

            string symbolName = symbol.SymbolNameNoUpper;
            foreach (GmsManager.BratezaSymbolVereinfachtStruct other in SymbolCatalog.Symbols.Values)
            {
                // Symbols with no domain array cannot reference this set and are skipped.
                if (other.Domains == null)
                {
                    continue;
                }

                string[] domains = other.Domains;
                for (int i = 0; i < domains.Length; i++)
                {
                    if (domains[i] == symbolName)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false when either ALGBAIFJIMPIAFNLCNAPCGKBHHDDFDNMDFEJ or the stored row names
        /// are missing. Otherwise it compares the stored names with the grid's row names, first by
        /// count (for example 3 stored against 4 shown gives true) and then pairwise in order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool HaveRowNamesChanged()
        {
            if (ALGBAIFJIMPIAFNLCNAPCGKBHHDDFDNMDFEJ == null)
            {
                return false;
            }

            if (POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ZeilenNamen == null)
            {
                return false;
            }

            if (POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ZeilenNamen.Length != GetMainWindow().DataGrid.RowHeader.GetRowNames().Count)
            {
                return true;
            }

            for (int i = 0; i < POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ZeilenNamen.Length; i++)
            {
                if (POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ZeilenNamen[i] != GetMainWindow().DataGrid.RowHeader.GetRowNames()[i])
                {
                    return true;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ApplyToViewer()
        {
            // Captured before the viewer is configured, so the later early return uses the same
            // answer as the read-only setting.
            bool noWorkspace = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD == null;

            if (ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD != null && ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.LoadWorker != null)
            {
                if (ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.DataSource == null)
                {
                    return;
                }

                if (ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.LoadWorker.IsBusy)
                {
                    return;
                }
            }

            IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.EnableControls(false);
            IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.Viewer.Owner = this;
            IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.Viewer.IsReadOnly = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD == null;
            IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.Viewer.ColumnSelector.SelectIndex(NNDIPDHFMFNINNNAMLELNPLHCICGBPDDJECI);
            IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.Viewer.Settings.PrecisionInput.Value = LBDCLBLBCMFCJGINFFGDOOFCOFHPHGMAIAMN;
            IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.Viewer.IsReadOnly = true;

            if (noWorkspace)
            {
                return;
            }

            if (ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.SaveWorker.IsBusy)
            {
                return;
            }

            // When this flag is false, the view is reset and no values are shown.
            if (!KKCPMDFLNLNKCENDEGCKABHOKMGEPCLEOKGG)
            {
                ResetView();
                return;
            }

            UpdateView(true, false);

            int[] selectedIndices;
            // A null selection becomes an empty array, so ShowValues always receives an index
            // array.
            if (ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.SelectedIndices == null)
            {
                selectedIndices = new int[0];
            }
            else
            {
                selectedIndices = ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.SelectedIndices.ToArray();
            }

            // When nothing is loaded yet but an active index exists, the first column is selected,
            // which may fill ALGBAIFJIMPIAFNLCNAPCGKBHHDDFDNMDFEJ.
            if (ALGBAIFJIMPIAFNLCNAPCGKBHHDDFDNMDFEJ == null && ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.ActiveIndex >= 0)
            {
                SelectColumn(0, true);
            }

            // The object checked above can still be null when no column was selected.
            if (ALGBAIFJIMPIAFNLCNAPCGKBHHDDFDNMDFEJ == null || (ALGBAIFJIMPIAFNLCNAPCGKBHHDDFDNMDFEJ.Worker != null && ALGBAIFJIMPIAFNLCNAPCGKBHHDDFDNMDFEJ.Worker.IsBusy))
            {
                return;
            }

            // Bundles the row names, the min/max/mean values with their known flags, the selection
            // and the metadata into one object for display.
            ShowValues(new GmsManager.ZeilenNamenUndValues(POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ZeilenNamen, POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ValuesMinMaxMean, POCOKPOFEBIIGJAKKBDGLCHJBELPLFJAJLAH.ValuesMinMaxMeanBekanntTrue, selectedIndices, ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.Metadata));
        }
    }
}
