using System;
using System.Diagnostics;
using System.IO;
using Xunit;
using Lib = GmsManager.BaseStatic.LibFunctions;

namespace GmsManager.Tests
{
    public class RunTests
    {
        private static string StandInFolder()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "stubs", "brateza", "brateza")))
                dir = Path.GetDirectoryName(dir);
            Assert.NotNull(dir);
            return Path.Combine(dir, "stubs", "brateza");
        }

        private static string NewModel(string text)
        {
            string dir = Path.Combine(Path.GetTempPath(), "runtests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "m.gms"), text);
            return dir;
        }

        [Fact]
        public void CompileWithLogsWritesListingErrorAndIncludeFiles()
        {
            Base.bratezaSystemPfad = Path.Combine(StandInFolder(), "brateza");
            string dir = NewModel("set i / a /;\nparameter p(i);\nq(i) = 1;\np(i) = sum(i, 1;\n");
            Process process = new Process();
            Assert.Equal(ErrorType.none, Lib.CompileBratezaWithLogs(null, ref process, dir, dir, "m", "m.gms"));
            Assert.True(process.WaitForExit(20000));
            string[] lst = File.ReadAllLines(Path.Combine(dir, "m.lst"));
            Assert.Contains("   3  q(i) = 1;", lst);
            // The .err columns as the error reader takes them: line in file 8-13, number 14-20,
            // column 21-27, file from 28.
            string[] err = File.ReadAllLines(Path.Combine(dir, "m.err"));
            Assert.Equal(3, err.Length);
            Assert.Equal(3, int.Parse(err[1].Substring(8, 6)));
            Assert.Equal(140, int.Parse(err[1].Substring(14, 7)));
            Assert.Equal(8, int.Parse(err[2].Substring(14, 7)));
            Assert.Equal(Path.Combine(dir, "m.gms"), err[1].Substring(28));
            // The include summary as the listing analyser takes it: file name from column 55.
            string fil = File.ReadAllLines(Path.Combine(dir, "m.fil"))[0];
            Assert.Equal(Path.Combine(dir, "m.gms"), fil.Substring(55));
            Assert.Equal(4, int.Parse(fil.Substring(45, 9)));
            Assert.Contains(File.ReadAllLines(Path.Combine(dir, "m.log")), l => l.EndsWith("[FIL:\"" + Path.Combine(dir, "m.gms") + "\",4,17]"));
            Assert.True(File.Exists(Path.Combine(dir, "m.lxi")));
        }

        // An error in a model that includes no other file: the listing analyser gives it the
        // overall line of the compiled input that the .err file names for it.
        [Fact]
        public void ErrorOfAModelWithoutIncludesGetsItsOverallLine()
        {
            // The program's start sets the encoding its files are read with.
            TestPlatform.Ensure();
            Base.bratezaSystemPfad = Path.Combine(StandInFolder(), "brateza");
            string dir = NewModel("set i / a /;\nparameter p(i);\nq(i) = 1;\n");
            Process process = new Process();
            Assert.Equal(ErrorType.none, Lib.CompileBratezaWithLogs(null, ref process, dir, dir, "m", "m.gms"));
            Assert.True(process.WaitForExit(20000));
            string err = File.ReadAllLines(Path.Combine(dir, "m.err"))[1];
            string model = Path.Combine(dir, "m.gms");
            var error = new LstFileFehlerStartEndeZeileNummerKlasse(model, int.Parse(err.Substring(8, 6)) - 1, int.Parse(err.Substring(21, 7)) - 1, int.Parse(err.Substring(14, 7)));
            var errors = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<LstFileFehlerStartEndeZeileNummerKlasse>> { { model, new System.Collections.Generic.List<LstFileFehlerStartEndeZeileNummerKlasse> { error } } };
            var work = new System.ComponentModel.DoWorkEventArgs(null);
            Assert.True(new Prepare.LstFileAnalyzer(null).IAFLCKOHKCHNCBDFLLLEMIOBPHGFGPKJPIDG(ref work, Path.Combine(dir, "m.fil"), Path.Combine(dir, "mirror"), dir, errors, true, out _));
            Assert.Equal(int.Parse(err.Substring(0, 7)), error.FehlerZeileInsgesamt);
        }

        [Fact]
        public void PausedRunIsStoppedAndResumedAndKilled()
        {
            Base.FileSystem = FileSystemEnum.Linux;
            Process process = Process.Start(new ProcessStartInfo("sleep", "30") { UseShellExecute = false });
            Assert.Equal(ErrorType.none, BaseNative.SuspendProcess(process.Id));
            Assert.True(WaitForState(process.Id, "T"));
            Assert.Equal(ErrorType.none, BaseNative.ResumeProcess(process.Id));
            Assert.True(WaitForState(process.Id, "S"));
            BaseNative.KillProcessAndChildrens(process.Id);
            Assert.True(process.WaitForExit(5000));
            Assert.Equal(ErrorType.bratezaError, BaseNative.SuspendProcess(process.Id));
        }

        [Fact]
        public void CompiledGdxGivesLabelsAndTheElementsOfEachSet()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".gdx");
            var w = new GdxFileAccess.GdxReaderWriter(null);
            Assert.Equal(ErrorType.none, w.CreateFile(path, path, "", Ionic.Zlib.CompressionLevel.None));
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
            {
                Assert.Equal(ErrorType.none, w.UpdateUels(fs, new System.Collections.Generic.List<string> { "a", "b", "c" }, true, true));
                Assert.Equal(ErrorType.none, w.AddSymbolData(fs, "i", "", SymbolTypen.BRATEZASet, SymbolTypenSpezifizierungen.none, new[] { "*" }, new[] { new[] { 1, 3 } }, null, new[] { new double[2] }, true, true));
                Assert.Equal(ErrorType.none, w.AddSymbolData(fs, "p", "", SymbolTypen.BRATEZAParameter, SymbolTypenSpezifizierungen.none, new[] { "i" }, new[] { new[] { 3 } }, null, new[] { new[] { 2.0 } }, true, true));
            }
            var symbols = new LanguageData.GdxSymbolData(null, path, true, false, out ErrorType result);
            Assert.Equal(ErrorType.none, result);
            Assert.Equal(new[] { "a", "b", "c" }, symbols.BEOHPHFPKKFJAOGEKOPIIPJCMODJHIKEIIPG);
            Assert.Equal(new[] { 0, 2 }, symbols.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD["I"]);
            Assert.False(symbols.ONMIAFDEAAAJGGDIPFNJHNNCBOIPGHEAJKAD.ContainsKey("p"));
            File.Delete(path);
        }

        [Fact]
        public void DeclarationWordsAreKnownAndAliasIsNoDeclaration()
        {
            Assert.Equal(SymbolTypen.BRATEZASet, Base.SymbolTypJeNameDict["SETS"]);
            Assert.Equal(DeklarationOderLoopTyp.Deklaration, Lib.GetDeklarationOderLoopTyp("SCALARS"));
            Assert.Equal(DeklarationOderLoopTyp.none, Lib.GetDeklarationOderLoopTyp("ALIAS"));
            Assert.Equal(DeklarationOderLoopTyp.Loop, Lib.GetDeklarationOderLoopTyp("LOOP"));
        }

        // A signal is taken up by the process a little after kill() returns.
        internal static bool WaitForState(int pid, string state)
        {
            for (int i = 0; i < 50 && State(pid) != state; i++)
                System.Threading.Thread.Sleep(20);
            return State(pid) == state;
        }

        private static string State(int pid)
        {
            string stat = File.ReadAllText("/proc/" + pid + "/stat");
            return stat.Substring(stat.LastIndexOf(')') + 2, 1);
        }
    }
}
