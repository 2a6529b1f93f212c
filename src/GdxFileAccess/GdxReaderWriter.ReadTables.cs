/*
 * Reads the symbol table and the unique-element list from an open file stream into the reader's
 * shared collections. A byte range is first loaded by the block reader. That reader either returns
 * the range raw, or walks a chain of blocks, each with a three-byte header holding a compression
 * flag and a length, and joins their payloads. The symbol-table reader seeds the symbol list with
 * a universe entry "*" at index 0, then parses each symbol record in order, so domain and alias
 * indices can point back to earlier list positions. The element reader has to run after the symbol
 * reader, because it sets the record count of that index-0 entry. Both readers set an error flag,
 * log a critical error and return ErrorType.FileError when the trailing marker does not match or
 * an exception occurs.
 */
#region Using directives

using GmsManager;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Linq;

#endregion

namespace GdxFileAccess {
	partial class GdxReaderWriter 
	{
        /// <summary>
        /// Returns the bytes from startPosition to endPosition. With compression level None the
        /// range is read directly. Otherwise each block has a 1-byte flag and a 2-byte length, and
        /// its payload is inflated when the flag is 1. The loop runs at least once and stops once
        /// the running position reaches endPosition, so the last block may end beyond it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] PLELLKIDBEHIPMIOPIHNEMAAKIHPIHHDEBKI(FileStream stream, long startPosition, long endPosition)
        {
            stream.Seek(startPosition, SeekOrigin.Begin);

            if (HGGCGIIIFHOIDJDEILKFOCDGNJLDOECCNCMH == Ionic.Zlib.CompressionLevel.None)
            {
                return ReadRange(stream, startPosition, endPosition);
            }

            bool finished = false;
            List<byte> result = new List<byte>();

            while (!finished)
            {
                byte[] header = new byte[3];
                stream.Read(header, 0, header.Length);

                long headerPosition = 0;
                bool compressed = ReadByte(header, ref headerPosition) == 1;  // 1 Byte compression flag
                int blockLength = ReadSizedIntSwapped(header, ref headerPosition, 2);    // 2 Bytes(short)
                // Moves past the 3-byte header so the payload starts after it; with start 100 and
                // length 40, bytes 103 to 143 are read and the next header is at 143.
                startPosition = startPosition + headerPosition;

                if (compressed)
                {
                    result.AddRange(ReadCompressedRange(stream, startPosition, startPosition + blockLength));
                }
                else
                {
                    result.AddRange(ReadRange(stream, startPosition, startPosition + blockLength));
                }
                startPosition = startPosition + blockLength;

                finished = startPosition >= endPosition;
            }
            return result.ToArray();
        }

