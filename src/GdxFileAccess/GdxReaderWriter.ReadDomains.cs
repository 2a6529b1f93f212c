/*
 * Reads the domain section and symbol records of a binary file into this reader's shared state.
 * ReadDomains collects domain names into a case-insensitive set and writes each symbol's Domains
 * array in GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO. ReadRecords decodes compressed keys per record
 * and hands each record's values to ReadRecordValues, filling caller-sized jagged arrays.
 * GetNextSymbolPosition finds the next stored symbol offset. On failure, each reader sets
 * LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI and logs a critical error naming the file, instead of
 * throwing.
 */
using System.Collections.Generic;
using System;
using System.Linq;

namespace GdxFileAccess
{
    internal partial class GdxReaderWriter
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private GmsManager.ErrorType ReadDomains(System.IO.FileStream stream, long startPosition, int symbolCount)
        {
            // Both are passed by reference to FillBuffer, so the buffer and offset it leaves are
            // what the Read helpers then consume.
            byte[] buffer = null;
            long offset = 0L;
            try
            {
                // A start position of zero is treated as having no domain section, so this returns
                // success without touching the stream or the set.
                if (startPosition == 0L)
                {
                    return GmsManager.ErrorType.none;
                }

                stream.Position = startPosition;
                FillBuffer(stream, ref buffer, startPosition, ref offset, stream.Length, 20);
                // The opening short string is kept as a delimiter; the same string must appear
                // after the names and again after the symbol entries, and any mismatch fails the
                // read.
                string delimiter = ReadShortString(buffer, ref offset);
                int domainCount = ReadInt32(buffer, ref offset);

                if (domainCount == 0)
                {
                    // With no domains, an empty set is created only when this flag is true;
                    // otherwise the field keeps its previous value.
                    if (DPBPJPDELHBHFKLCJNALPLNFFNBIGMDLDCJA)
                    {
                        CMOMIIDJDDPMKIJMCNCCCPJLAKDKKADHDKBJ = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
                    }

                    return GmsManager.ErrorType.none;
                }

                // Names are stored from index 1 so a file index maps straight to its slot, and
                // index 0 is read later as "*". For example, a count of 3 gives an array of 4 with
                // names in slots 1 to 3.
                string[] domainNames = new string[domainCount + 1];
                for (int domainIndex = 1; domainIndex <= domainCount; domainIndex++)
                {
                    FillBuffer(stream, ref buffer, startPosition, ref offset, stream.Length, 65538);
                    domainNames[domainIndex] = ReadShortString(buffer, ref offset);
                }

                CMOMIIDJDDPMKIJMCNCCCPJLAKDKKADHDKBJ = new HashSet<string>(domainNames, StringComparer.InvariantCultureIgnoreCase);

                if (ReadShortString(buffer, ref offset) != delimiter)
                {
                    LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error in File " + LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + "\r\nError reading Domains.", GmsManager.Severity.critical, true);
                    return GmsManager.ErrorType.FileError;
                }

                // Entries are read until the offset is within the delimiter length plus one of the
                // buffer end; for a delimiter of length 3 the loop stops once offset reaches
                // buffer.Length - 4.
                while (offset < buffer.Length - delimiter.Length - 1)
                {
                    FillBuffer(stream, ref buffer, startPosition, ref offset, stream.Length, 100);
                    int symbolIndex = ReadInt32(buffer, ref offset);
                    // A negative symbol index has no domain list after it, so only the index is
                    // consumed.
                    if (symbolIndex <= -1)
                    {
                        continue;
                    }

                    // The number of indices to read comes from the symbol's existing Domains
                    // array, so that array must already be sized to the symbol's dimension; a bad
                    // index throws and is reported below as a file error.
                    int dimension = GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO[symbolIndex].Domains.Length;
                    for (int position = 0; position < dimension; position++)
                    {
                        int domainIndex = ReadInt32(buffer, ref offset);
                        // Alias symbols still consume their indices so the offset stays aligned,
                        // but their Domains are left unchanged.
                        if (GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO[symbolIndex].SymbolTyp != GmsManager.SymbolTypen.BRATEZAAlias)
                        {
                            GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO[symbolIndex].Domains[position] = domainIndex == 0 ? "*" : domainNames[domainIndex];
                        }
                    }
                }

                // The closing delimiter must match the opening one, or the whole section is
                // rejected.
                FillBuffer(stream, ref buffer, startPosition, ref offset, stream.Length, 65538);
                if (ReadShortString(buffer, ref offset) != delimiter)
                {
                    LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error in File " + LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + "\r\nError reading Domains.", GmsManager.Severity.critical, true);
                    return GmsManager.ErrorType.FileError;
                }

                return GmsManager.ErrorType.none;
            }
            catch (System.Exception ex)
            {
                // Any exception is turned into a logged critical error and a FileError result
                // rather than propagating.
                LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error in File " + LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + "\r\nError reading Domains.", GmsManager.Severity.critical, true);
                return GmsManager.ErrorType.FileError;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private GmsManager.ErrorType ReadRecordValues(byte[] buffer, ref long offset, int valueCount, int record, int[][] keys, ref double[][] values)
        {
            GmsManager.ErrorType return_value;
            try
            {
                if (valueCount > 0)
                {
                    for (int valueIndex = 0; valueIndex < valueCount; valueIndex++)
                    {
                        int code = ReadByte(buffer, ref offset);
                        // Code 10 means a literal double follows in the buffer; any other code
                        // indexes the CHAJEDNLCDANEBFKDBFIJLJFMAPOPKEAOFJO table and reads no
                        // further bytes.
                        if (code == 10)
                        {
                            values[valueIndex][record] = ReadDouble(buffer, ref offset);
                        }
                        else
                        {
                            values[valueIndex][record] = CHAJEDNLCDANEBFKDBFIJLJFMAPOPKEAOFJO[code];
                        }
                    }
                }
                else
                {
                    // With no value columns every record gets 1 in the first row, so values must
                    // still hold at least one row.
                    values[0][record] = 1d;
                    int marker = ReadByte(buffer, ref offset);
                    // Marker 5 stores nothing extra. Otherwise the array is allocated once, with
                    // one slot per record (keys[0].Length). Marker 6 stores 1, marker 9 stores 2,
                    // and marker 10 stores the following double truncated toward zero, so 3.9
                    // becomes 3. Any other marker leaves the slot at 0.
                    if (marker != 5)
                    {
                        if (OGDNCLPEGIFFNELLBGBCMMFGIKIJFBBJJFOC == null)
                        {
                            OGDNCLPEGIFFNELLBGBCMMFGIKIJFBBJJFOC = new int[keys[0].Length];
                        }

                        if (marker == 6)
                        {
                            OGDNCLPEGIFFNELLBGBCMMFGIKIJFBBJJFOC[record] = 1;
                        }
                        else if (marker == 9)
                        {
                            OGDNCLPEGIFFNELLBGBCMMFGIKIJFBBJJFOC[record] = 2;
                        }
                        else if (marker == 10)
                        {
                            OGDNCLPEGIFFNELLBGBCMMFGIKIJFBBJJFOC[record] = (int)ReadDouble(buffer, ref offset);
                        }
                    }
                }

                return_value = GmsManager.ErrorType.none;
            }
            catch (System.Exception ex)
            {
                LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error in File " + LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + "\r\nError reading Data.", GmsManager.Severity.critical, true);
                return_value = GmsManager.ErrorType.FileError;
            }

            return return_value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReadRecords(System.IO.FileStream stream, string symbolName, byte[] buffer, long startPosition, ref long offset, long length, int dimension, int recordCount, GmsManager.SymbolTypen symbolType, int valueCount, ref int[][] keys, ref double[][] values, int[] minKeys, int[] maxKeys)
        {
            // Holds the previous record's keys, starting from the minimums so delta headers work
            // from the first record.
            int[] currentKeys = minKeys.ToArray();
            int[] keyWidths = new int[dimension];

            // Key widths come from each position's min-to-max range. For example, a range of 256
            // exceeds 255, so those keys use 2 bytes. Writer and reader must agree on these
            // thresholds.
            for (int position = 0; position < dimension; position++)
            {
                int range = maxKeys[position] - minKeys[position];
                if (range > 16777215)
                {
                    keyWidths[position] = 4;
                }
                else if (range > 65535)
                {
                    keyWidths[position] = 3;
                }
                else if (range > 255)
                {
                    keyWidths[position] = 2;
                }
                else
                {
                    keyWidths[position] = 1;
                }
            }

            for (int record = 0; record < recordCount; record++)
            {
                FillBuffer(stream, ref buffer, startPosition, ref offset, length, 76800);
                /// <summary>
                /// The header byte chooses how this record's keys are encoded relative to the
                /// previous record.
                /// </summary>
                int header = ReadByte(buffer, ref offset);

                /// <summary>
                /// A header above the dimension reads no key bytes: the last key advances by header
                /// - dimension and the others repeat. With dimension 2 and header 5, the last key
                /// grows by 3.
                /// </summary>
                if (header > dimension)
                {
                    if (dimension > 0)
                    {
                        currentKeys[dimension - 1] += header - dimension;
                        for (int position = 0; position < dimension; position++)
                        {
                            keys[position][record] = currentKeys[position];
                        }
                    }
                }
                else
                {
                    // Otherwise the first header - 1 keys repeat from the previous record, and the
                    // rest are read as offsets from minKeys at their computed widths. With
                    // dimension 3 and header 2, position 0 repeats and positions 1 and 2 are read;
                    // headers 0 and 1 both read every key.
                    int unchangedCount = header == 0 ? 0 : header - 1;
                    for (int position = 0; position < unchangedCount; position++)
                    {
                        keys[position][record] = currentKeys[position];
                    }

                    for (int position = unchangedCount; position < dimension; position++)
                    {
                        currentKeys[position] = minKeys[position] + ReadSizedInt(buffer, ref offset, keyWidths[position]);
                        keys[position][record] = currentKeys[position];
                    }
                }

                /// <summary>
                /// ReadRecordValues logs and flags its own errors; this loop goes on to the next
                /// record either way.
                /// </summary>
                ReadRecordValues(buffer, ref offset, valueCount, record, keys, ref values);

                /// <summary>
                /// When DEBCAFODNGCPOEDKLDPDKLGBMHLMIBKEGBCE exists and is busy, a false result
                /// from ENMODMILAOIGLJMOFMHFLMDABCIELJKLABHD stops decoding, leaving later record
                /// slots unfilled.
                /// </summary>
                if (DEBCAFODNGCPOEDKLDPDKLGBMHLMIBKEGBCE != null && DEBCAFODNGCPOEDKLDPDKLGBMHLMIBKEGBCE.IsBusy && !ENMODMILAOIGLJMOFMHFLMDABCIELJKLABHD(record, recordCount))
                {
                    return;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private long GetNextSymbolPosition(int symbolIndex)
        {
            // The last symbol has no successor, so BIBHDBMDEMPHNPNJFICMOJLGJLOAPFOKAAPC is
            // returned.
            if (symbolIndex == AGAOKEHOKCADLOAJHBOLGGNJHEJGAIDECHIN.Count - 1)
            {
                return BIBHDBMDEMPHNPNJFICMOJLGJLOAPFOKAAPC;
            }

            // Later symbols are scanned in GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO order, looking up
            // each by SymbolNameNoUpper. Positions of zero or less are passed over, and the first
            // positive one is returned. If none is found, BIBHDBMDEMPHNPNJFICMOJLGJLOAPFOKAAPC is
            // returned.
            for (int next = symbolIndex + 1; next < AGAOKEHOKCADLOAJHBOLGGNJHEJGAIDECHIN.Count; next++)
            {
                long position = AGAOKEHOKCADLOAJHBOLGGNJHEJGAIDECHIN[GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO[next].SymbolNameNoUpper];
                if (position > 0L)
                {
                    return position;
                }
            }

            return BIBHDBMDEMPHNPNJFICMOJLGJLOAPFOKAAPC;
        }
    }
}
