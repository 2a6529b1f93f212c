/*
 * Dialog for choosing standard solvers. When the external bratezaProcess exits, its handler reads
 * a GDX file through GdxFile: unique element labels, licensed subsystems, model types, free
 * solvers and a solver-by-model-type matrix. It then sizes and loads solverGrid from them. The
 * readers share lastError as a gate: each returns at once after an error is recorded, and the
 * handler checks it before touching the grid. Labels must be read first, since every later read
 * turns raw UEL numbers into strings through uelList. OK, or Yes on the closing prompt, stores
 * SelectedSolvers in BaseUni.SteuerungsDateiInformationen.
 */
namespace GmsManager.Dialogs
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Eto.Forms;
    using GmsManager;
    using GdxFile = AppShell.GdxLibraryCalls;

    internal partial class StandardSolverDialog : Dialog
    {
        private AppShell.MainForm mainForm;
        internal TableLayout MainLayout;
        private Button okButton, cancelButton;
        private System.Diagnostics.Process bratezaProcess;
        private AppShell.FileController solverOptions;
        private SolverGrids.SolverSelectionGrid solverGrid;
        /// <summary>
        /// uelIndex maps each label to its 1-based UEL number; solverIndex and modelTypeIndex map
        /// each name to its position in the sorted Solvers and ModelTypes arrays.
        /// </summary>
        private Dictionary<string, int> uelIndex, solverIndex, modelTypeIndex;
        /// <summary>
        /// Stays ErrorType.no until a step fails; readers and OnClosing check it, so one failure
        /// stops the remaining reads and skips the save prompt.
        /// </summary>
        private ErrorType lastError;
        internal Dictionary<string, string> SelectedSolvers = new Dictionary<string, string>();
        /// <summary>
        /// Set by OK and Cancel so that OnClosing does not ask about unsaved changes.
        /// </summary>
        private bool closedByButton;
        internal bool HasChanges;
        private bool disposed;
        /// <summary>
        /// Indexed [model type][solver]: rows follow the sorted ModelTypes, columns the sorted
        /// Solvers, true where the file pairs them.
        /// </summary>
        internal bool[][] SolverModelTypeMatrix;
        private string gdxFileName;
        /// <summary>
        /// Slot 0 holds an empty string, so a 1-based UEL number n reads straight from uelList[n].
        /// </summary>
        private List<string> uelList = new List<string>();
        private HashSet<string> solverSet, modelTypes;
        internal HashSet<string> licensedSubSystems, freeSolvers;
        internal string[] Solvers;
        internal string[] ModelTypes;

        ~StandardSolverDialog()
        {
            // The finalizer passes false, as in the usual pattern, so it neither unhooks events nor
            // calls Dispose; those objects may already be finalized.
            ReleaseResources(false);
        }

        /// <summary>
        /// Suppressing finalization after the cleanup keeps the finalizer from running later.
        /// </summary>
        public void ReleaseResources()
        {
            ReleaseResources(true);
            GC.SuppressFinalize(this);
        }

        private void ReleaseResources(bool disposing)
        {
            // The disposed flag turns repeat calls into no-ops.
            if (disposed)
                return;
            if (disposing)
            {
                // Handlers are detached before Dispose, so a later click or process exit no longer
                // reaches this dialog.
                if (okButton != null)
                    okButton.Click -= OnOkClick;
                if (cancelButton != null)
                    cancelButton.Click -= OnCancelClick;
                if (bratezaProcess != null)
                    bratezaProcess.Exited -= OnBratezaProcessExited;
                Dispose();
            }
            disposed = true;
        }

        protected override void OnSizeChanged(EventArgs a)
        {
            try
            {
                // Layout is skipped until the grid exists and while either dimension is zero.
                if (solverGrid != null && Width > 0 && Height > 0)
                    solverGrid.UpdateLayout();
                base.OnSizeChanged(a);
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a resize does not propagate an exception.
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error SW1081", Severity.Normal);
            }
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            try
            {
                closedByButton = true;
                Close();
            }
            catch (Exception)
            {
            }
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            try
            {
                // Marked before saving so the Close below skips the unsaved-changes prompt in
                // OnClosing.
                closedByButton = true;
                BaseUni.SteuerungsDateiInformationen.SelectedSubSystemPerComponent = SelectedSolvers;
            }
            catch (Exception ex)
            {
                // A failed save sets lastError, which later makes OnClosing skip its prompt.
                lastError = ErrorType.EventError;
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error saving solver information.", Severity.critical, true);
            }
            // Close has its own try so the dialog still closes after a failed save.
            try
            {
                Close();
            }
            catch (Exception)
            {
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs a)
        {
            // After any recorded error the prompt is skipped and the dialog closes without saving.
            if (lastError == ErrorType.no)
            {
                try
                {
                    if (!closedByButton && HasChanges)
                    {
                        DialogResult result = DialogResult.Cancel;
                        // The message box is shown through SyncWithUI with mainForm as owner;
                        // result starts at Cancel and is set inside the delegate.
                        ThreadingExtensions.SyncWithUI(mainForm, delegate ()
                        {
                            result = MessageBox.Show(mainForm, "Do you want to save the changes?", "Save standard solvers...",
                                MessageBoxButtons.YesNoCancel, MessageBoxType.Information, MessageBoxDefaultButton.Default);
                        });
                        // Cancel keeps the dialog open, Yes stores SelectedSolvers, and No closes
                        // without storing.
                        if (result == DialogResult.Cancel)
                            a.Cancel = true;
                        else if (result == DialogResult.Yes)
                            BaseUni.SteuerungsDateiInformationen.SelectedSubSystemPerComponent = SelectedSolvers;
                    }
                }
                catch (Exception ex)
                {
                    lastError = ErrorType.EventError;
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error saving solver information.", Severity.critical, true);
                }
            }
            base.OnClosing(a);
        }

        private void ReadUels(GdxFile gdx)
        {
            int symbolNr, uelCount, uelNr, uelMap;
            string uel;
            if (lastError != ErrorType.no)
                return;
            symbolNr = 0;
            uelCount = 0;
            // The "*" symbol holds every unique element label, and its record count gives
            // uelCount. If it is not found, the method returns without setting lastError.
            if (gdx.FindSymbol("*", ref symbolNr, true) != 0)
                return;
            if (gdx.DataReadRawStart(symbolNr, ref uelCount) != 0)
            {
                lastError = ErrorType.bratezaError;
                return;
            }
            uelList = new List<string>();
            uelIndex = new Dictionary<string, int>();
            uelList.Add("");
            for (uelNr = 1; uelNr <= uelCount; uelNr++)
            {
                uelMap = 0;
                uel = "";
                // UmUelGet yields the label text for each number from 1 to uelCount; uelMap is not
                // used afterwards.
                if (gdx.UmUelGet(uelNr, ref uel, ref uelMap) != 0)
                {
                    lastError = ErrorType.bratezaError;
                    return;
                }
                uelList.Add(uel);
                // Add throws on a repeated label. The exception reaches the catch in
                // OnBratezaProcessExited.
                uelIndex.Add(uel, uelNr);
            }
            gdx.DataReadDone();
        }

        private void ReadSet(GdxFile gdx, ref HashSet<string> items, string symbolName)
        {
            int symbolNr = 0, recordCount = 0, dimFirst = 0;
            int[] keys;
            double[] values;
            if (lastError != ErrorType.no)
                return;
            try
            {
                // A fresh set is assigned through ref before any read, so the caller's field is
                // replaced even when reading stops part way.
                items = new HashSet<string>();
                if (gdx.FindSymbol(symbolName, ref symbolNr, true) != 0)
                {
                    lastError = ErrorType.bratezaError;
                    return;
                }
                if (gdx.DataReadRawStart(symbolNr, ref recordCount) != 0)
                {
                    lastError = ErrorType.bratezaError;
                    return;
                }
                for (int record = 0; record < recordCount; record++)
                {
                    /// <summary>
                    /// These sets are one-dimensional, so each record has one key: a UEL number
                    /// translated through uelList, e.g. key 4 gives uelList[4].
                    /// </summary>
                    keys = new int[1];
                    values = new double[1];
                    dimFirst = 0;
                    if (gdx.DataReadRaw(ref keys, ref values, ref dimFirst) != 0)
                    {
                        lastError = ErrorType.bratezaError;
                        return;
                    }
                    items.Add(uelList[keys[0]]);
                }
                gdx.DataReadDone();
            }
            catch (Exception)
            {
                // Exceptions, such as a key outside uelList, become ErrorType.EventError and are
                // not rethrown.
                lastError = ErrorType.EventError;
            }
        }

        /// <summary>
        /// Reads SolverModeltypeMatrix in two passes over the same symbol. The first collects
        /// distinct solvers from the first key to size the columns; the second sets the cells.
        /// Needs modelTypes and modelTypeIndex from the caller.
        /// </summary>
        private void ReadSolverModelTypeMatrix(GdxFile gdx)
        {
            int symbolNr, recordCount, row, record, dimFirst;
            int[] keys;
            double[] values;
            if (lastError != ErrorType.no)
                return;
            symbolNr = 0;
            if (gdx.FindSymbol("SolverModeltypeMatrix", ref symbolNr, true) != 0)
            {
                lastError = ErrorType.bratezaError;
                return;
            }
            recordCount = 0;
            if (gdx.DataReadRawStart(symbolNr, ref recordCount) != 0)
            {
                lastError = ErrorType.bratezaError;
                return;
            }
            solverSet = new HashSet<string>();
            for (record = 0; record < recordCount; record++)
            {
                keys = new int[2];
                values = new double[2];
                dimFirst = 0;
                if (gdx.DataReadRaw(ref keys, ref values, ref dimFirst) != 0)
                {
                    lastError = ErrorType.bratezaError;
                    return;
                }
                solverSet.Add(uelList[keys[0]]);
            }
            gdx.DataReadDone();

            // BuildIndex sorts Solvers in place, so columns follow sorted order rather than file
            // order.
            Solvers = solverSet.ToArray();
            BuildIndex(ref Solvers, out solverIndex);
            // One row per model type, each as wide as the number of distinct solvers; all cells
            // start false.
            SolverModelTypeMatrix = new bool[modelTypes.Count][];
            row = 0;
            foreach (string modelType in modelTypes)
            {
                SolverModelTypeMatrix[row] = new bool[solverSet.Count];
                row++;
            }

            // Restarting the raw read on the same symbol starts the second pass.
            if (gdx.DataReadRawStart(symbolNr, ref recordCount) != 0)
            {
                lastError = ErrorType.bratezaError;
                return;
            }
            for (record = 0; record < recordCount; record++)
            {
                keys = new int[2];
                values = new double[2];
                dimFirst = 0;
                if (gdx.DataReadRaw(ref keys, ref values, ref dimFirst) != 0)
                {
                    lastError = ErrorType.bratezaError;
                    return;
                }
                /// <summary>
                /// Keys are 1-based UEL numbers: keys[0] names the solver and keys[1] the model
                /// type, so the row is the model type and the column is the solver. A model type
                /// missing from ModelTypes throws KeyNotFoundException here, and the catch in
                /// OnBratezaProcessExited handles it.
                /// </summary>
                SolverModelTypeMatrix[modelTypeIndex[uelList[keys[1]]]][solverIndex[uelList[keys[0]]]] = true;
            }
            gdx.DataReadDone();
        }

        /// <summary>
        /// Sorts names in place and maps each to its new position, e.g. {"C","A","B"} becomes
        /// {"A","B","C"} with A=0, B=1, C=2. The same dictionary is both the out value and the
        /// return value, and a repeated name makes Add throw.
        /// </summary>
        private Dictionary<string, int> BuildIndex(ref string[] names, out Dictionary<string, int> index)
        {
            Array.Sort<string>(names);
            index = new Dictionary<string, int>();
            int position = 0;
            foreach (string name in names)
            {
                index.Add(name, position);
                position++;
            }
            return index;
        }

        /// <summary>
        /// Runs when the external process exits, which may be off the UI thread; the closing
        /// repaint therefore goes through SyncWithUI.
        /// </summary>
        private void OnBratezaProcessExited(object sender, EventArgs e)
        {
            try
            {
                string message = "";
                int errorNr = 0;
                GdxFile gdx = new GdxFile(mainForm, ref message);
                // If the file cannot be opened, the handler returns without logging or touching
                // the grid.
                if (gdx.OpenRead(gdxFileName, ref errorNr) != 0)
                    return;
                ReadUels(gdx);
                ReadSet(gdx, ref licensedSubSystems, "LicensedSubSystems");
                ReadSet(gdx, ref modelTypes, "ModelTypes");
                // This check comes before ModelTypes is built from modelTypes, which is read just
                // above.
                if (lastError != ErrorType.no)
                {
                    lastError = ErrorType.FileError;
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error loading solver information.", Severity.critical, true);
                    return;
                }
                ModelTypes = modelTypes.ToArray();
                BuildIndex(ref ModelTypes, out modelTypeIndex);
                // Free solvers and the matrix are read only after modelTypeIndex exists, since
                // matrix rows are placed through it.
                ReadSet(gdx, ref freeSolvers, "FreeSolvers");
                ReadSolverModelTypeMatrix(gdx);
                // The grid has one row per solver and one column per model type, the transpose of
                // SolverModelTypeMatrix.
                solverGrid.RowCount = Solvers.Length;
                solverGrid.ColumnCount = ModelTypes.Length;
                gdx.Close();
                if (lastError != ErrorType.no)
                {
                    lastError = ErrorType.FileError;
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error loading solver information.", Severity.critical, true);
                    return;
                }
                // LoadData runs only when every read has succeeded.
                solverGrid.LoadData();
                ThreadingExtensions.SyncWithUI(mainForm, () => Invalidate());
            }
            catch (Exception)
            {
                try
                {
                    // An exception is logged only when a reader had already recorded an error;
                    // otherwise the handler ends silently.
                    if (lastError != ErrorType.no)
                    {
                        lastError = ErrorType.FileError;
                        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error loading solver information.", Severity.critical, true);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
