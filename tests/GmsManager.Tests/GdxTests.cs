using System.Collections.Generic;
using System.IO;
using AppShell;
using GdxFileAccess;
using Xunit;
using Gdx = GdxFileAccess.GdxReaderWriter;

namespace GmsManager.Tests
{
    public class GdxTests
    {
        // Writes set i(*), parameter p(i,i), scalar s and positive variable x(i) with the program's writer.
        static string Write(bool compressed)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".gdx");
            var w = new Gdx(null);
            Assert.Equal(ErrorType.none, w.CreateFile(path, path, "", compressed ? Ionic.Zlib.CompressionLevel.Level5 : Ionic.Zlib.CompressionLevel.None));
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
            {
                Assert.Equal(ErrorType.none, w.UpdateUels(fs, new List<string> { "a", "b", "c" }, true, true));
                Assert.Equal(ErrorType.none, w.AddSymbolData(fs, "i", "set i", SymbolTypen.BRATEZASet, SymbolTypenSpezifizierungen.none, new[] { "*" }, new[] { new[] { 1, 2, 3 } }, null, new[] { new double[3] }, true, true));
                Assert.Equal(ErrorType.none, w.AddSymbolData(fs, "p", "par p", SymbolTypen.BRATEZAParameter, SymbolTypenSpezifizierungen.none, new[] { "i", "i" }, new[] { new[] { 1, 1, 3 }, new[] { 2, 3, 1 } }, null, new[] { new[] { 1.5, 0, 7 } }, true, true));
                Assert.Equal(ErrorType.none, w.AddSymbolData(fs, "s", "", SymbolTypen.BRATEZAParameter, SymbolTypenSpezifizierungen.none, new string[0], new[] { new[] { 0 } }, null, new[] { new[] { 42.0 } }, true, true));
                Assert.Equal(ErrorType.none, w.AddSymbolData(fs, "x", "var x", SymbolTypen.BRATEZAVariable, SymbolTypenSpezifizierungen.positive, new[] { "i" }, new[] { new[] { 1, 3 } }, null,
                    new[] { new[] { 1.0, 2 }, new[] { 0, 0.5 }, new[] { 0.0, 0 }, new[] { double.PositiveInfinity, 9 }, new[] { 1.0, 1 } }, true, true));
            }
            return path;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void WrittenGdxIsReadBackWithSymbolsDomainsAndValues(bool compressed)
        {
            string path = Write(compressed);
            var r = new Gdx(null);
            Assert.Equal(ErrorType.none, r.FBJGCINLMJKOONOPEEEBNGDBBJLFAEIHLNBD(path, path, false));
            Assert.Equal(new[] { "a", "b", "c" }, r.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ.GetRange(1, 3));
            BratezaSymbolVereinfachtStruct p = r.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN["P"], x = r.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN["x"];
            Assert.Equal(new[] { "i", "i" }, p.Domains);
            Assert.Equal(SymbolTypen.BRATEZAVariable, x.SymbolTyp);
            Assert.Equal(SymbolTypenSpezifizierungen.positive, x.SymbolTypenSpezifizierung);
            Assert.Equal(new[] { "*" }, r.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN["i"].Domains);
            Assert.Equal(ErrorType.none, r.ReadSymbolRecords("p", out int[][] keys, out double[][] values));
            Assert.Equal(new[] { 1, 1, 3 }, keys[0]);
            Assert.Equal(new[] { 2, 3, 1 }, keys[1]);
            Assert.Equal(new[] { 1.5, 0, 7 }, values[0]);
            Assert.Equal(ErrorType.none, r.ReadSymbolRecords("x", out keys, out values));
            Assert.Equal(new[] { double.PositiveInfinity, 9 }, values[3]);
            Assert.Equal(ErrorType.none, r.ReadSymbolRecords("s", out keys, out values));
            Assert.Equal(42.0, values[0][0]);
            File.Delete(path);
        }

