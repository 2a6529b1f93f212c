/*
 * Builds a data file of symbols in memory and writes it to disk, and checks whether an existing
 * file on disk belongs to the current session. WriteFile gets header bytes from
 * CMGCEBDPLJDGPJIEHLMJJNCHOLKJBPCNHFJD and leaves a 76-byte gap after them.
 * NNNFGGOLGJCEOEEGIJPFOKHJFIJHDMCBOOBA then appends data from dataStart onward, and the bytes from
 * KFLKNMNCGCBILCGKFPEDIJOHADDNCAFJGCDE are copied into the gap before the buffer is saved.
 * Instance fields hold the shared write state, such as positions, counters, key and value arrays,
 * and the per-symbol defaults rebuilt by InitDefaultValues. IsMatchingScratchFile reads only the
 * start of a file: a fixed 114-byte header, then a name whose length sits in the header's last
 * byte.
 */
using GmsManager;
using AppShell;
using Ionic.Zlib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.CompilerServices;
using System.Text;

namespace GdxFileAccess
{
    internal partial class GdxReaderWriter
    {
        #region [Props]

        #region [zum Speicher schreiben]

        internal MainForm DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA;
        /// <summary>
        /// Filled once when the type loads, with every SymbolTypen value in declaration order.
        /// </summary>
        static internal SymbolTypen[] EIMHAJKHBIIJKANKKCIJCGPKLFGFJNFKMMCI = (SymbolTypen[])Enum.GetValues(typeof(SymbolTypen));
        /// <summary>
        /// These three dictionaries are static, so every instance of the class shares them.
        /// </summary>
        internal static Dictionary<SymbolTypen, int> PHKAOBAIJKCJDJMHOCLOCCGIOEOFOOGAMAPF = new Dictionary<SymbolTypen, int>();
        internal static Dictionary<int, SymbolTypenSpezifizierungen> LBFDEKCCAMCAGGMNDCGNAHLMMCOAIEDNGFEC = new Dictionary<int, SymbolTypenSpezifizierungen>();
        internal static Dictionary<SymbolTypenSpezifizierungen, int> GJBLPEHFPNACELMBBBDPILHELGAKHIEEJKPC = new Dictionary<SymbolTypenSpezifizierungen, int>();
        internal List<BratezaSymbolVereinfachtStruct> GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO = new List<BratezaSymbolVereinfachtStruct>();
        internal Dictionary<string, BratezaSymbolVereinfachtStruct> symbolsByName = new Dictionary<string, BratezaSymbolVereinfachtStruct>();
        private Dictionary<string, long> symbolOffsets = new Dictionary<string, long>();
        internal Dictionary<string, long> symbolPositions = new Dictionary<string, long>();
        private Dictionary<double, int> valueIndex = new Dictionary<double, int>();
        private Dictionary<string, List<string>> elementLists = new Dictionary<string, List<string>>();
        internal TimedWorker DEBCAFODNGCPOEDKLDPDKLGBMHLMIBKEGBCE = null;
        /// <summary>
        /// Stays null until InitDefaultValues runs. Each call then replaces it with a new
        /// dictionary instead of clearing the old one.
        /// </summary>
        internal Dictionary<bratezaLMUpLoEnum, double> defaultValues = null;
        /// <summary>
        /// Set to true when WriteFile catches an exception, and not reset in the code here.
        /// </summary>
        internal bool LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = false;
        internal bool isDone = false;
        /// <summary>
        /// WriteFile overwrites this. Any level other than None makes the header builder receive
        /// true.
        /// </summary>
        internal Ionic.Zlib.CompressionLevel HGGCGIIIFHOIDJDEILKFOCDGNJLDOECCNCMH = Ionic.Zlib.CompressionLevel.None;
        /// <summary>
        /// Byte count of the header. The table bytes are copied into the buffer starting at this
        /// offset.
        /// </summary>
        private int headerLength = 0;
        internal int symbolCount = 0;
        private int elementCount = 0;
        internal int[] currentKeys = new int[] { 0 };
        internal int[] previousKeys = new int[] { 0 };
        internal int[][] keyMaps = new int[][] { new int[] { 0 } };
        internal int[][] domainMaps = new int[][] { new int[] { 0 } };
        /// <summary>
        /// Always headerLength plus the 76 reserved bytes after a WriteFile call. For example, a
        /// 40-byte header gives 116.
        /// </summary>
        internal long dataStart = 0;
        internal long symbolTablePosition = 0;
        internal long elementTablePosition = 0;
        internal long setTextPosition = 0;
        internal long writePosition = 0;
        internal long domainPosition = 0;
        private double[] specialValues = new double[5];
        internal double[][] values = new double[][] { new double[] { 0 } };
        internal string producer = "";
        internal string JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM = "";
        internal static string BCEEBKABAMPFIGNIIFFEIJOOHDGJLBADJAAE;
        internal static string NBHILAKFNGLNKPAPAPOHJHIKJJFLJNMDJBNL;
        internal static string EOJGBGMBANIHPNDPJOLFGHDDOPDDLPECKPHA;
        internal static string HLCBPJBJDHHGGIKALNBBIOMDKLOBPIHJBNOD;
        internal static string CCLFGHKGDFJMJECAPODCDDMLLHOKJJKKKCDM;
        internal static string OAIPBKMDHAHDDMNGFHKOOHONANLPGBFOGNGO;
        internal static string FPMNOPEJNKMFNNBEJIEIMMFMDMOPBKGMODBN;
        internal string[] headerLines = new string[7];
        internal List<string> messages = new List<string>();
        #endregion
        #endregion [Props]