        /// <summary>
        /// Parses one symbol record starting at position, leaves position just past it, and returns
        /// the record's data offset through dataPosition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BratezaSymbolVereinfachtStruct JBELDBEJIMKIKGNICNMBNOPJCEEBELEFMOHF(byte[] buffer, ref long position, int symbolNr, bool hasDomainInfo, out long dataPosition)
        {
            string symbolName = ReadShortString(buffer, ref position);
            dataPosition = ReadInt64(buffer, ref position);
            int dimension = ReadInt32(buffer, ref position);
            // The type byte indexes a lookup table; the meaning of subType depends on the type, as
            // the switch below shows.
            SymbolTypen symbolType = EIMHAJKHBIIJKANKKCIJCGPKLFGFJNFKMMCI[ReadByte(buffer, ref position)];
            int subType = ReadByte(buffer, ref position);
            SymbolTypenSpezifizierungen specification = SymbolTypenSpezifizierungen.none;
            string[] domains = new string[dimension];

            switch (symbolType)
            {
                case SymbolTypen.BRATEZAAlias:
                    {
                        // For an alias, subType is the list index of the aliased symbol, which
                        // must already have been added. The alias gets that symbol's name as its
                        // single domain and is registered under it in the alias map.
                        string aliasName = GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO[subType].SymbolNameNoUpper;
                        domains = new string[] { aliasName };
                        if (!LLEJONCDNBHGFMGJLEHFBPECGLMHMPPDMKHB.ContainsKey(aliasName))
                        {
                            LLEJONCDNBHGFMGJLEHFBPECGLMHMPPDMKHB.Add(aliasName, new List<string>());
                        }
                        LLEJONCDNBHGFMGJLEHFBPECGLMHMPPDMKHB[aliasName].Add(symbolName);
                        break;
                    }

                case SymbolTypen.BRATEZASet:
                    if (symbolName != "*") { LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO.Add(symbolName, new HauptDomainAndSubSetsStruct(new List<string>(), new HashSet<string>(StringComparer.InvariantCultureIgnoreCase), new string[0])); }
                    break;

                case SymbolTypen.BRATEZAVariable:
                case SymbolTypen.BRATEZAEquation:
                    // For variables and equations, subType selects the specification from a lookup
                    // table.
                    specification = LBFDEKCCAMCAGGMNDCGNAHLMMCOAIEDNGFEC[subType];
                    break;
            }

            // Skips fixed-width fields around the record count and the explanatory text. These
            // offsets must match the record layout exactly, because a miscount shifts every later
            // field.
            position = position + 3;
            int records = ReadInt32(buffer, ref position);
            position = position + 5;
            string explanatoryText = ReadShortString(buffer, ref position);
            position = position + 1;

            // A symbol named SAMEAS, in any letter case, counts as having domains, and all of them
            // are the universe.
            bool isSameAs = symbolName.ToUpper() == "SAMEAS";
            bool hasDomains = ReadByte(buffer, ref position) == 1 | isSameAs;

            if (symbolType != SymbolTypen.BRATEZAAlias && hasDomains)
            {
                if (isSameAs)
                {
                    for (int index = 0; index < dimension; index++) { domains[index] = "*"; }
                }
                else
                {
                    for (int index = 0; index < dimension; index++)
                    {
                        int domainIndex = ReadInt32(buffer, ref position);
                        // Index 0 is the universe entry. An index equal to the list count refers
                        // to the symbol now being read, which is not added yet: for symbol 5 the
                        // list holds entries 0 to 4. Both cases map to "*".
                        if (domainIndex == 0 || domainIndex == GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO.Count) { domains[index] = "*"; }
                        else { domains[index] = GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO[domainIndex].SymbolNameNoUpper; }
                    }
                }
            }
            else if (dimension > 0 && symbolType != SymbolTypen.BRATEZAAlias)
            {
                // Without domain info every dimension is the universe. A nonzero first int means a
                // domain block is present anyway, so its remaining dimension-1 ints are skipped. A
                // zero is given back by stepping back 4 bytes.
                for (int index = 0; index < dimension; index++) { domains[index] = "*"; }

                if (ReadInt32(buffer, ref position) != 0)
                {
                    position = position + (dimension - 1) * 4;
                }
                else
                {
                    position = position - 4;
                }
            }

            if (position < buffer.Length - 4)
            {
                // When another int fits, a nonzero value is left for the next record and a zero is
                // consumed.
                if (ReadInt32(buffer, ref position) != 0) { position = position - 4; }
            }

            return new BratezaSymbolVereinfachtStruct(symbolName, explanatoryText, symbolNr, symbolType, specification, domains, records);
        }

        /// <summary>
        /// Decides whether domain info is present by reading 22 bytes at the stored offset; an
        /// offset of 0 means it is not. A positive int after the marker returns true at once.
        /// Otherwise the marker should repeat (a mismatch is logged, but reading goes on), and the
        /// result is true unless the next int is -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IIGDAPKOHFMMLJHLPLADFMBGPEJJELJFLFGC(FileStream stream)
        {
            if (DJNNCPJNDGMPEOAFIIPKAKOPMBHJNCOMMCCG == 0) { return false; }

            byte[] buffer = PLELLKIDBEHIPMIOPIHNEMAAKIHPIHHDEBKI(stream, DJNNCPJNDGMPEOAFIIPKAKOPMBHJNCOMMCCG, DJNNCPJNDGMPEOAFIIPKAKOPMBHJNCOMMCCG + 22);
            long position = 0;

            string marker = ReadShortString(buffer, ref position);
            if (ReadInt32(buffer, ref position) > 0) { return true; }

            if (marker != ReadShortString(buffer, ref position))
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error in File " + LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + "\r\n_DOMS_ not found", Severity.critical, true);
            }

            return ReadInt32(buffer, ref position) != -1;
        }

