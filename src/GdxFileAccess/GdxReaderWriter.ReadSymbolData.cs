/*
 * Reads one symbol's records and values from the file, then processes each of its domains in
 * parallel to get per-domain sizes. The other methods keep the file's six section positions and
 * the per-symbol data pointers up to date when a section grows or shrinks, and can rewrite the
 * header. ReadSymbol calls ReadSymbolRecords, which opens the file and hands the symbol's record
 * to ReadSymbolData. UpdatePointers calls BuildHeaderBytes, so the six fields that
 * BuildHeaderBytes serialises must already be shifted before the header is written. Every method
 * reports failure by setting LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI to true and returning
 * ErrorType.FileError instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using GmsManager;
using AppShell;

// ReSharper disable once CheckNamespace
namespace GdxFileAccess
{
    // ReSharper disable once UnusedType.Global
    // ReSharper disable once InconsistentNaming
    internal partial class GdxReaderWriter
    {
        /// <summary>
        /// Datenbereiche eines Symbols werden angelegt.
        /// Die Domains werden parallel eingelesen.
        /// </summary> 
        /// <param name="symbolNameUpper">Symbolname.</param> 
        /// <param name="worker">Die Hintergrundfunktion.</param> 
        /// <returns>FileError wenn Daten nicht gelesen wurden. none bei Erfolg.</returns> 
        /// <exception cref="SystemException">In Exception wird System-Feherfunktion aufgerufen.</exception> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ErrorType ReadSymbol(string symbolNameUpper, TimedWorker worker)
        {
            var backgroundWorkerErzeugungsStrukt = worker;

            try
            {
                // The worker is kept in a field so that code outside this method can check the
                // same cancellation state during the read.
                this.DEBCAFODNGCPOEDKLDPDKLGBMHLMIBKEGBCE = backgroundWorkerErzeugungsStrukt;

                // The looked-up record supplies the domain count and the number of records that
                // every parallel domain task uses.
                BratezaSymbolVereinfachtStruct record = this.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[symbolNameUpper];

                int i;
                int domainCount = record.Domains.Length;

                // This field is cleared before the record is passed on and before any data is
                // read, so no value from an earlier symbol survives into this read.
                // ReadSymbolRecords clears it again.
                this.OGDNCLPEGIFFNELLBGBCMMFGIKIJFBBJJFOC = null;
                this.DFEDNDDFDJPIAENAPOHFNOFPINHBOJNCBHGK(record);

                // The records and the value arrays are written directly into two instance fields
                // through the out parameters. On failure, both hold null.
                if (this.ReadSymbolRecords(symbolNameUpper, out this.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI, out this.PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO) != ErrorType.none)
                {
                    this.LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                    return ErrorType.FileError;
                }

                // Cancellation returns none rather than FileError, so callers cannot tell a
                // cancelled read from a finished one by the return value alone.
                if (backgroundWorkerErzeugungsStrukt.CancellationPending)
                {
                    return ErrorType.none;
                }

                // The jagged array has one slot per domain. The loop that follows the parallel
                // step reads the Length of every slot, so each slot must be non-null by then.
                this.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG = new int[domainCount][];

                // The count is taken once before the parallel loop, so every domain task gets the
                // same starting value even if the collection changes while the tasks run.
                int starKeyCountOri = this.MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ.Count;

                var nrRecs = record.NrRecs;

                // Parallel for all domains
                Parallel.For(0, domainCount,
                    index =>
                    {
                        // The cancellation state is written into the shared flag field before each
                        // domain starts. A task that sees cancellation does no work for its
                        // domain.
                        if (!(this.LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = backgroundWorkerErzeugungsStrukt.CancellationPending))
                        {
                            #region defineStruct[i] - Loop, wird von allen Symbolen parallel  ausgeführt --- ACHTUNG Parallel.For Loop!

                            // The second check repeats the first. If it sees cancellation, it also
                            // clears the domain-size array before returning.
                            if (this.LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = backgroundWorkerErzeugungsStrukt.CancellationPending)
                            {
                                this.FGBLNNIANNAGGCFLEJCIEGFHMBBEMDGGHHHL = null;
                                return;
                            }
                            // Each domain index gets its own DimensionSortState and
                            // DomainSortContext. The tasks share only the outer instance and the
                            // worker.
                            new DimensionSortState { StarKeyCountOri = starKeyCountOri, NrRecs = nrRecs, Outer = new DomainSortContext { sh = this, backgroundWorkerErzeugungsStrukt = backgroundWorkerErzeugungsStrukt } }.SortDimension(index);
                            #endregion
                        }
                    });

                // The domain sizes are only computed when the whole parallel step ran without a
                // cancellation request.
                if (backgroundWorkerErzeugungsStrukt.CancellationPending)
                {
                    return ErrorType.none;
                }

                // One size is stored per domain. For example, domain arrays of lengths 5, 2 and 7
                // give a size array of [5, 2, 7].
                this.FGBLNNIANNAGGCFLEJCIEGFHMBBEMDGGHHHL = new int[domainCount];

                // Add size of domains
                for (i = 0; i < domainCount; i++)
                {
                    this.FGBLNNIANNAGGCFLEJCIEGFHMBBEMDGGHHHL[i] = this.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG[i].Length;
                }

                return ErrorType.none;
            }
            catch (Exception e)
            {
                // Any exception inside the read, including one thrown by a domain task inside
                // Parallel.For, is logged here with the file and symbol name, and the read becomes
                // FileError.
                this.LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error in File " + this.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + ": Error reading symbol " + symbolNameUpper, Severity.critical, false);

                return ErrorType.FileError;
            }
        }

        /// <summary>
        /// Records eines Symbols einlesen
        /// </summary>
        /// <param name="symbolNameUpper"> der Symbolname. </param>
        /// <param name="records"> Ausgabe, zwei dimensionales Numeric-Array. </param>
        /// <param name="valarray"> Ausgabe, die Werte bzw. null im Fehlerfall. </param>
        /// <returns> FileError im Fehlerfall, none im Erfolgsfall. </returns> 
        /// <exception cref="SystemException">In Exception wird System-Feherfunktion aufgerufen.</exception> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ErrorType ReadSymbolRecords(string symbolNameUpper, out int[][] records, out double[][] valarray)
        {
            // The out parameters are set to null first, so they have a defined value on every
            // early return and in the catch path.
            records = null;
            valarray = null;

            this.OGDNCLPEGIFFNELLBGBCMMFGIKIJFBBJJFOC = null;

            try
            {
                // An unknown symbol name is logged and turned into FileError before the file is
                // opened.
                if (!this.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(symbolNameUpper))
                {
                    ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                        null, 
                        "Error in File " + this.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + "\r\n" + 
                        "Symbol Name " + symbolNameUpper + " not found in gdx.", 
                        Severity.critical, 
                        true);
                    this.LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                    return ErrorType.FileError;
                }

                var fi = new FileInfo(this.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM);
                long filesize = fi.Length;

                // The file is opened read-only and still allows other readers. Its buffer size
                // comes from a field, and the using block closes the stream on every path out of
                // it.
                using (var stream = new FileStream(this.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM, FileMode.Open, FileAccess.Read, FileShare.Read, this.FPGDDBNCBADGEDDOONBAMDPFPACBPCCNHFIH, FileOptions.Asynchronous))
                {
                    // Besides the stream, ReadSymbolData gets the symbol's record and the position
                    // held in ELKFPIMPJOOCPADMHPBMCNIGNOGFJNEHPECD, which is the third value in
                    // the header.
                    var me = this.ReadSymbolData(stream, this.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[symbolNameUpper], this.ELKFPIMPJOOCPADMHPBMCNIGNOGFJNEHPECD, out records, out valarray);
                    if (me !=  ErrorType.none)
                    {
                        this.LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                        return ErrorType.FileError;
                    }
                }
                return ErrorType.none;
            }
            catch (Exception e)
            {
                this.LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, 
                    "Error in File " + this.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + ": Error reading symbols.", 
                    Severity.critical, 
                    true);
                return ErrorType.FileError;
            }
        }

        /// <summary>
        /// Prinzipieller Byte Aufbau eines GMS-Datensatzes.
        ///     1. Gesamtes Data-File-Kennzeichen        
        ///     2. Dimentions Gebrauchs-File-Kennzeichen
        ///     3. Symbol-File-Kennzeichen
        ///     4. Domains-File-Kennzeichen
        ///     5. Domains-String-File-Kennzeichen Domain-Strings
        ///     6. Zeiger des Datentype Domain-File-Kennzeichen
        /// </summary>
        /// <returns> ausgelesene Bytes. </returns> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<byte> BuildHeaderBytes()
        {
            // The header is the six position fields in a fixed order. UpdatePointers writes them
            // in this same order, so changing the order changes the header layout on disk.
            var datasatz = new List<byte>();
            datasatz.AddRange(this.LongToBytes(this.BIBHDBMDEMPHNPNJFICMOJLGJLOAPFOKAAPC));
            datasatz.AddRange(this.LongToBytes(this.CAHFAJADCBEFGPCMOPLFJAIOMECJJPBJJKOL));
            datasatz.AddRange(this.LongToBytes(this.ELKFPIMPJOOCPADMHPBMCNIGNOGFJNEHPECD));
            datasatz.AddRange(this.LongToBytes(this.JJIPKLOEEOMMMLKFNKAECKHNDILNCPCIKABJ));
            datasatz.AddRange(this.LongToBytes(this.IMILLKIJHFCGFMBGMNLFOMGMGMGFIOIEFOOJ));
            datasatz.AddRange(this.LongToBytes(this.DJNNCPJNDGMPEOAFIIPKAKOPMBHJNCOMMCCG));
            return datasatz;
        }

        /// <summary>
        /// fsOut: File Stream Out, in den der Header geschrieben wird.
        /// gebrauchtKennzeichen: der Zeiger, ab dem alle folgenden Zeiger verschoben werden.
        /// laenge: Byte-Anzahl, um die verschoben wird.
        /// setWriteFileFlag: wenn gesetzt, wird der Header neu geschrieben.
        /// </summary> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ErrorType UpdatePointers(FileStream fsOut, PointerPositionEnum gebrauchtKennzeichen, long laenge, bool setWriteFileFlag)
        {
            byte[] anzero8 = null;

            try
            {
                // Each case moves the positions of the sections that lie after the changed section
                // by laenge. For example, SettPointer with laenge 100 adds 100 to CAHF…, JJIP… and
                // DJNN…, while ELKF…, BIBH… and IMIL… stay unchanged.
                switch (gebrauchtKennzeichen)
                {
                    case PointerPositionEnum.SymbolPointer:
                        {
                            this.ELKFPIMPJOOCPADMHPBMCNIGNOGFJNEHPECD += laenge;
                            this.CAHFAJADCBEFGPCMOPLFJAIOMECJJPBJJKOL += laenge;
                            this.JJIPKLOEEOMMMLKFNKAECKHNDILNCPCIKABJ += laenge;
                            this.DJNNCPJNDGMPEOAFIIPKAKOPMBHJNCOMMCCG += laenge;
                            break;
                        }

                    // A change at the UelPointer position shifts only the last two of the six
                    // positions.
                    case PointerPositionEnum.UelPointer:
                        {
                            this.JJIPKLOEEOMMMLKFNKAECKHNDILNCPCIKABJ += laenge;
                            this.DJNNCPJNDGMPEOAFIIPKAKOPMBHJNCOMMCCG += laenge;
                            break;
                        }

                    case PointerPositionEnum.SettPointer:
                        {
                            this.CAHFAJADCBEFGPCMOPLFJAIOMECJJPBJJKOL += laenge;
                            this.JJIPKLOEEOMMMLKFNKAECKHNDILNCPCIKABJ += laenge;
                            this.DJNNCPJNDGMPEOAFIIPKAKOPMBHJNCOMMCCG += laenge;
                            break;
                        }

                    // AcronymPointer shifts only DJNNCPJNDGMPEOAFIIPKAKOPMBHJNCOMMCCG, so only the
                    // last header value moves.
                    case PointerPositionEnum.AcronymPointer:
                        {
                            this.DJNNCPJNDGMPEOAFIIPKAKOPMBHJNCOMMCCG += laenge;
                            break;
                        }

                    // DataPointer shifts all six positions by the same amount.
                    case PointerPositionEnum.DataPointer:
                        {
                            this.BIBHDBMDEMPHNPNJFICMOJLGJLOAPFOKAAPC += laenge;
                            this.IMILLKIJHFCGFMBGMNLFOMGMGMGFIOIEFOOJ += laenge;
                            this.ELKFPIMPJOOCPADMHPBMCNIGNOGFJNEHPECD += laenge;
                            this.CAHFAJADCBEFGPCMOPLFJAIOMECJJPBJJKOL += laenge;
                            this.JJIPKLOEEOMMMLKFNKAECKHNDILNCPCIKABJ += laenge;
                            this.DJNNCPJNDGMPEOAFIIPKAKOPMBHJNCOMMCCG += laenge;
                            break;
                        }
                    // An unknown position shifts nothing, but the header is still rewritten if the
                    // flag is set.
                    default:
                        break;
                }

                // Header schreiben
                if (setWriteFileFlag)
                {
                    // The header is written at the position held in
                    // CFAEDEEBNBJNKCFOHHEIMCBLKJBOMOJGNEPM, after the shift. The stream is left
                    // just past the header bytes.
                    fsOut.Position = this.CFAEDEEBNBJNKCFOHHEIMCBLKJBOMOJGNEPM;
                    anzero8 = this.BuildHeaderBytes().ToArray();
                    fsOut.Write(anzero8, 0, anzero8.Length);
                }
                return ErrorType.none;
            }
            catch (Exception e)
            {
                this.LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                    e,
                    "Error in File " + this.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + "\r\n" +
                    "Error updating pointers.",
                    Severity.critical, 
                    true);
                return ErrorType.FileError;
            }
        }
        
        /// <summary>
        /// Aktualisieren der Datenzeiger aller Symbole ab "start" um "laenge".
        /// </summary>
        /// <param name="fsOut">Die Schreib-Datei.</param>
        /// <param name="start">der Index des ersten Symbols, dessen Datenzeiger verschoben wird. </param>
        /// <param name="laenge">die Länge, um die wir verschieben sollen.</param>
        /// <param name="setWriteFileFlag"> wird nicht verwendet. </param>
        /// <returns>FileError im Fehlerfall, none im Erfolgsfall. </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ErrorType ShiftDataPointers(FileStream fsOut, int start, long laenge, bool setWriteFileFlag)
        {
            int i;

            try
            {
                // The symbol at index 0 is never shifted. A start of 0 is treated as 1.
                if (start == 0)
                {
                    start = 1;
                }

                // For example, with three symbols, start 0 and laenge 64, the data pointers of the
                // symbols at indices 1 and 2 each grow by 64.
                for (i = start; i < this.GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO.Count; i++)
                {
                    BratezaSymbolVereinfachtStruct bratezaSymbolVereinfachtStrukt = this.GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO[i];
                    Dictionary<string, long> dataPointer = this.AGAOKEHOKCADLOAJHBOLGGNJHEJGAIDECHIN;
                    string symbolNameNoUpper = bratezaSymbolVereinfachtStrukt.SymbolNameNoUpper;
                    // The dictionary is keyed by the name that is not upper-cased. A missing key
                    // throws, and the catch path turns that into FileError.
                    dataPointer[symbolNameNoUpper] = dataPointer[symbolNameNoUpper] + laenge;
                }

                // update header file signature
                this.WriteSymbolSection(fsOut, this.BIBHDBMDEMPHNPNJFICMOJLGJLOAPFOKAAPC, true);

                return ErrorType.none;
            }
            catch (Exception e)
            {
                this.LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(
                    e, 
                    "Error in File " + this.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + "\r\n" +
                    "Error updating data pointers.", 
                    Severity.critical, 
                    true);
                return ErrorType.FileError;
            }
        }

        /// <summary>
        /// Berechnung des ersten in der Map angelegten Datenzeigers, der größer 0 ist.
        /// </summary>
        /// <returns>nächster gültiger Datenzeiger. </returns> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        private long GetNextDataPointer(int startIndex)
        {
            int i = startIndex;

            // alle Datenbereiche durchsuchen, nach dem ersten mit Zeiger > 0
            while (i < this.GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO.Count)
            {
                // A pointer of 0 or less counts as "no data" and is skipped.
                long pointer = this.AGAOKEHOKCADLOAJHBOLGGNJHEJGAIDECHIN[this.GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO[i].SymbolNameNoUpper];
                if (pointer > 0L)
                {
                    return pointer;
                }
                i++;
            }

            // kein symbolZeiger gefunden!
            return this.BIBHDBMDEMPHNPNJFICMOJLGJLOAPFOKAAPC;
        }
    }
}
