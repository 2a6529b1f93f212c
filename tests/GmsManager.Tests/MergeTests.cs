using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Eto.Forms;
using Eto.StandIn;
using Xunit;

namespace GmsManager.Tests
{
    public class MergeTests
    {
        // A file with the labels given and parameter (or variable) p(i) = 1, 2, … over them, written by the program's writer.
        internal static string Write(SymbolTypen type, params string[] labels)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".gdx");
            var w = new GdxFiles.GdxFile(null);
            Assert.Equal(ErrorType.none, w.CreateFile(path, path, "", Ionic.Zlib.CompressionLevel.None));
            int n = labels.Length, valueRows = type == SymbolTypen.BRATEZAVariable ? 5 : 1;
            var keys = new int[n];
            var values = new double[valueRows][];
            for (int v = 0; v < valueRows; v++) values[v] = new double[n];
            for (int k = 0; k < n; k++) { keys[k] = k + 1; values[0][k] = k + 1; }
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
            {
                Assert.Equal(ErrorType.none, w.UpdateUels(fs, new List<string>(labels), false, true));
                Assert.Equal(ErrorType.none, w.AddSymbolData(fs, "i", "", SymbolTypen.BRATEZASet, SymbolTypenSpezifizierungen.none, new[] { "*" }, new[] { keys }, null, new[] { new double[n] }, true, true));
                Assert.Equal(ErrorType.none, w.AddSymbolData(fs, "p", "", type, SymbolTypenSpezifizierungen.none, new[] { "i" }, new[] { keys }, null, values, true, true));
            }
            return path;
        }

        // A file with the set i over the labels given, whose records have the texts given (null: no
        // text), written by the program's writer.
        static string WriteSet(string[] labels, params string[] texts)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".gdx");
            var w = new GdxFiles.GdxFile(null);
            Assert.Equal(ErrorType.none, w.CreateFile(path, path, "", Ionic.Zlib.CompressionLevel.None));
            var named = texts.Where(t => t != null).ToList();
            w.ElementTexts = new string[] { null }.Concat(named).ToArray();
            w.RecordTextIndices = texts.Select(t => named.IndexOf(t) + 1).ToArray();
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
            {
                Assert.Equal(ErrorType.none, w.UpdateUels(fs, new List<string>(labels), false, true));
                Assert.Equal(ErrorType.none, w.AddSymbolData(fs, "i", "", SymbolTypen.BRATEZASet, SymbolTypenSpezifizierungen.none, new[] { "*" }, new[] { Enumerable.Range(1, labels.Length).ToArray() }, null, new[] { new double[labels.Length] }, true, true));
                Assert.Equal(ErrorType.none, w.WriteSetTextSection(fs, w.ElementTextPosition));
            }
            return path;
        }

        // a and b merged through the merge window; the records of i in the merged file, in order,
        // as "label=text".
        static string[] MergeSetsInWindow(string a, string b)
        {
            TestPlatform.Ensure();
            string output = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".gdx");
            try
            {
                var form = MergeInWindow(a, b, save => output);
                for (int i = 0; i < 100 && TestPlatform.Application.Invoke(() => form.Visible); i++) Thread.Sleep(100);
            }
            finally
            {
                StandInPlatform.CommonDialogAnswer = null;
            }
            var r = new GdxFiles.GdxFile(null);
            Assert.Equal(ErrorType.none, r.ReadFile(output, output, false));
            using (var fs = File.OpenRead(output))
                Assert.Equal(ErrorType.none, r.ReadElementTexts(fs, r.ElementTextPosition));
            Assert.Equal(ErrorType.none, r.ReadSymbolValues("i", out int[][] keys, out double[][] values));
            return Enumerable.Range(0, keys[0].Length).Select(k => r.UelList[keys[0][k]] + "="
                + (r.RecordTextIndices?[k] > 0 ? r.ElementTexts?[r.RecordTextIndices[k]] : "")).ToArray();
        }

        static ErrorType Merge(string output, params string[] inputs)
        {
            TestPlatform.Ensure();
            var dialog = new ZALTARIA.MergeForm(null);
            var labels = new[] { "first", "second" };
            return new TalroDor.MergeStatusForm(null, dialog, inputs, labels, output).ErstelleMischFile();
        }

        // The merge window on the main form: its file dialog adds a and b, a save dialog takes the
        // file saveAs names; beforeOk acts on the window after the files are added, then OK is pressed.
        internal static ZALTARIA.MergeForm MergeInWindow(string a, string b, Func<SaveFileDialog, string> saveAs, Action<ZALTARIA.MergeForm> beforeOk = null)
        {
            ZALTARIA.MergeForm form = null;
            StandInPlatform.CommonDialogAnswer = d =>
            {
                if (d is OpenFileDialog open && open.Title == "Open gdx files for merging") ((List<string>)open.FileNames).AddRange(new[] { a, b });
                else if (d is SaveFileDialog save) save.FileName = saveAs(save);
                else return DialogResult.Cancel;
                return DialogResult.Ok;
            };
            TestPlatform.Application.Invoke(() =>
            {
                form = new ZALTARIA.MergeForm((AppShell.MainForm)TestPlatform.Application.MainForm);
                form.Show();
                form.FindChild<Button>("AddFilesButton").PerformClick();
                beforeOk?.Invoke(form);
                form.FindChild<Button>("OKButton").PerformClick();
            });
            return form;
        }

        // The window the main form's "Merge gdx files" button opens: two files added through
        // its file dialog, the .mdx list saved, then merged into the file the save dialog names.
        [Fact]
        public void MergeWindowSavesTheListAndMergesTheAddedFiles()
        {
            TestPlatform.Ensure();
            string a = Write(SymbolTypen.BRATEZAParameter, "a"), b = Write(SymbolTypen.BRATEZAParameter, "b");
            string list = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".mdx");
            string output = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".gdx");
            ZALTARIA.MergeForm form = null;
            try
            {
                form = MergeInWindow(a, b, save => save.Title.Contains("merge file") ? list : output,
                    window => ((Button)typeof(ZALTARIA.MergeForm).GetField("saveListButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window)).PerformClick());
                for (int i = 0; i < 100 && TestPlatform.Application.Invoke(() => form.Visible); i++) Thread.Sleep(100);
            }
            finally
            {
                StandInPlatform.CommonDialogAnswer = null;
            }
            Assert.Equal(new[] { a + " \\\t\\ " + Path.GetFileNameWithoutExtension(a), b + " \\\t\\ " + Path.GetFileNameWithoutExtension(b) }, File.ReadAllLines(list));
            Assert.False(form.keepFormOpen);
            var r = new GdxFiles.GdxFile(null);
            Assert.Equal(ErrorType.none, r.ReadFile(output, output, false));
            Assert.Equal(ErrorType.none, r.ReadSymbolValues("p", out int[][] keys, out double[][] values));
            Assert.Equal(new[] { "a", "b" }, new[] { r.UelList[keys[0][0]], r.UelList[keys[0][1]] });
            Assert.Equal(new[] { Path.GetFileNameWithoutExtension(a), Path.GetFileNameWithoutExtension(b) }, new[] { r.UelList[keys[1][0]], r.UelList[keys[1][1]] });
        }

        [Fact]
        public void MergedFileHoldsEveryRecordWithItsFileLabel()
        {
            string output = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".gdx");
            Assert.Equal(ErrorType.none, Merge(output, Write(SymbolTypen.BRATEZAParameter, "a", "b"), Write(SymbolTypen.BRATEZAParameter, "b", "c")));
            var r = new GdxFiles.GdxFile(null);
            Assert.Equal(ErrorType.none, r.ReadFile(output, output, false));
            Assert.Equal(new[] { "i", "*" }, r.SymbolDict["p"].Domains);
            Assert.Equal(ErrorType.none, r.ReadSymbolValues("p", out int[][] keys, out double[][] values));
            var records = new List<string>();
            for (int k = 0; k < values[0].Length; k++)
                records.Add(r.UelList[keys[0][k]] + "." + r.UelList[keys[1][k]] + "=" + values[0][k]);
            Assert.Equal(new[] { "a.first=1", "b.first=2", "b.second=1", "c.second=2" }, records);
        }

        // The texts of a set's elements in the files stand at the set's records in the
        // merged file.
        [Fact]
        public void MergedSetKeepsTheTextsOfItsElements()
        {
            Assert.Equal(new[] { "a=alpha", "b=beta", "b=beta two", "c=" },
                MergeSetsInWindow(WriteSet(new[] { "a", "b" }, "alpha", "beta"), WriteSet(new[] { "b", "c" }, "beta two", null)));
        }

        // A file whose set has no texts, merged before one whose set has, leaves its
        // records without text and the other file's texts at that file's records.
        [Fact]
        public void SetWithoutTextsBeforeOneWithTextsLeavesEachTextAtItsRecord()
        {
            Assert.Equal(new[] { "x=", "a=alpha", "b=beta" },
                MergeSetsInWindow(WriteSet(new[] { "x" }, (string)null), WriteSet(new[] { "a", "b" }, "alpha", "beta")));
        }

        [Fact]
        public void SymbolWithDifferentTypesInTheFilesStopsTheMerge()
        {
            string output = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".gdx");
            Assert.Equal(ErrorType.FileError, Merge(output, Write(SymbolTypen.BRATEZAParameter, "a"), Write(SymbolTypen.BRATEZAVariable, "a")));
        }

        [Fact]
        public void UelWriterWritesTheEditedNamesThenTheAddedOnes()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".gdx"), message = "";
            int errNr = 0;
            var gdx = new AppShell.GdxLibraryCalls(null, "", ref message);
            Assert.Equal(0, gdx.BEFNDDMJFFEMOFBFCNPKHFABINNJGCOANPLN(path, "GMS Manager", ref errNr));
            var writer = new ZALTARIA.GdxSymbolPreparer { HCHDFEBDFBNKDPONBAFNCICEMNNMBCOFBFAL = gdx };
            Assert.Equal(ErrorType.none, writer.ADDAFJJALKOCBKAEPIAEOGFEBPDEBGDLNBIA(new List<string> { Base.ValueName, "b", "a" }, new List<string> { "new" }));
            gdx.PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();
            var r = new GdxFiles.GdxFile(null);
            Assert.Equal(ErrorType.none, r.ReadFile(path, path, false));
            Assert.Equal(new[] { "b", "a", "new" }, r.UelList.GetRange(1, 3));
        }
    }
}
