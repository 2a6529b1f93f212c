using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Eto.StandIn;
using Xunit;

namespace GmsManager.Tests
{
    public class RefusedMergeTests
    {
        // A merge the files refuse (p a parameter in one, a variable in the other) leaves
        // no output file once the status window has run it.
        [Fact]
        public void RefusedMergeLeavesNoOutputFile()
        {
            TestPlatform.Ensure();
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string a = GdxViewTests.WriteGdx(dir, "a.gdx"), b = Path.Combine(dir, "b.gdx"), output = Path.Combine(dir, "merged.gdx");
            var w = new GdxFileAccess.GdxReaderWriter(null);
            w.CreateFile(b, b, "", Ionic.Zlib.CompressionLevel.None);
            using (var fs = new FileStream(b, FileMode.Open, FileAccess.ReadWrite))
            {
                w.UpdateUels(fs, new System.Collections.Generic.List<string> { "a" }, true, true);
                w.AddSymbolData(fs, "p", "", SymbolTypen.BRATEZAVariable, SymbolTypenSpezifizierungen.none, new[] { "*" }, new[] { new[] { 1 } }, null, new[] { new[] { 1.0 }, new[] { 0.0 }, new[] { 0.0 }, new[] { 0.0 }, new[] { 1.0 } }, true, true);
            }
            GdxViewTests.Ui(() =>
            {
                var form = new TalroDor.MergeStatusForm(null, new ZALTARIA.MergeForm(null), new[] { a, b }, new[] { "first", "second" }, output);
                foreach (string step in new[] { "FormReady", "Timer_Elapsed" })
                    typeof(TalroDor.MergeStatusForm).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            });
            Assert.False(File.Exists(output));
        }

        // Through the merge window, a refused merge into a file that stood before leaves
        // that file as it was.
        [Fact]
        public void RefusedMergeKeepsTheFileThatStoodUnderTheOutputName()
        {
            TestPlatform.Ensure();
            string a = MergeTests.Write(SymbolTypen.BRATEZAParameter, "a"), b = MergeTests.Write(SymbolTypen.BRATEZAVariable, "a");
            string output = MergeTests.Write(SymbolTypen.BRATEZAParameter, "earlier");
            byte[] before = File.ReadAllBytes(output);
            ZALTARIA.MergeForm form = null;
            try
            {
                form = MergeTests.MergeInWindow(a, b, save => output);
                // A refused merge keeps the merge window open once its status window has closed.
                for (int i = 0; i < 100 && !TestPlatform.Application.Invoke(() => form.keepFormOpen); i++) Thread.Sleep(100);
            }
            finally
            {
                StandInPlatform.CommonDialogAnswer = null;
                TestPlatform.Application.Invoke(() => form?.Close());
            }
            Assert.True(form.keepFormOpen);
            Assert.Equal(before, File.ReadAllBytes(output));
        }

        // A merge into a file another program holds open closes its status window and
        // tells the merge window that it failed.
        [Fact]
        public void MergeIntoAFileHeldOpenReportsTheFailure()
        {
            TestPlatform.Ensure();
            string a = MergeTests.Write(SymbolTypen.BRATEZAParameter, "a"), b = MergeTests.Write(SymbolTypen.BRATEZAParameter, "b");
            string output = MergeTests.Write(SymbolTypen.BRATEZAParameter, "earlier");
            ZALTARIA.MergeForm dialog = null;
            bool failed = false;
            using (new FileStream(output, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                GdxViewTests.Ui(() =>
                {
                    dialog = new ZALTARIA.MergeForm(null);
                    var form = new TalroDor.MergeStatusForm(null, dialog, new[] { a, b }, new[] { "first", "second" }, output);
                    foreach (string step in new[] { "FormReady", "Timer_Elapsed" })
                        typeof(TalroDor.MergeStatusForm).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                    failed = form.Fehlerhaft;
                });
            Assert.True(failed);
            Assert.True(dialog.keepFormOpen);
        }
    }
}
