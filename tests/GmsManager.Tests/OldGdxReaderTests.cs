using System.IO;
using Xunit;

namespace GmsManager.Tests
{
    public class OldGdxReaderTests
    {
        // A file written call by call through the library-shaped reader is read back the same way:
        // labels, symbol information and the records with their first changed key.
        [Fact]
        public void OldGdxReaderWritesAndReadsBackASymbol()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".gdx");
            var w = new OldGdxReader(null);
            int err = 0;
            Assert.Equal(ErrorType.none, w.OpenWrite(path, "test", ref err));
            Assert.Equal(ErrorType.none, w.RegisterMapStart());
            Assert.Equal(ErrorType.none, w.RegisterMap(1, "a"));
            Assert.Equal(ErrorType.none, w.RegisterMap(2, "b"));
            Assert.Equal(ErrorType.none, w.FinishRegister());
            Assert.Equal(ErrorType.none, w.WriteRawStart("p", "par p", 2, 1, 0));
            Assert.Equal(ErrorType.none, w.WriteRaw(new[] { 2, 1 }, new[] { 7.0 }));
            Assert.Equal(ErrorType.none, w.WriteRaw(new[] { 1, 2 }, new[] { 1.5 }));
            Assert.Equal(ErrorType.none, w.FinishWrite());
            Assert.Equal(ErrorType.none, w.Close());
            w.Dispose();

            var r = new OldGdxReader(null);
            Assert.Equal(ErrorType.none, r.OpenRead(path, ref err));
            int symbolNr = 0, records = 0, dimension = 0, type = 0, symbols = 0, uels = 0, map = 0;
            string name = "", uel = "";
            Assert.Equal(ErrorType.none, r.SystemInfo(ref symbols, ref uels));
            Assert.Equal((1, 2), (symbols, uels));
            Assert.Equal(ErrorType.none, r.FindSymbol("P", ref symbolNr, true));
            Assert.Equal(ErrorType.none, r.SymbolInfo(symbolNr, ref name, ref dimension, ref type, true));
            Assert.Equal(("p", 2, 1), (name, dimension, type));
            Assert.Equal(ErrorType.none, r.UelGet(2, ref uel, ref map));
            Assert.Equal("b", uel);
            Assert.Equal(ErrorType.none, r.ReadRawStart(symbolNr, ref records));
            Assert.Equal(2, records);
            int[] keys = new int[2];
            double[] values = new double[5];
            int dimFirst = 0;
            Assert.Equal(ErrorType.none, r.ReadRaw(ref keys, ref values, ref dimFirst));
            Assert.Equal((1, 2, 1.5, 1), (keys[0], keys[1], values[0], dimFirst));
            Assert.Equal(ErrorType.none, r.ReadRaw(ref keys, ref values, ref dimFirst));
            Assert.Equal((2, 1, 7.0, 1), (keys[0], keys[1], values[0], dimFirst));
            Assert.Equal(ErrorType.FileError, r.ReadRaw(ref keys, ref values, ref dimFirst));
            r.Dispose();
        }

        // A file that can't be read is answered as an error; the open reports it once, after its
        // last attempt, not once per attempt.
        [Fact]
        public void OldGdxReaderReportsAFailedOpenOnce()
        {
            TestPlatform.Ensure();
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".gdx");
            File.WriteAllText(path, "no gdx");
            int err = 0;
            Assert.Equal(ErrorType.FileError, new OldGdxReader(null).OpenRead(path, ref err));
            string log = File.ReadAllText(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), ".GMS-Manager", "GMS-Manager.log"));
            Assert.Equal(1, log.Split(new[] { path }, System.StringSplitOptions.None).Length - 1);
        }
    }
}
