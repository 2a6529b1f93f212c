/*
 * Loads one symbol from an open Gdx file into arrays held in columns, for display. ReadUniverse
 * fills UelNames, indexed by universe number, and a case-insensitive map from name to number, and
 * redraws a progress bar in the symbol browser on the UI thread. ReadSymbolData reads each
 * record's element numbers for each dimension into RecordIndices and its values into RecordValues.
 * It translates special values through MapSpecialValue and reports progress to backgroundWorker,
 * which can cancel the read. DimensionCompactor then rewrites one dimension's numbers as positions
 * in that dimension's sorted list of used elements, stored in UniqueUels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GmsManager;
using GmsManagerCore;

namespace TalroDor
{
    internal class SymbolDataReader
    {
        #region Variablen

        /// <summary>
        /// Taken from the viewer in ReadUniverse; InvalidateSymbolTree reaches the symbol tree
        /// through it.
        /// </summary>
        private MainForm mainForm;

        /// <summary>
        /// UpdateProgress reports to it and polls its cancellation flag, so it must be assigned
        /// before ReadSymbolData runs.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        internal GdxFile Gdx;
        private SymbolTypen symbolType;

        /// <summary>
        /// Built with InvariantCultureIgnoreCase, so two names differing only in case collide on
        /// Add.
        /// </summary>
        internal Dictionary<string, int> UelIndexByName;

        internal Dictionary<bratezaLMUpLoEnum, double> DefaultValues;

        private bool isInitialized;

        private bool isDirty;
        /// <summary>
        /// Last percentage passed to ReportProgress; ReadSymbolData resets it so every read starts
        /// its two-point steps from zero.
        /// </summary>
        private int lastProgress;
        private int symbolNumber;
        /// <summary>
        /// Number of value rows read per record for equations and variables; RecordValues must hold
        /// at least this many rows.
        /// </summary>
        internal int ValueCount;
        internal int RecordCount;
        internal int DimensionCount;
        internal int MaxUelIndex;
        /// <summary>
        /// RecordIndices is laid out [dimension][record] and RecordValues [value field][record];
        /// UniqueUels[dimension] holds the ascending universe numbers used in that dimension.
        /// </summary>
        internal int[] DimensionSizes;
        internal int[][] UniqueUels;
        internal int[][] RecordIndices;
        internal int[][] AuxIndices;
        internal double[][] RecordValues;

        /// <summary>
        /// Slot 0 holds the placeholder "Value", so UelNames[i] is the name of universe number i.
        /// </summary>
        internal List<string> UelNames;

        #endregion Variablen

        #region Methoden

        /// <summary>
        /// Reads every name of the universe in order of number. A nonzero return code from either
        /// Gdx start call returns before any names are built and without re-enabling the open
        /// button. On success it closes the raw read.
        /// </summary>
        private void ReadUniverse(GdxViewer viewer)
        {
            SymbolModel.SymbolCollection.SymbolItem Symbol = null;
            int UniversumNr = 0;
            int LetzterProzent = 0;

            mainForm = viewer.MainForm;
            RecordCount = 0;
            // A nonzero return code means the universe lookup failed.
            if (Gdx.FindSymbol("*", ref UniversumNr, true) != 0)
            {
                return;
            }
            // RecordCount is replaced here with the number of universe entries, which the loop
            // below counts from 1.
            if (Gdx.DataReadRawStart(UniversumNr, ref RecordCount) != 0)
            {
                return;
            }

            UelNames = new List<string>();
            UelIndexByName = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);
            UelNames.Add("Value");

            if (viewer.Host.SymbolBrowser.Symbols.ContainsKey(viewer.SymbolName))
            {
                Symbol = viewer.Host.SymbolBrowser.Symbols[viewer.SymbolName];
            }

            for (int i = 1; i <= RecordCount; i++)
            {
                string SymbName = "";
                int UelMap = 0;
                Gdx.UMUelGet(i, ref SymbName, ref UelMap);
                UelNames.Add(SymbName);
                // Add throws if a name already exists under case-insensitive comparison, which
                // ends the read.
                UelIndexByName.Add(SymbName, i);
                // Without a browser entry for the symbol, names still load but no progress is
                // shown.
                if (Symbol == null)
                {
                    continue;
                }

                // Redraws only every two percent or more; with RecordCount 51, i = 1 gives
                // 1/50*100 = 2, so the bar moves to 2 and the tree is invalidated through
                // SyncWithUI.
                int Prozent = (int)((float) i / (float) (RecordCount - 1) * 100);
                if (Prozent >= LetzterProzent + 2)
                {
                    Symbol.Progress = Prozent;
                    LetzterProzent = Prozent;
                    GmsManager.ThreadingExtensions.SyncWithUI(mainForm, new Action(InvalidateSymbolTree));
                }
            }

            if (Symbol != null)
            {
                // Clears the bar once all names are loaded.
                Symbol.Progress = 0;
            }
            mainForm.Viewer.Host.SymbolBrowser.OpenButton.Enabled = true;
            Gdx.DataReadDone();
        }

        /// <summary>
        /// Rebuilds DefaultValues from scratch for one symbol. Sets, parameters and aliases get
        /// only Level 0. Other types get Level, Margin, Lower and Upper 0 and Scale 1, and then
        /// Element adjusts the bounds. For example, Element 5 gives Lower -infinity and Upper
        /// +infinity, while an Element not listed keeps all bounds at 0.
        /// </summary>
        private void SetDefaultValues(int Element, BratezaSymbolVereinfachtStruct BratezaSymbol)
        {
            DefaultValues = new Dictionary<bratezaLMUpLoEnum, double>();
            SymbolTypen SymbTyp = BratezaSymbol.SymbolTyp;

            if (SymbTyp == SymbolTypen.BRATEZASet || SymbTyp == SymbolTypen.BRATEZAParameter || SymbTyp == SymbolTypen.BRATEZAAlias)
            {
                DefaultValues.Add(bratezaLMUpLoEnum.Level, 0.0);
                return;
            }

            DefaultValues.Add(bratezaLMUpLoEnum.Level, 0.0);
            DefaultValues.Add(bratezaLMUpLoEnum.Margin, 0.0);
            DefaultValues.Add(bratezaLMUpLoEnum.Lower, 0.0);
            DefaultValues.Add(bratezaLMUpLoEnum.Upper, 0.0);
            DefaultValues.Add(bratezaLMUpLoEnum.Scale, 1.0);

            switch (Element)
            {
                case 1:
                    DefaultValues[bratezaLMUpLoEnum.Upper] = 1.0;
                    break;
                case 2:
                case 3:
                case 6:
                case 7:
                    DefaultValues[bratezaLMUpLoEnum.Upper] = double.PositiveInfinity;
                    break;
                case 4:
                    DefaultValues[bratezaLMUpLoEnum.Lower] = double.NegativeInfinity;
                    break;
                case 5:
                    DefaultValues[bratezaLMUpLoEnum.Upper] = double.PositiveInfinity;
                    DefaultValues[bratezaLMUpLoEnum.Lower] = double.NegativeInfinity;
                    break;
                case 8:
                case 9:
                    DefaultValues[bratezaLMUpLoEnum.Upper] = double.PositiveInfinity;
                    DefaultValues[bratezaLMUpLoEnum.Lower] = 1.0;
                    break;
                case 54:
                case 58:
                    DefaultValues[bratezaLMUpLoEnum.Upper] = double.PositiveInfinity;
                    break;
                case 55:
                    DefaultValues[bratezaLMUpLoEnum.Lower] = double.NegativeInfinity;
                    break;
                case 56:
                    DefaultValues[bratezaLMUpLoEnum.Upper] = double.PositiveInfinity;
                    DefaultValues[bratezaLMUpLoEnum.Lower] = double.NegativeInfinity;
                    break;
            }
        }

        /// <summary>
        /// Compares by exact equality. It returns false only for exactly 1E+300 and leaves that
        /// value as it is. 2E+300 and 1E+301 become NaN, 3E+300 becomes +infinity, 4E+300 becomes
        /// -infinity and 5E+300 becomes double.Epsilon. Any other value passes through unchanged
        /// with true.
        /// </summary>
        internal static bool MapSpecialValue(ref double value)
        {
            if (value == 1E+300)
            {
                return false;
            }

            if (value == 2E+300)
            {
                value = double.NaN;
            }
            else if (value == 3E+300)
            {
                value = double.PositiveInfinity;
            }
            else if (value == 4E+300)
            {
                value = double.NegativeInfinity;
            }
            else if (value == 5E+300)
            {
                value = double.Epsilon;
            }
            else if (value == 1E+301)
            {
                value = double.NaN;
            }
            return true;
        }

        private void InvalidateSymbolTree()
        {
            mainForm.Viewer.Host.SymbolBrowser.SymbolTreeView.Invalidate();
        }

        /// <summary>
        /// Uses the same two-point step as ReadUniverse. Cancellation is polled only when a step is
        /// reached, so with RecordCount 101 the checks happen at j = 2, 4, 6 and so on.
        /// </summary>
        private bool UpdateProgress(int recordNr)
        {
            int Prozent = (int)((float) recordNr / (float) (RecordCount - 1) * 100);
            if (Prozent >= lastProgress + 2)
            {
                if (backgroundWorker.CancellationPending)
                {
                    return false;
                }
                backgroundWorker.ReportProgress(Prozent);
                lastProgress = Prozent;
            }
            return true;
        }

        /// <summary>
        /// Needs symbolNumber, symbolType, DimensionCount, ValueCount, RecordCount and the rows of
        /// RecordValues set beforehand, because the index rows are sized from the current
        /// RecordCount. It returns false on a failed start or on cancellation, and in both cases
        /// DataReadDone is not called.
        /// </summary>
        private bool ReadSymbolData()
        {
            int[] ValueIndex;
            int[] IndexTemp;
            double[] Values;
            double ValueRecord;
            int DimFirst;

            lastProgress = 0;
            // At least one row is kept, so a symbol with zero dimensions still has an array; it
            // stays all zeros because the dimension loops do not run.
            RecordIndices = new int[MathBase.Max(DimensionCount, 1)][];
            for (int i = 0; i < RecordIndices.Length; i++)
            {
                RecordIndices[i] = new int[RecordCount];
            }

            if (Gdx.DataReadRawStart(symbolNumber, ref RecordCount) != 0)
            {
                return false;
            }

            ValueIndex = new int[DimensionCount];
            IndexTemp = new int[DimensionCount];

            if (symbolType == SymbolTypen.BRATEZAEquation || symbolType == SymbolTypen.BRATEZAVariable)
            {
                for (int j = 0; j < RecordCount; j++)
                {
                    Values = new double[ValueCount];
                    DimFirst = 0;
                    Gdx.DataReadRaw(ref ValueIndex, ref Values, ref DimFirst);
                    for (int i = 0; i < DimensionCount; i++)
                    {
                        // Only positions from DimFirst - 1 onward are taken from ValueIndex, and
                        // earlier positions repeat the previous record's number kept in IndexTemp.
                        // With three dimensions and DimFirst 3, only dimension 2 changes.
                        if (i >= DimFirst - 1)
                        {
                            IndexTemp[i] = ValueIndex[i];
                        }
                        RecordIndices[i][j] = IndexTemp[i];
                    }

                    for (int l = 0; l < ValueCount; l++)
                    {
                        ValueRecord = Values[l];
                        // Only values at or above 1E+300 are checked against the special codes.
                        // The return value is ignored, so 1E+300 itself is stored unchanged.
                        if (ValueRecord >= 1E+300)
                        {
                            MapSpecialValue(ref ValueRecord);
                        }
                        RecordValues[l][j] = ValueRecord;
                    }

                    if (!UpdateProgress(j))
                    {
                        return false;
                    }
                }
            }
            else if (symbolType == SymbolTypen.BRATEZASet || symbolType == SymbolTypen.BRATEZAAlias)
            {
                for (int j = 0; j < RecordCount; j++)
                {
                    Values = new double[1];
                    DimFirst = 0;
                    Gdx.DataReadRaw(ref ValueIndex, ref Values, ref DimFirst);
                    for (int i = 0; i < DimensionCount; i++)
                    {
                        if (i >= DimFirst - 1)
                        {
                            IndexTemp[i] = ValueIndex[i];
                        }
                        RecordIndices[i][j] = IndexTemp[i];
                    }

                    // Set and alias records carry no numeric value, so each is stored as 1.0.
                    RecordValues[0][j] = 1.0;

                    if (!UpdateProgress(j))
                    {
                        return false;
                    }
                }
            }
            else
            {
                for (int j = 0; j < RecordCount; j++)
                {
                    Values = new double[1];
                    DimFirst = 0;
                    Gdx.DataReadRaw(ref ValueIndex, ref Values, ref DimFirst);
                    for (int i = 0; i < DimensionCount; i++)
                    {
                        if (i >= DimFirst - 1)
                        {
                            IndexTemp[i] = ValueIndex[i];
                        }
                        RecordIndices[i][j] = IndexTemp[i];
                    }

                    ValueRecord = Values[0];
                    if (ValueRecord >= 1E+300)
                    {
                        MapSpecialValue(ref ValueRecord);
                    }
                    RecordValues[0][j] = ValueRecord;

                    if (!UpdateProgress(j))
                    {
                        return false;
                    }
                }
            }

            // With zero records the first value row is empty, so RecordValues becomes null and
            // callers must check for null.
            if (RecordValues.Length == 0 || RecordValues[0].Length == 0)
            {
                RecordValues = null;
            }

            Gdx.DataReadDone();
            return true;
        }
        #endregion Methoden

        #region Ereignisse
        /// <summary>
        /// Holds the reader whose arrays it rewrites, and the viewer passed to the error log.
        /// </summary>
        private sealed class DimensionCompactor
        {
            public GdxViewer gdxViewer;
            public SymbolDataReader owner;

            public DimensionCompactor()
            {
            }

            internal void CompactDimension(int DimNr)
            {
                try
                {
                    // There is one flag per universe number up to MaxUelIndex; a larger number in
                    // the data throws and is caught below.
                    bool[] UELinUse = new bool[owner.MaxUelIndex + 1];
                    int[] DimQuellIndex = owner.RecordIndices[DimNr];

                    for (int Index = 0; Index < DimQuellIndex.Length; Index++)
                    {
                        UELinUse[DimQuellIndex[Index]] = true;
                    }

                    List<int> DimUelIndex = new List<int>();
                    // Starts at 1, so number 0 is never listed, and the list comes out ascending.
                    // For example, numbers {7, 3, 7} give UniqueUels [3, 7] and rewritten indices
                    // {1, 0, 1}.
                    for (int j = 1; j < UELinUse.Length; j++)
                    {
                        if (UELinUse[j])
                        {
                            DimUelIndex.Add(j);
                        }
                    }

                    int[] EindeutListe = DimUelIndex.ToArray();
                    owner.UniqueUels[DimNr] = EindeutListe;

                    int[] TempDimIndex = new int[owner.MaxUelIndex + 1];
                    for (int Index = 0; Index < EindeutListe.Length; Index++)
                    {
                        TempDimIndex[EindeutListe[Index]] = Index;
                    }

                    // DimQuellIndex is the same array as RecordIndices[DimNr]. Each slot is read
                    // before it is overwritten, so the rewrite works in place.
                    for (int j = 0; j < owner.RecordCount; j++)
                    {
                        owner.RecordIndices[DimNr][j] = TempDimIndex[DimQuellIndex[j]];
                    }
                }
                catch (Exception)
                {
                    // Any exception is logged for the viewer. The dimension may then be left only
                    // partly rewritten.
                    AppShell.ErrorLog.bdq(null, "Error P0001", gdxViewer, Severity.Normal);
                }
            }
        }
        #endregion Ereignisse
    }
}
