using System;
using System.Collections.Generic;
using System.IO;
using Eto.Drawing;
using Eto.Forms;

namespace TalroDor
{
    /// <summary>
    /// Shows the progress while several files are merged into one.
    /// </summary>
    internal partial class MergeStatusForm : Form
    {
        AppShell.MainForm mainForm;
        ZALTARIA.MergeForm mergeDialog;
        GdxFiles.GdxFile[] inputFiles;
        GdxFiles.GdxFile outputFile;

        Dictionary<string, int> uelIndexDict;
        Dictionary<string, int> elementTextDict;

        bool disposed;

        internal bool Fehlerhaft;

        string outputFilePath;
        string[] fileLabels;
        string[] inputFilePaths;
        string[][] fileUelMaps;

        UITimer timer;
        System.ComponentModel.IContainer components;

        internal ProgressBar ProgressAnzeigeBalken;
        internal Label ProgressStatusLabel;

        ~MergeStatusForm()
        {
            Dispose(false);
        }

        public void DisposeNow()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing && timer != null)
                {
                    timer.Elapsed -= Timer_Elapsed;
                    timer.Dispose();
                }

                disposed = true;
            }

            base.Dispose(disposing);
        }

        void FormReady(object sender, EventArgs e)
        {
            try
            {
                ProgressStatusLabel.Font = new Font(GmsManager.Base.StandardFontName, 9, FontStyle.None);

                ProgressStatusLabel.Text = "Preparing to merge...";
                timer = new UITimer();
                timer.Interval = 1d;
                timer.Elapsed += Timer_Elapsed;
                timer.Enabled = true;
            }
            catch (Exception exb)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exb, "Problem preparing to mergie", GmsManager.Severity.critical, true);
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                mergeDialog.FinishMerge(Fehlerhaft);
                base.OnClosing(e);
            }
            catch (Exception)
            {
            }
        }

        void Timer_Elapsed(object sender, EventArgs e)
        {
            try
            {
                timer.Enabled = false;
                timer.Elapsed -= Timer_Elapsed;
                // A refused merge takes back only what it wrote: a file that stood under the output
                // name before gets its content back, a file the merge made goes.
                byte[] earlierContent = System.IO.File.Exists(outputFilePath) ? System.IO.File.ReadAllBytes(outputFilePath) : null;
                Fehlerhaft = ErstelleMischFile() != GmsManager.ErrorType.none;
                if (Fehlerhaft && earlierContent != null)
                    System.IO.File.WriteAllBytes(outputFilePath, earlierContent);
                else if (Fehlerhaft && System.IO.File.Exists(outputFilePath))
                    System.IO.File.Delete(outputFilePath);
                Close();
            }
            catch (Exception exb)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exb, "Error merging the files", GmsManager.Severity.critical, true);
                Fehlerhaft = true;
                Close();
            }
        }

        internal GmsManager.ErrorType ErstelleMischFile()
        {
            inputFiles = new GdxFiles.GdxFile[inputFilePaths.Length];
            outputFile = new GdxFiles.GdxFile(mainForm);

            Ionic.Zlib.CompressionLevel level = mergeDialog.compressCheckBox.Checked == true
                ? Ionic.Zlib.CompressionLevel.BestCompression
                : Ionic.Zlib.CompressionLevel.None;

            if (outputFile.CreateFile(outputFilePath, outputFilePath, GmsManager.Base.sysDir, level) != GmsManager.ErrorType.none)
            {
                return GmsManager.ErrorType.FileError;
            }

            int[] symbolCounts = new int[inputFilePaths.Length];
            int[] uelCounts = new int[inputFilePaths.Length];
            bool hasDomainInfo = false;
            HashSet<string> symbolNames = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);

            int fileNr;
            for (fileNr = 0; fileNr < inputFilePaths.Length; fileNr++)
            {
                inputFiles[fileNr] = new GdxFiles.GdxFile(mainForm);

                GmsManager.ThreadingExtensions.SyncWithUI(this, () =>
                        ProgressStatusLabel.Text = "Reading " + inputFilePaths[fileNr] + "...");

                ProgressStatusLabel.Invalidate();

                if (inputFiles[fileNr].ReadFile(inputFilePaths[fileNr], inputFilePaths[fileNr], true) != GmsManager.ErrorType.none)
                {
                    return GmsManager.ErrorType.FileError;
                }

                uelCounts[fileNr] = inputFiles[fileNr].UelList.Count - 1;
                symbolCounts[fileNr] = inputFiles[fileNr].SymbolDict.Count;

                if (inputFiles[fileNr].HasDomainInfo)
                {
                    hasDomainInfo = true;
                }

                foreach (string name in inputFiles[fileNr].SymbolDict.Keys)
                {
                    symbolNames.Add(name);
                }
            }

            outputFile.HasDomainInfo = hasDomainInfo;

            ProgressStatusLabel.Text = "Preparing domains...";
            ProgressStatusLabel.Invalidate();

            if (hasDomainInfo)
            {
                SammleDomainNamen();
            }

            ProgressStatusLabel.Text = "Preparing uels...";

            try
            {
                using (FileStream fs = new FileStream(outputFile.FilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None, outputFile.BufferSize, FileOptions.Asynchronous))
                {
                    if (SchreibeUels(fs, uelCounts) != GmsManager.ErrorType.none)
                    {
                        return GmsManager.ErrorType.FileError;
                    }

                    if (MischeElementTexte(fs) != GmsManager.ErrorType.none)
                    {
                        return GmsManager.ErrorType.FileError;
                    }

                    if (SchreibeSymbole(fs, symbolCounts, symbolNames.Count) != GmsManager.ErrorType.none)
                    {
                        return GmsManager.ErrorType.FileError;
                    }
                }
            }
            catch (Exception exb)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exb, "Error writing file " + outputFile.FilePath, GmsManager.Severity.critical, true);
                return GmsManager.ErrorType.FileError;
            }

            return GmsManager.ErrorType.none;
        }

        void SammleDomainNamen()
        {
            outputFile.DomainNames = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);

            for (int i = 0; i < inputFiles.Length; i++)
            {
                if (inputFiles[i].HasDomainInfo)
                {
                    foreach (string name in inputFiles[i].DomainNames)
                    {
                        outputFile.DomainNames.Add(name);
                    }

                    continue;
                }

                foreach (GmsManager.BratezaSymbolVereinfachtStruct d in inputFiles[i].SymbolList)
                {
                    if (d.SymbolNameNoUpper == "*") continue;

                    if (d.SymbolTyp == GmsManager.SymbolTypen.BRATEZASet && d.Domains.Length == 1)
                    {
                        outputFile.DomainNames.Add(d.SymbolNameNoUpper);
                    }

                    string[] trydomains = d.Domains;

                    for (int j = 0; j < trydomains.Length; j++)
                    {
                        string domainname = trydomains[j];

                        if (domainname == "*") continue;
                        outputFile.DomainNames.Add(domainname);
                    }
                }
            }
        }

        GmsManager.ErrorType SchreibeUels(FileStream stream, int[] uelCounts)
        {
            uelIndexDict = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);
            fileUelMaps = new string[inputFiles.Length][];

            for (int fileNr = 0; fileNr < inputFiles.Length; fileNr++)
            {
                fileUelMaps[fileNr] = new string[uelCounts[fileNr] + 1];
                GdxFiles.GdxFile file = inputFiles[fileNr];

                for (int j = 1; j < file.UelList.Count; j++)
                {
                    string uel = file.UelList[j];
                    if (!uelIndexDict.ContainsKey(uel))
                    {
                        outputFile.UelList.Add(uel);
                        uelIndexDict.Add(uel, uelIndexDict.Count + 1);
                    }

                    fileUelMaps[fileNr][j] = uel;
                }
            }

            for (int h = 0; h < fileLabels.Length; h++)
            {
                if (uelIndexDict.ContainsKey(fileLabels[h])) continue;

                outputFile.UelList.Add(fileLabels[h]);
                uelIndexDict.Add(fileLabels[h], uelIndexDict.Count + 1);
            }

            outputFile.WriteUels(stream, outputFile.UelList, false, true);
            return GmsManager.ErrorType.none;
        }

        GmsManager.ErrorType MischeElementTexte(FileStream stream)
        {
            try
            {
                elementTextDict = new Dictionary<string, int>();

                for (int i = 0; i < inputFiles.Length; i++)
                {
                    GdxFiles.GdxFile file = inputFiles[i];

                    using (FileStream fs = new FileStream(file.FilePath, FileMode.Open, FileAccess.Read, FileShare.Read, file.BufferSize, FileOptions.Asynchronous))
                        if (file.ReadElementTexts(fs, file.ElementTextPosition) != GmsManager.ErrorType.none)
                        {
                            return GmsManager.ErrorType.FileError;
                        }

                    if (file.ElementTexts != null)
                    {
                        for (int i2 = 1;
                            i2 < file.ElementTexts.Length;
                            i2++)
                        {
                            string text = file.ElementTexts[i2];
                            if (!elementTextDict.ContainsKey(text))
                            {
                                elementTextDict.Add(text, elementTextDict.Count + 1);
                            }
                        }
                    }
                }

                if (elementTextDict.Count == 0)
                {
                    outputFile.ElementTexts = null;
                }
                else
                {
                    outputFile.ElementTexts = new string[elementTextDict.Count + 1];
                    int num2 = 1;
                    foreach (string item in elementTextDict.Keys)
                    {
                        outputFile.ElementTexts[num2++] = item;
                    }
                }

                if (outputFile.WriteSetTextSection(stream, outputFile.ElementTextPosition) != GmsManager.ErrorType.none)
                    return GmsManager.ErrorType.FileError;
            }
            catch (Exception exb)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exb, "Error merging element descriptions.", GmsManager.Severity.critical, true);
                return GmsManager.ErrorType.EventError;
            }

            return GmsManager.ErrorType.none;
        }

        GmsManager.ErrorType SchreibeSymbole(FileStream stream, int[] symbolCounts, int symbolTotal)
        {
            try
            {
                string setName;
                if (FindeRichtigenSetNamenFuerZusammenfuehrung(out setName) != GmsManager.ErrorType.none)
                {
                    return GmsManager.ErrorType.FileError;
                }

                int written = 0;
                ProgressAnzeigeBalken.Value = 3;
                ProgressAnzeigeBalken.Invalidate();

                for (int fileNr = 0; fileNr < inputFiles.Length; fileNr++)
                {
                    for (int i = 1; i <= symbolCounts[fileNr]; i++)
                    {
                        GmsManager.BratezaSymbolVereinfachtStruct symbol = inputFiles[fileNr].SymbolList[i];
                        if (outputFile.SymbolDict.ContainsKey(symbol.SymbolNameNoUpper)) continue;

                        GmsManager.BratezaSymbolVereinfachtStruct merged;

                        if (symbol.SymbolTyp == GmsManager.SymbolTypen.BRATEZAAlias)
                        {
                            merged = new GmsManager.BratezaSymbolVereinfachtStruct(symbol.SymbolNameNoUpper, symbol.SymbolDescription, outputFile.SymbolDict.Count, symbol.SymbolTyp, symbol.SymbolTypenSpezifizierung, symbol.Domains, symbol.NrRecs);
                            outputFile.SymbolList.Add(merged);
                            outputFile.SymbolDict.Add(merged.SymbolNameNoUpper, merged);
                        }
                        else
                        {
                            string[] domains = new string[symbol.Domains.Length + 1];
                            ProgressStatusLabel.Text = "Writing symbol " + symbol.SymbolNameNoUpper + "...";
                            ProgressStatusLabel.Invalidate();
                            Array.Copy(symbol.Domains, domains, symbol.Domains.Length);
                            domains[domains.Length - 1] = "*";

                            merged = new GmsManager.BratezaSymbolVereinfachtStruct(symbol.SymbolNameNoUpper, symbol.SymbolDescription, outputFile.SymbolDict.Count, symbol.SymbolTyp, symbol.SymbolTypenSpezifizierung, domains, symbol.NrRecs);

                            int[][] uelIndices;
                            double[][] values;
                            if (LeseSymbolWerte(fileNr, ref merged, out uelIndices, out values) != GmsManager.ErrorType.none)
                            {
                                return GmsManager.ErrorType.FileError;
                            }

                            if (outputFile.WriteSymbol(stream, merged.SymbolNameNoUpper, merged.SymbolDescription, merged.SymbolTyp, merged.SymbolTypenSpezifizierung, merged.Domains, uelIndices, null, values, true, false) != GmsManager.ErrorType.none)
                            {
                                return GmsManager.ErrorType.FileError;
                            }
                        }

                        ProgressAnzeigeBalken.Value = 5 + (int)((double)written / symbolTotal * 90d);
                        written++;
                    }
                }

                ProgressStatusLabel.Text = "Writing Domains...";

                if (outputFile.WriteDomains(stream, outputFile.DomainData) != GmsManager.ErrorType.none)
                {
                    outputFile.WriteFailed = true;
                    return GmsManager.ErrorType.FileError;
                }

                ProgressAnzeigeBalken.Value = 97;
                ProgressStatusLabel.Text = "Writing Symbol Information...";

                if (outputFile.WriteSymbolInfo(stream, outputFile.SymbolInfoData, true) != GmsManager.ErrorType.none)
                {
                    outputFile.WriteFailed = true;
                    return GmsManager.ErrorType.FileError;
                }

                ProgressAnzeigeBalken.Value = 100;
                return GmsManager.ErrorType.none;
            }
            catch (Exception exb)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exb, "Error writing symbols.", GmsManager.Severity.critical, true);
                return GmsManager.ErrorType.FileError;
            }
        }

        GmsManager.ErrorType LeseSymbolWerte(int fp, ref GmsManager.BratezaSymbolVereinfachtStruct bl, out int[][] r, out double[][] q)
        {
            string sp;

            int length;

            GmsManager.SymbolTypen typen;
            string[] nms;

            sp = bl.SymbolNameNoUpper;
            length = bl.Domains.Length;
            typen = bl.SymbolTyp;
            nms = bl.Domains;
            r = new int[length][];

            q = typen == GmsManager.SymbolTypen.BRATEZAVariable ||
                typen == GmsManager.SymbolTypen.BRATEZAEquation
                    ? new double[5][] : new double[1][];

            try
            {
                int pos = 0;

                for (int i = fp; i < inputFiles.Length; i++)
                {
                    if (!inputFiles[i].SymbolDict.ContainsKey(sp)) continue;

                    pos += inputFiles[i].SymbolDict[sp].NrRecs;
                }

                bl.NrRecs = pos;

                for (int i = 0; i < length; i++)
                {
                    r[i] = new int[pos];
                }

                for (int i = 0; i < q.Length; i++)
                {
                    q[i] = new double[pos];
                }

                pos = 0;
                outputFile.RecordTextIndices = null;
                List<int> aznn = new List<int>();

                for (int i = fp; i < inputFiles.Length; i++)
                {
                    int fileUelIndex = uelIndexDict[fileLabels[i]];
                    GdxFiles.GdxFile file = inputFiles[i];

                    if (!file.SymbolDict.ContainsKey(sp)) continue;

                    GmsManager.BratezaSymbolVereinfachtStruct merk = file.SymbolDict[sp];

                    if (merk.SymbolTyp != typen)
                    {
                        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error: The symbol " + sp + " is defined with varying types. It is defined as a " +
                                                                                GmsManager.Base.SymbolNameJeTypDict[typen] + " in the file " +
                                                                                inputFiles[fp].FilePath + " and as a " + GmsManager.Base.SymbolNameJeTypDict[merk.SymbolTyp] +
                                                                                " in the file " + file.FilePath + ".", GmsManager.Severity.critical, true);

                        return GmsManager.ErrorType.FileError;
                    }

                    string[] hold = merk.Domains;
                    if ((nms.Length - 1) != hold.Length)
                    {
                        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error: The symbol " + sp + " is defined with a varying amounts of dimensions. It is defined with " +
                                                                                (nms.Length - 1) + " dimensions in the file " + inputFiles[fp].FilePath +
                                                                                " and with " + hold.Length + " dimensions in the file " + file.FilePath + ".", GmsManager.Severity.critical, true);
                        return GmsManager.ErrorType.FileError;
                    }

                    for (int j = 0; j < hold.Length; j++)
                    {
                        if (hold[j] != nms[j])
                        {
                            AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error: The symbol " + sp + " is defined with varying domain names. It is defined with the domain " +
                                                                                    nms[j] + " in the file " + inputFiles[fp].FilePath + " and with the domain " +
                                                                                    hold[j] + " in the file " + file.FilePath + " at dimension number " + j +
                                                                                    ".", GmsManager.Severity.critical, true);
                            return GmsManager.ErrorType.FileError;
                        }
                    }

                    if (sp == "*") continue;

                    int[][] lns;
                    double[][] vls;
                    file.ReadSymbolValues(sp, out lns, out vls);

                    ErstelleElementTextIndizes(sp, file, ref aznn);

                    for (int rec = 0; rec < merk.NrRecs; rec++)
                    {
                        for (int k = 0; k < length - 1; k++)
                        {
                            r[k][pos] = uelIndexDict[fileUelMaps[i][lns[k][rec]]];
                        }

                        r[length - 1][pos] = fileUelIndex;

                        for (int l = 0; l < vls.Length; l++)
                        {
                            q[l][pos] = vls[l][rec];
                        }

                        pos++;
                    }
                }

                if (aznn.Count > 0)
                {
                    outputFile.RecordTextIndices = aznn.ToArray();
                }
            }
            catch (Exception exb)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exb, "Error reading the symbol " + sp + ".", GmsManager.Severity.critical, true);
                return GmsManager.ErrorType.FileError;
            }

            return GmsManager.ErrorType.none;
        }

        GmsManager.ErrorType FindeRichtigenSetNamenFuerZusammenfuehrung(out string a)
        {
            string result = "Merge";
            a = result;

            try
            {
                for (int i = 0; i < 1000; i++)
                {
                    bool flag = false;

                    for (int j = 0; j < inputFiles.Length; j++)
                    {
                        if (inputFiles[j].SymbolDict.ContainsKey(a))
                        {
                            flag = true;
                            break;
                        }
                    }

                    if (!flag)
                    {
                        return GmsManager.ErrorType.none;
                    }

                    a = result + "_" + i;
                }

                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error finding correct set name for merging.", GmsManager.Severity.critical, true);
                return GmsManager.ErrorType.FileError;
            }
            catch (Exception exb)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exb, "Error finding correct set name for merging.", GmsManager.Severity.critical, true);
                return GmsManager.ErrorType.FileError;
            }
        }

        GmsManager.ErrorType ErstelleElementTextIndizes(string symbolName, GdxFiles.GdxFile file, ref List<int> textIndices)
        {
            try
            {
                if (file.ElementTexts != null &&
                    file.ElementTexts.Length != 0 &&
                    file.RecordTextIndices != null &&
                    file.RecordTextIndices.Length != 0)
                {
                    for (int i = 0; i < file.RecordTextIndices.Length; i++)
                    {
                        if (file.RecordTextIndices[i] > 0)
                        {
                            textIndices.Add(elementTextDict[file.ElementTexts[file.RecordTextIndices[i]]]);
                        }
                        else
                        {
                            textIndices.Add(0);
                        }
                    }
                }
                else
                    textIndices.AddRange(new int[file.SymbolDict[symbolName].NrRecs]);
            }
            catch (Exception exb)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(exb, "Error creating element description for symbol " + symbolName + " in " + file.FilePath, GmsManager.Severity.critical, true);
                return GmsManager.ErrorType.EventError;
            }

            return GmsManager.ErrorType.none;
        }

        void InitializeComponent()
        {
            ProgressAnzeigeBalken = new ProgressBar();
            ProgressStatusLabel = new Label();

            SuspendLayout();

            float br = Eto.Drawing.Fonts.ScreenResolutionFactor;

            Size = new Size((int)(446 * br), (int)(150 * br));

            ProgressAnzeigeBalken.Size = new Size(Width - (int)(24 * br), (int)(18 * br));

            ProgressAnzeigeBalken.MoveTo(new Point((int)(12 * br), Height - ProgressAnzeigeBalken.Height - (int)(12 * br)));

            ProgressAnzeigeBalken.ID = "progressBar1";

            ProgressStatusLabel.Font = new Font(GmsManager.Base.StandardFontName, 9.25f, FontStyle.None);

            ProgressStatusLabel.MoveTo(new Point((int)(9 * br), (int)(47 * br)));

            ProgressStatusLabel.ID = "ProgressStatusLabel";

            ProgressStatusLabel.Size = new Size((int)(437 * br), (int)(31 * br));

            var table = new TableLayout(1, 2);

            table.Spacing = new Size(0, 7);

            table.Padding = new Padding(7);

            table.SetRowScale(1);

            GmsManager.ThreadingExtensions.AddControlSync(this, table);

            table.Add(ProgressStatusLabel, 0, 0);
            table.Add(ProgressAnzeigeBalken, 0, 1);

            ID = "MergeStatusForm";

            Title = "Merging...";

            Load += FormReady;

            ResumeLayout();
        }
    }
}