        // Writes one symbol over * with the program's writer, the labels e1 to e<count> stored.
        static string WriteOverLabels(int count, string name, SymbolTypen type, int[] keys, double[] values)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".gdx");
            var w = new Gdx(null);
            Assert.Equal(ErrorType.none, w.CreateFile(path, path, "", Ionic.Zlib.CompressionLevel.None));
            var labels = new List<string>();
            for (int i = 1; i <= count; i++) labels.Add("e" + i);
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
            {
                Assert.Equal(ErrorType.none, w.UpdateUels(fs, labels, true, true));
                Assert.Equal(ErrorType.none, w.AddSymbolData(fs, name, "", type, SymbolTypenSpezifizierungen.none, new[] { "*" }, new[] { keys }, null, new[] { values }, true, true));
            }
            return path;
        }

        [Fact]
        public void KeysWhoseRangeIsExactly256AreReadAsTwoByteOffsets()
        {
            string path = WriteOverLabels(257, "i", SymbolTypen.BRATEZASet, new[] { 1, 2 }, new double[2]);
            // The records of i stored as another writer stores them for the labels 1 and 257:
            // bounds 1 and 257, so each key is a two-byte offset from 1 (0 and 256).
            byte[] bytes = File.ReadAllBytes(path);
            byte[] written = { 0, 0, 0, 0, 0xFF, 0xFF, 0xFF, 0x7F, 1, 1, 0, 0, 0, 5, 2, 5, 0xFF };
            byte[] sized = { 1, 0, 0, 0, 1, 1, 0, 0, 1, 0, 0, 5, 1, 0, 1, 5, 0xFF };
            int at = 0;
            while (System.BitConverter.ToString(bytes, at, written.Length) != System.BitConverter.ToString(written)) at++;
            sized.CopyTo(bytes, at);
            File.WriteAllBytes(path, bytes);
            var r = new Gdx(null);
            Assert.Equal(ErrorType.none, r.FBJGCINLMJKOONOPEEEBNGDBBJLFAEIHLNBD(path, path, false));
            Assert.Equal(ErrorType.none, r.ReadSymbolRecords("i", out int[][] keys, out double[][] values));
            Assert.Equal(new[] { 1, 257 }, keys[0]);
            File.Delete(path);
        }

        // The one-byte step form holds Dim plus the step below the end mark 255; a longer step
        // writes the full key.
        [Fact]
        public void RecordsFarApartAreReadBackWithTheirKeys()
        {
            string path = WriteOverLabels(300, "p", SymbolTypen.BRATEZAParameter, new[] { 1, 256, 300 }, new[] { 1.0, 2, 3 });
            var r = new Gdx(null);
            Assert.Equal(ErrorType.none, r.FBJGCINLMJKOONOPEEEBNGDBBJLFAEIHLNBD(path, path, false));
            Assert.Equal(ErrorType.none, r.ReadSymbolRecords("p", out int[][] keys, out double[][] values));
            Assert.Equal(new[] { 1, 256, 300 }, keys[0]);
            Assert.Equal(new[] { 1.0, 2, 3 }, values[0]);
            File.Delete(path);
        }

        [Fact]
        public void ReadSymbolSortsTheKeysOfEachDomain()
        {
            TestPlatform.Ensure();
            string path = Write(false);
            var r = new Gdx(null);
            r.FBJGCINLMJKOONOPEEEBNGDBBJLFAEIHLNBD(path, path, false);
            Assert.Equal(ErrorType.none, r.ReadSymbol("p", new TimedWorker()));
            Assert.Equal(new[] { 2, 3 }, r.FGBLNNIANNAGGCFLEJCIEGFHMBBEMDGGHHHL);
            Assert.Equal(new[] { 1, 3 }, r.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG[0]);
            Assert.Equal(new[] { 1, 2, 0 }, r.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[1]);
            File.Delete(path);
        }

        [Fact]
        public void SymbolAddedThroughTheGdxCallsIsReadBackBesideTheOldOnes()
        {
            string path = Write(true), message = "";
            int errNr = 0;
            var gdx = new GdxLibraryCalls(null, ref message);
            Assert.Equal(0, gdx.DFIEBMMLJDOPPPLJAJMHNPGAIHCBNEKGHCMM(path, "GMS Manager", ref errNr));
            Assert.Equal(0, gdx.FDECMHIPPKFLPLLBABHLBJBPFBKDOCCMPDCK("q", "new q", 2, 1, 0));
            Assert.NotEqual(0, gdx.PBIILFPGDFIJLKBGEMDMHLBKHOEGFGMHPBFN(new[] { "i" }));
            Assert.Equal(0, gdx.PBIILFPGDFIJLKBGEMDMHLBKHOEGFGMHPBFN(new[] { "i", "*" }));
            Assert.Equal(0, gdx.BIJJFPBNHMEPGIFMHKGIPPDEMFAAKDOAFGCJ());
            gdx.PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();
            Assert.Equal(0, gdx.HIIKBBJELEPKOHDPBGPKPCPNMKFMGFENGOPO(path, ref errNr));
            Assert.Equal(new[] { "i", "*" }, gdx.Gdx.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN["q"].Domains);
            Assert.Equal(ErrorType.none, gdx.Gdx.ReadSymbolRecords("p", out int[][] keys, out double[][] values));
            Assert.Equal(new[] { 1.5, 0, 7 }, values[0]);
            gdx.PPCPNHLNOBABDMJKGOMJADCOIIPPHPPPFOHB();
            File.Delete(path);
        }

        [Fact]
        public void LabelsAndRecordsAreReadThroughTheGdxCalls()
        {
            string path = Write(false), message = "", uel = "";
            int errNr = 0, symbolNr = -1, count = 0, map = 0, dimFirst = 0;
            var gdx = new GdxLibraryCalls(null, ref message);
            Assert.Equal(0, gdx.OpenRead(path, ref errNr));
            Assert.Equal(0, gdx.FindSymbol("*", ref symbolNr, true));
            Assert.Equal(0, gdx.DataReadRawStart(symbolNr, ref count));
            Assert.Equal(3, count);
            Assert.Equal(0, gdx.UmUelGet(2, ref uel, ref map));
            Assert.Equal("b", uel);
            Assert.NotEqual(0, gdx.FindSymbol("nope", ref symbolNr, true));
            Assert.Equal(0, gdx.FindSymbol("p", ref symbolNr, true));
            Assert.Equal(0, gdx.DataReadRawStart(symbolNr, ref count));
            int[] keys = new int[1];
            double[] values = new double[1];
            gdx.DataReadRaw(ref keys, ref values, ref dimFirst);
            Assert.Equal(0, gdx.DataReadRaw(ref keys, ref values, ref dimFirst));
            Assert.Equal(new[] { 1, 3 }, keys);
            Assert.Equal(2, dimFirst);
            gdx.Close();
            File.Delete(path);
        }

        [Fact]
        public void MergeWriteWithPointersUpdatedAtTheEndIsReadBack()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".gdx");
            var o = new GdxFiles.GdxFile(null);
            Assert.Equal(ErrorType.none, o.CreateFile(path, path, "", Ionic.Zlib.CompressionLevel.BestCompression));
            using (var fs = new FileStream(o.FilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None, o.BufferSize))
            {
                Assert.Equal(ErrorType.none, o.WriteUels(fs, new List<string> { Base.ValueName, "a", "b" }, false, true));
                Assert.Equal(ErrorType.none, o.WriteSymbol(fs, "k", "", SymbolTypen.BRATEZASet, SymbolTypenSpezifizierungen.none, new[] { "*" }, new[] { new[] { 1, 2 } }, null, new[] { new double[2] }, true, false));
                Assert.Equal(ErrorType.none, o.WriteSymbol(fs, "v", "", SymbolTypen.BRATEZAParameter, SymbolTypenSpezifizierungen.none, new[] { "k" }, new[] { new[] { 1, 2 } }, null, new[] { new[] { 3.0, 4 } }, true, false));
                Assert.Equal(ErrorType.none, o.WriteDomains(fs, o.DomainData));
                Assert.Equal(ErrorType.none, o.WriteSymbolInfo(fs, o.SymbolInfoData, true));
            }
            var r = new GdxFiles.GdxFile(null);
            Assert.Equal(ErrorType.none, r.ReadFile(path, path, false));
            Assert.Equal(ErrorType.none, r.ReadSymbolValues("v", out int[][] keys, out double[][] values));
            Assert.Equal(new[] { 3.0, 4 }, values[0]);
            Assert.Equal(new[] { "k" }, r.SymbolDict["v"].Domains);
            File.Delete(path);
        }

        [Fact]
        public void FileWithoutGdxHeaderIsRejected()
        {
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, new byte[200]);
            var r = new Gdx(null);
            Assert.Equal(ErrorType.FileError, r.FBJGCINLMJKOONOPEEEBNGDBBJLFAEIHLNBD(path, path, false));
            Assert.True(r.LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI);
            File.Delete(path);
        }
    }
}