        #region [Methoden]

        #region [zum Speicher schreiben]

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitDefaultValues(BratezaSymbolVereinfachtStruct symbol)
        {
            // Sets, parameters and aliases get only a Level of 0. Every other symbol type gets
            // five entries, Level, Margin, Lower and Upper at 0 and Scale at 1, and then its
            // specification adjusts Upper and Lower.
            SymbolTypenSpezifizierungen specification = symbol.SymbolTypenSpezifizierung;
            defaultValues = new Dictionary<bratezaLMUpLoEnum, double>();
            SymbolTypen symbolType = symbol.SymbolTyp;
            switch (symbolType)
            {
                case SymbolTypen.BRATEZASet:
                case SymbolTypen.BRATEZAPar:
                case SymbolTypen.BRATEZAAlias:
                    defaultValues.Add(bratezaLMUpLoEnum.Level, 0.0);
                    break;
                default:
                    defaultValues.Add(bratezaLMUpLoEnum.Level, 0.0);
                    defaultValues.Add(bratezaLMUpLoEnum.Margin, 0.0);
                    defaultValues.Add(bratezaLMUpLoEnum.Lower, 0.0);
                    defaultValues.Add(bratezaLMUpLoEnum.Upper, 0.0);
                    defaultValues.Add(bratezaLMUpLoEnum.Scale, 1.0);
                    switch (specification)
                    {
                        case SymbolTypenSpezifizierungen.binary:
                            // Binary keeps Lower at 0, so its range is 0 to 1.
                            defaultValues[bratezaLMUpLoEnum.Upper] = 1.0;
                            break;
                        case SymbolTypenSpezifizierungen.positive:
                        case SymbolTypenSpezifizierungen.integer:
                        case SymbolTypenSpezifizierungen.sos1:
                        case SymbolTypenSpezifizierungen.sos2:
                        case SymbolTypenSpezifizierungen.equg:
                        case SymbolTypenSpezifizierungen.equc:
                            defaultValues[bratezaLMUpLoEnum.Upper] = double.PositiveInfinity;
                            break;
                        case SymbolTypenSpezifizierungen.free:
                        case SymbolTypenSpezifizierungen.equn:
                            defaultValues[bratezaLMUpLoEnum.Upper] = double.PositiveInfinity;
                            defaultValues[bratezaLMUpLoEnum.Lower] = double.NegativeInfinity;
                            break;
                        case SymbolTypenSpezifizierungen.semicontinous:
                        case SymbolTypenSpezifizierungen.semiinteger:
                            defaultValues[bratezaLMUpLoEnum.Upper] = double.PositiveInfinity;
                            // Semicontinuous and semiinteger symbols get Lower set to 1, not 0.
                            defaultValues[bratezaLMUpLoEnum.Lower] = 1.0;
                            break;
                        case SymbolTypenSpezifizierungen.negative:
                        case SymbolTypenSpezifizierungen.equl:
                            // Negative and equl leave Upper at 0 and open Lower to -infinity.
                            defaultValues[bratezaLMUpLoEnum.Lower] = double.NegativeInfinity;
                            break;
                    }
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string MonthName(int month)
        {
            // Months 1 to 11 map to their abbreviations. Any other int, including 0, 13 or a
            // negative number, falls to the default and returns "Dec".
            switch (month)
            {
                case 1:
                    return "Jan";
                case 2:
                    return "Feb";
                case 3:
                    return "Mar";
                case 4:
                    return "Apr";
                case 5:
                    return "Mai";
                case 6:
                    return "Jun";
                case 7:
                    return "Jul";
                case 8:
                    return "Aug";
                case 9:
                    return "Sep";
                case 10:
                    return "Oct";
                case 11:
                    return "Nov";
                default:
                    return "Dec";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ErrorType WriteFile(string targetFileName, string producerName, string headerText, CompressionLevel level)
        {
            try
            {
                // The arguments are stored in fields before the buffer is built, so after this
                // call the fields reflect the last write.
                producer = producerName;
                JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM = targetFileName;
                HGGCGIIIFHOIDJDEILKFOCDGNJLDOECCNCMH = level;
                // Only a true or false flag reaches the header builder, so all compression levels
                // other than None are treated alike here.
                List<byte> content = CMGCEBDPLJDGPJIEHLMJJNCHOLKJBPCNHFJD(headerText, HGGCGIIIFHOIDJDEILKFOCDGNJLDOECCNCMH != CompressionLevel.None);
                headerLength = content.Count;
                // These 76 zero bytes are later overwritten by tableBytes at offset headerLength.
                content.AddRange(new byte[76]);
                dataStart = content.Count;
                // Data writing starts right after the reserved gap. For example, a 40-byte header
                // leaves 40 to 115 for the table, and writing begins at 116.
                writePosition = dataStart;
                // The list is passed by ref so the helper can append the data to the same buffer.
                NNNFGGOLGJCEOEEGIJPFOKHJFIJHDMCBOOBA(ref content, 0);
                byte[] fileBytes = content.ToArray();
                // The table is built only after the data pass. Array.Copy throws if it is longer
                // than the buffer beyond headerLength, and the catch below handles that.
                byte[] tableBytes = KFLKNMNCGCBILCGKFPEDIJOHADDNCAFJGCDE().ToArray();
                messages = new List<string>();
                Array.Copy(tableBytes, 0, fileBytes, headerLength, tableBytes.Length);
                // FileMode.Create truncates an existing file of the same name, or creates a new
                // one.
                using (FileStream stream = new FileStream(targetFileName, FileMode.Create, FileAccess.Write))
                {
                    // Setting the length first sizes the file to the exact buffer before the
                    // single Write call.
                    stream.SetLength(fileBytes.Length);
                    stream.Write(fileBytes, 0, fileBytes.Length);
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether building the buffer or writing it, sets the error flag,
                // logs the error as critical and returns FileError. By then the target file may
                // already be truncated or partly written.
                LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error Creating File " + targetFileName, Severity.critical, true);
                return ErrorType.FileError;
            }
            return ErrorType.none;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsMatchingScratchFile(object fileSettings, object inputFileName)
        {
            try
            {
                long fileLength = new FileInfo((string)inputFileName).Length;
                using (FileStream stream = new FileStream((string)inputFileName, FileMode.Open, FileAccess.Read, FileShare.Read, 1000, FileOptions.Asynchronous))
                {
                    // The fixed header is 114 bytes. A file shorter than that is rejected before
                    // anything is read.
                    byte[] header = new byte[114];
                    if (fileLength < header.Length)
                    {
                        //Datei könnte ungeladen oder GMS-Datei ohne Symbole sein
                        return false;
                    }
                    stream.Read(header, 0, header.Length);
                    // BCEEBKABAMPFIGNIIFFEIJOOHDGJLBADJAAE is held as a hex string, two characters per byte, so only
                    // half its length in bytes is compared.
                    byte[] signature = new byte[BCEEBKABAMPFIGNIIFFEIJOOHDGJLBADJAAE.Length / 2];
                    // The signature is the first bytes of the header, converted back to text for
                    // comparison.
                    Array.Copy(header, signature, signature.Length);
                    if (BytesToString(signature, true) != BCEEBKABAMPFIGNIIFFEIJOOHDGJLBADJAAE)
                    {
                        //Keine gültiger scratch file oder andere Version
                        return false;
                    }
                    // Reading starts just past the signature.
                    long position = BCEEBKABAMPFIGNIIFFEIJOOHDGJLBADJAAE.Length / 2;
                    ReadInt32(header, ref position);
                    // The last header byte, index 113, holds the name's length, so a name can be
                    // at most 255 bytes.
                    position = header.Length - 1;
                    int nameLength = ReadByte(header, ref position);
                    byte[] nameBytes = new byte[nameLength];
                    // The name bytes come straight after the 114-byte header, at file offset 114.
                    stream.Read(nameBytes, 0, nameLength);
                    // The name is decoded with the shared text-file encoding, and the result is
                    // compared with the name held in the MainForm settings.
                    string name = GmsManager.Base.TextFileFormatEncoding.GetString(nameBytes);
                    string expectedName = ((MainForm)fileSettings).KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.DBJFFLAFEPOCDPBFCOBNOEPDKIMIPBJEADID;
                    if (name == expectedName)
                    {
                        return true;
                    }
                    // Only an exact name match counts; a name that merely starts with
                    // expectedName is not accepted.
                    if (!name.StartsWith(expectedName))
                    {
                        return false;
                    }
                    return false;
                }
            }
            catch (Exception)
            {
                // Any I/O, cast or decoding failure makes the method return false instead of
                // throwing.
                return false;
            }
        }
        #endregion

        #endregion [Methoden]
    }

}
