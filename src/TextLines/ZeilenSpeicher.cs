/*
 * Holds the lines of a text file either as a list in memory or, in file mode, as an array of line
 * start offsets from which single lines are read back from disk on request. The mode flag set at
 * construction steers every member: edits change only the in-memory list and do nothing in file
 * mode, and the copy helpers return null there. In file mode the constructor reads the file in
 * blocks of 65536 characters and carries each block's unscanned tail into the next, so offsets
 * stay continuous across block borders.
 */
using gms = GmsManager.Base;
using sio = System.IO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TextEditing {
    internal class ZeilenSpeicher : IDisposable {

        /// <summary>
        /// True when lines stay on disk and are read by offset; set by the constructors.
        /// </summary>
        internal bool DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP;
        bool disposed;
        /// <summary>
        /// Entry i is where line i starts and entry i+1 is where it ends, so the array is one
        /// longer than the line count.
        /// </summary>
        int[] Zeilenpositionen;
        string Dateipfad;
        List<string> AlleZeilen;

        #region Dispose
        ~ZeilenSpeicher() => Dispose(false);
        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }

        internal void Dispose(bool disposing) {
            if (disposed) { return; }
            // Only an explicit Dispose drops the references; every file read opens and closes its
            // own stream.
            if (disposing) {
                AlleZeilen = null;
                Zeilenpositionen = null;
            }
            disposed = true;
        }
        #endregion

        internal virtual string this[int index] {
            get {
                if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP) {
                    string Zeile;
                    using (var fs0 = new sio::FileStream(Dateipfad, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite)) {
                        // Reads exactly the span from line index's offset to the next offset, so
                        // the bytes include the line's break characters.
                        fs0.Seek(Zeilenpositionen[index], System.IO.SeekOrigin.Begin);
                        byte[] arr = new byte[Zeilenpositionen[index + 1] - Zeilenpositionen[index]];
                        fs0.Read(arr, 0, arr.Length);
                        Zeile = gms.TextFileFormatEncoding.GetString(arr);
                        // A line beginning with a form feed is returned without that character.
                        if (Zeile.ToString().StartsWith("\f")) { return Zeile.Substring(1); }
                    }
                    return Zeile.ToString();
                }
                return AlleZeilen[index];
            }
            // Writes are ignored in file mode.
            set { if (!DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP) { AlleZeilen[index] = value; } }
        }
        internal int Count {
            // Offsets {0, 6, 12} give two lines.
            get { if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP) { return Zeilenpositionen.Length - 1; } else { return AlleZeilen.Count; } }
        }

        internal List<string> LJAGDCKDDPIDAOFAOGOEOEEKPOJJDHKAMBAP() {
            // Returns a copy, so changing the result leaves the store untouched.
            if (!DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP) { return AlleZeilen.ToList(); }
            return null;
        }
        internal string[] GDCOLFMJCAMBAHJOCAEDIJLMDFFCGMLOJFJM() {
            if (!DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP) { return AlleZeilen.ToArray(); }
            return null;
        }
        internal string FPENLHMNEKCDEPILIMLINICNLBGGIFDEKKDO(string trenner) { return String.Join(trenner, AlleZeilen); }
        internal string FPENLHMNEKCDEPILIMLINICNLBGGIFDEKKDO(string trenner, int start, int anzahl) { return String.Join(trenner, AlleZeilen.GetRange(start, anzahl)); }


        internal ZeilenSpeicher(bool ausDatei, List<string> AlleZeilen_) {
            DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP = ausDatei;
            AlleZeilen = AlleZeilen_;
        }

        /// <summary>
        /// A store over the file datei: with ausDatei only the start offset of every line is kept
        /// (the last entry closes the last line) and a line is read from the file when asked for;
        /// otherwise the file's lines are held in memory.
        /// </summary>
        internal ZeilenSpeicher(bool ausDatei, string datei) {
            DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP = ausDatei;
            Dateipfad = datei;
            if (!ausDatei) { AlleZeilen = sio::File.ReadAllLines(datei, gms.TextFileFormatEncoding).ToList(); return; }
            // Offset 0 opens the first line; positionIndex points at the offset of the line
            // currently being scanned.
            var positionen = new List<int> { 0 };
            int positionIndex = 0;
            var puffer = new System.Text.StringBuilder();
            using (var sr = new sio::StreamReader(datei, gms.TextFileFormatEncoding)) {
                char[] block = new char[65536];
                int gelesen;
                while ((gelesen = sr.Read(block, 0, block.Length)) > 0) {
                    puffer.Append(block, 0, gelesen);
                    ZeilenpositionenErmitteln(ref puffer, ref positionen, ref positionIndex);
                }
            }
            // The breaks left in the last few characters close their lines; a last line without
            // a break ends at the end of the file.
            string rest = puffer.ToString();
            int start = 0;
            for (int i = 0; i < rest.Length; i++) {
                // With last offset 10 and rest "ab\n", i=2 adds 10+2+1-0=13.
                if (rest[i] == '\n') { positionen.Add(positionen[positionIndex++] + i + 1 - start); start = i + 1; }
            }
            // A final line without a break ends at the end of the text.
            if (start < rest.Length) { positionen.Add(positionen[positionIndex] + rest.Length - start); }
            Zeilenpositionen = positionen.ToArray();
        }

        void ZeilenpositionenErmitteln(ref System.Text.StringBuilder puffer, ref List<int> positionen, ref int positionIndex) {
            string Zeilentext = puffer.ToString();
            int Suchposition = 0;
            char Trenner;
            int Trennerlaenge;

            // Under Windows a line ends in a two-character break found by its first character;
            // otherwise a single newline.
            if (gms.FileSystem == GmsManager.FileSystemEnum.Windows) { Trenner = '\r'; Trennerlaenge = 2; } else { Trenner = '\n'; Trennerlaenge = 1; }

            while (Suchposition < Zeilentext.Length) {
                int antrefferposition = Zeilentext.IndexOf(Trenner, Suchposition);
                // A break in the last four characters, or no break, stops the scan and keeps the
                // text from Suchposition as the new buffer, so a two-character break split across
                // blocks is found in the next round.
                if (antrefferposition > Zeilentext.Length - 4 || antrefferposition == -1) {
                    puffer = new System.Text.StringBuilder(Zeilentext.Substring(Suchposition));
                    return;
                }
                // The next line starts at the previous offset plus the line's length plus the
                // break: for buffer "ab\r\ncd", the break at 2 gives previous+2-0+2, and "cd"
                // stays buffered.
                positionen.Add(positionen[positionIndex++] + antrefferposition - Suchposition + Trennerlaenge);
                Suchposition = antrefferposition + Trennerlaenge;
            }
        }

        internal List<string> CBNFICNBKDHNHPMBKDFDDHOABJPHAAKGAFBH(int start, int anzahl) {
            if (DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP) {
                var Zeilenliste = new List<string>();
                using (sio::StreamReader fs = new sio::StreamReader(Dateipfad, gms.TextFileFormatEncoding)) {
                    // Seeks the underlying stream to the stored start offset, then reads anzahl
                    // lines one after another; ReadLine leaves out the break characters.
                    fs.BaseStream.Seek(Zeilenpositionen[start], sio::SeekOrigin.Begin);
                    for (int i = 0; i < anzahl; i++) { Zeilenliste.Add(fs.ReadLine()); }
                    return Zeilenliste;
                }
            } else {
                // In list mode the lines are copied by GetRange, which throws when start and
                // anzahl reach past the list.
                return AlleZeilen.GetRange(start, anzahl);
            }
        }
        internal void EJGJOLJJOFCDGJALGJACOGMEELBFIADJIGIH(int start, int anzahl) {
            if (!DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP) { AlleZeilen.RemoveRange(start, anzahl); }
        }
        internal void APLAAIIMABHHKBFBMLCCJNLMLFKLCHDLCHEG(int index, List<string> NeueZeilen) {
            if (!DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP) { AlleZeilen.InsertRange(index, NeueZeilen); }
        }
        internal void PKBKIAGJGIEJOCHKDHELNCFNBMDKJOFOFFBF(int index, string zeile) { if (!DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP) { AlleZeilen.Insert(index, zeile); } }
        internal void EJHAFPKIJNDDLKFIILEAGEPPPEIIGIIBNPEK(List<string> NeueZeilen) {
            if (!DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP) { AlleZeilen.AddRange(NeueZeilen); }
        }
        internal void HIGCPKKPCAGFHLMBFBBPBEOGELHEAEEGDBHN(string zeile) { if (!DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP) { AlleZeilen.Add(zeile); } }
        internal void GOLOBIJHBIPPHIAINLGFFPNPPFBCJJDGELED(int index) { if (!DFFDAMHFGJLHEJPBOEJNKCAGHFJAJMKJPPEP) { AlleZeilen.RemoveAt(index); } }
    }

}