        /// <summary>
        /// Fills the shared symbol list and three name-keyed maps: symbol, data offset and record
        /// offset. The record offset is relative to the buffer returned by the block reader, not to
        /// the file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ErrorType KFPEIDFOFHBOLALPCCJJDHEEGFCIKIEGIJOG(FileStream stream, long startPosition, long endPosition)
        {
            try
            {
                // Has to run first, because its result is passed to every record parse.
                DPBPJPDELHBHFKLCJNALPLNFFNBIGMDLDCJA = IIGDAPKOHFMMLJHLPLADFMBGPEJJELJFLFGC(stream);

                byte[] buffer = PLELLKIDBEHIPMIOPIHNEMAAKIHPIHHDEBKI(stream, startPosition, endPosition);
                long position = 0;
                string marker = ReadShortString(buffer, ref position);
                int symbolCount = ReadInt32(buffer, ref position);

                // The universe takes index 0 so that symbol numbers 1 to symbolCount equal their
                // list indices, which alias subtypes and domain indices depend on.
                BratezaSymbolVereinfachtStruct universe = new BratezaSymbolVereinfachtStruct("*", "", 0, SymbolTypen.BRATEZASet, SymbolTypenSpezifizierungen.none, new string[1], 0);
                GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO.Add(universe);

                for (int symbolNr = 1; symbolNr <= symbolCount; symbolNr++)
                {
                    long symbolPosition = position;
                    long dataPosition;
                    BratezaSymbolVereinfachtStruct symbol = JBELDBEJIMKIKGNICNMBNOPJCEEBELEFMOHF(buffer, ref position, symbolNr, DPBPJPDELHBHFKLCJNALPLNFFNBIGMDLDCJA, out dataPosition);
                    GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO.Add(symbol);
                    BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Add(symbol.SymbolNameNoUpper, symbol);
                    AGAOKEHOKCADLOAJHBOLGGNJHEJGAIDECHIN.Add(symbol.SymbolNameNoUpper, dataPosition);
                    BKJDPKIKEKKINBLIFOBCODEHIEENLGFOMADI.Add(symbol.SymbolNameNoUpper, symbolPosition);
                }

                // The section ends with the same marker it starts with; a mismatch means the
                // record parsing drifted.
                if (ReadShortString(buffer, ref position) != marker)
                {
                    LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error in File " + LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + "\r\nError reading Symbols.", Severity.critical, true);
                    return ErrorType.FileError;
                }
            }
            catch (System.Exception ex)
            {
                LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error in File " + LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + "\r\nError reading Symbols.", Severity.critical, true);
                return ErrorType.FileError;
            }
            return ErrorType.none;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ErrorType LADJMGEOPBOAMOAEJCMHJEFCJAJACPBODHNK(FileStream stream, long startPosition, long endPosition)
        {
            long position = 0;
            byte[] buffer = null;

            try
            {
                // Reads the element section in steps, calling FillBuffer with 20 bytes for the
                // header and 65538 before each element.
                stream.Position = startPosition;
                FillBuffer(stream, ref buffer, startPosition, ref position, endPosition, 20);

                string marker = ReadShortString(buffer, ref position);
                int elementCount = ReadInt32(buffer, ref position);
                string[] elements = new string[elementCount];

                for (int index = 0; index < elementCount; index++)
                {
                    FillBuffer(stream, ref buffer, startPosition, ref position, endPosition, 65538);
                    elements[index] = ReadShortString(buffer, ref position);
                }

                if (ReadShortString(buffer, ref position) != marker)
                {
                    LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                    AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error in File " + LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + "\r\nError reading UELs.", Severity.critical, true);
                    return ErrorType.FileError;
                }

                // Index 0 holds the value name, so file element i is stored at index i+1.
                MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ = new List<string> {GmsManager.Base.ValueName};
                MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ.AddRange(elements);

                // Sets the universe's record count to the element count; for example, 7 elements
                // give a list of 8 and NrRecs 7.
                if (GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO[0].SymbolNameNoUpper == "*")
                {
                    GGGELPMBDELEGBJHGLLPMKDIEAOHHBFANEJO[0].NrRecs = MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ.Count - 1;
                }
            }
            catch (System.Exception ex)
            {
                LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error in File " + LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + "\r\nError reading UELs.", Severity.critical, true);
                return ErrorType.FileError;
            }
            return ErrorType.none;
        }
	}
}
