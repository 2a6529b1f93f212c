/*
 * Builds and writes the framed sections of a binary symbol file. BuildSectionMarkers appends empty
 * symbol, set, UEL, acronym and domain sections to a byte buffer and stores in fields the absolute
 * end offset of the first four. Later writes use those offsets as boundaries. WriteSymbolSection
 * turns every entry of the symbol dictionary into a record through WriteSymbolRecord and passes
 * the collected bytes through a by-ref step. It then either resizes the existing symbol region and
 * shifts the stored pointers by the size change, or grows the file, and writes the bytes at the
 * symbol offset. Failures set an error flag, are logged as critical and come back as FileError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ionic.Zlib;
using System.Runtime.CompilerServices;


namespace GdxFileAccess
{
    internal partial class GdxReaderWriter
    {
        // Abschnittsmarken schreiben und die Offsets merken
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void BuildSectionMarkers(ref System.Collections.Generic.List<byte> buffer, Int64 baseOffset)
        {
            System.Collections.Generic.List<System.Byte> section = null;

            // Symbole
            section = new System.Collections.Generic.List<System.Byte>();
            // Each empty section is its opening marker, a zero count and its closing marker; only
            // the set section adds one byte of value 1 after its opening marker.
            section.AddRange(ShortStringToBytes("_SYMB_"));
            section.AddRange(IntToBytes(0));
            section.AddRange(ShortStringToBytes("_SYMB_"));
            this.KJCKJIABNMJIMIFGHPPGCFFGKCGNJBKCDPCJ(ref buffer, section);
            // buffer.Count plus baseOffset is the absolute position just past the symbol section;
            // for example, baseOffset 1000 and a 40-byte buffer give 1040. WriteSymbolSection
            // compares against this value when it rewrites symbols in place.
            ELKFPIMPJOOCPADMHPBMCNIGNOGFJNEHPECD = (buffer.Count + baseOffset);

            // Sets
            section = new System.Collections.Generic.List<System.Byte>();
            section.AddRange(ShortStringToBytes("_SETT_"));
            section.Add(1);
            section.AddRange(IntToBytes(0));
            section.AddRange(ShortStringToBytes("_SETT_"));
            this.KJCKJIABNMJIMIFGHPPGCFFGKCGNJBKCDPCJ(ref buffer, section);
            // Same rule as above: the absolute end of the set section, taken after it was handed
            // on with the buffer.
            CAHFAJADCBEFGPCMOPLFJAIOMECJJPBJJKOL = (buffer.Count + baseOffset);

            // UEL
            section = new System.Collections.Generic.List<System.Byte>();
            section.AddRange(ShortStringToBytes("_UEL_"));
            section.AddRange(IntToBytes(0));
            section.AddRange(ShortStringToBytes("_UEL_"));
            this.KJCKJIABNMJIMIFGHPPGCFFGKCGNJBKCDPCJ(ref buffer, section);
            JJIPKLOEEOMMMLKFNKAECKHNDILNCPCIKABJ = (buffer.Count + baseOffset);

            // Akronyme
            section = new System.Collections.Generic.List<System.Byte>();
            section.AddRange(ShortStringToBytes("_ACRO_"));
            section.AddRange(IntToBytes(0));
            section.AddRange(ShortStringToBytes("_ACRO_"));
            this.KJCKJIABNMJIMIFGHPPGCFFGKCGNJBKCDPCJ(ref buffer, section);
            DJNNCPJNDGMPEOAFIIPKAKOPMBHJNCOMMCCG = (buffer.Count + baseOffset);

            // Domains
            section = new System.Collections.Generic.List<System.Byte>();
            section.AddRange(ShortStringToBytes("_DOMS_"));
            section.AddRange(IntToBytes(0));
            section.AddRange(ShortStringToBytes("_DOMS_"));
            // The domain section carries an extra string and a third marker after the second one,
            // and no end offset is recorded for it.
            section.AddRange(StringToBytes("FFFFFFFF", true));
            section.AddRange(ShortStringToBytes("_DOMS_"));
            this.KJCKJIABNMJIMIFGHPPGCFFGKCGNJBKCDPCJ(ref buffer, section);
            return;
        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteHeaderOffsets(System.IO.FileStream stream, Int64 position, Int64 firstOffset, Int64 secondOffset, Int64 thirdOffset, Int64 fourthOffset, Int64 fifthOffset)
        {
            // Overwrites at an absolute position, in a fixed order: firstOffset is written both
            // first and fifth, fifthOffset sixth, then three zero longs and a zero int.
            stream.Seek(position, System.IO.SeekOrigin.Begin);
            WriteLong(stream, firstOffset);
            WriteLong(stream, secondOffset);
            WriteLong(stream, thirdOffset);
            WriteLong(stream, fourthOffset);
            WriteLong(stream, firstOffset);
            WriteLong(stream, fifthOffset);
            WriteLong(stream, 0L);
            WriteLong(stream, 0L);
            WriteLong(stream, 0L);
            WriteInt(stream, 0);
            return;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteDataMarker(System.IO.FileStream stream, Int64 position)
        {
            // Overwrites the marker in place at the given absolute position without changing the
            // file length.
            stream.Seek(position, System.IO.SeekOrigin.Begin);
            WriteShortString(stream, "_Data_");
            return;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private GmsManager.ErrorType WriteSymbolRecord(System.IO.FileStream stream, GmsManager.BratezaSymbolVereinfachtStruct symbol, Int64 baseOffset, bool seekToSymbol, ref System.Collections.Generic.List<System.Byte> buffer)
        {
            int typeFlag;
            bool isSameAs, hasDomains, hasRealDomain;
            int p, r;
            string domain;
            GmsManager.ErrorType result;

            try
            {
                // The stream is only positioned here, and all output goes to buffer. The
                // dictionary lookup throws when the name has no entry, which the catch below turns
                // into FileError.
                if (seekToSymbol)
                    stream.Seek(baseOffset + this.BKJDPKIKEKKINBLIFOBCODEHIEENLGFOMADI[symbol.SymbolNameNoUpper], System.IO.SeekOrigin.Begin);
                buffer.AddRange(ShortStringToBytes(symbol.SymbolNameNoUpper));
                // Falls back to 0 when the second dictionary has no entry for this symbol name.
                buffer.AddRange(LongToBytes(this.AGAOKEHOKCADLOAJHBOLGGNJHEJGAIDECHIN.ContainsKey(symbol.SymbolNameNoUpper) ? this.AGAOKEHOKCADLOAJHBOLGGNJHEJGAIDECHIN[symbol.SymbolNameNoUpper] : 0L));
                buffer.AddRange(IntToBytes(symbol.Domains.Length));
                // Only the low byte of the type code from the static table is kept.
                buffer.Add(LowByte(GdxReaderWriter.PHKAOBAIJKCJDJMHOCLOCCGIOEOFOOGAMAPF[symbol.SymbolTyp]));
                // An alias stores the symbol number of the symbol named in Domains[0] instead of a
                // subtype code. An alias with empty Domains throws here and ends in FileError.
                if (symbol.SymbolTyp != GmsManager.SymbolTypen.BRATEZAAlias)
                    buffer.AddRange(IntToBytes(GdxReaderWriter.GJBLPEHFPNACELMBBBDPILHELGAKHIEEJKPC[symbol.SymbolTypenSpezifizierung]));
                else
                    buffer.AddRange(IntToBytes(this.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[symbol.Domains[0]].SymbolNr));
                buffer.AddRange(IntToBytes(symbol.NrRecs));

                // typeFlag is 1 for a set named SAMEAS, for a parameter with no domains and for
                // every alias; otherwise it is 0.
                typeFlag = 0;
                switch (symbol.SymbolTyp)
                {
                    case GmsManager.SymbolTypen.BRATEZASet:
                        // The name is compared upper-cased, so "sameas" and "SameAs" match as
                        // well.
                        if (symbol.SymbolNameNoUpper.ToUpper() == "SAMEAS")
                            typeFlag = 1;
                        break;
                    case GmsManager.SymbolTypen.BRATEZAParameter:
                        if (symbol.Domains.Length == 0)
                            typeFlag = 1;
                        break;
                    case GmsManager.SymbolTypen.BRATEZAAlias:
                        typeFlag = 1;
                        break;
                }
                buffer.AddRange(IntToBytes(typeFlag));
                buffer.Add(LowByte(0));
                buffer.AddRange(ShortStringToBytes(symbol.SymbolDescription));

                isSameAs = symbol.SymbolNameNoUpper.ToUpper() == "SAMEAS";
                // Examples for a parameter with the flag off: domains ["i"] give true, while ["*"]
                // or [] give false.
                hasDomains = !isSameAs && !DPBPJPDELHBHFKLCJNALPLNFFNBIGMDLDCJA && symbol.SymbolTyp != GmsManager.SymbolTypen.BRATEZAAlias
                    && symbol.Domains.Length > 0 && (symbol.Domains.Length != 1 || symbol.Domains[0] != "*");
                // One byte: 0 when no compression level is set, 1 for any other level.
                buffer.Add(LowByte(this.HGGCGIIIFHOIDJDEILKFOCDGNJLDOECCNCMH == Ionic.Zlib.CompressionLevel.None ? 0 : 1));

                hasRealDomain = false;
                // hasRealDomain becomes true once any domain of a non-alias is not the "*"
                // wildcard.
                if (symbol.SymbolTyp != GmsManager.SymbolTypen.BRATEZAAlias)
                {
                    for (p = 0; p < symbol.Domains.Length; p++)
                    {
                        if (symbol.Domains[p] != "*")
                            hasRealDomain = true;
                    }
                }
                // This extra int appears only with the flag set, for a set named SAMEAS that has a
                // non-wildcard domain. It is 0 when the set has records and 1 when it has none.
                if (DPBPJPDELHBHFKLCJNALPLNFFNBIGMDLDCJA && hasRealDomain && symbol.SymbolTyp == GmsManager.SymbolTypen.BRATEZASet && isSameAs)
                    buffer.AddRange(IntToBytes(symbol.NrRecs > 0 ? 0 : 1));
                buffer.Add(LowByte(hasDomains ? 1 : 0));

                // The domain symbol numbers are written only with the flag off, for non-alias
                // symbols not named SAMEAS. A "*" is written as 0, and an unknown domain name
                // throws.
                if (!DPBPJPDELHBHFKLCJNALPLNFFNBIGMDLDCJA && symbol.SymbolTyp != GmsManager.SymbolTypen.BRATEZAAlias && !isSameAs)
                {
                    for (r = 0; r < symbol.Domains.Length; r++)
                    {
                        domain = symbol.Domains[r];
                        buffer.AddRange(IntToBytes(domain == "*" ? 0 : this.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[domain].SymbolNr));
                        if (domain != "*")
                            hasRealDomain = true;
                    }
                }
                // The trailing zero int is left out only for a non-alias, non-SAMEAS symbol with
                // the flag off whose single domain is "*". A parameter over ["*"] ends with the
                // written 0, while ["i","j"] gets two numbers and then this 0.
                if (hasRealDomain || symbol.SymbolTyp == GmsManager.SymbolTypen.BRATEZAAlias || symbol.Domains.Length != 1 || DPBPJPDELHBHFKLCJNALPLNFFNBIGMDLDCJA || isSameAs)
                    buffer.AddRange(IntToBytes(0));
                result = GmsManager.ErrorType.none;
            }
            catch (System.Exception ex)
            {
                // Setting this field records the failure for the caller, alongside the FileError
                // result.
                this.LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error in File " + this.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + "\r\nError creating symbol " + symbol.SymbolNameNoUpper + ".", GmsManager.Severity.critical, true);
                result = GmsManager.ErrorType.FileError;
            }            
            return result;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.ErrorType WriteSymbolSection(System.IO.FileStream stream, Int64 symbolOffset, bool insertIntoExisting)
        {
            GmsManager.ErrorType result = default(GmsManager.ErrorType);

            try
            {
                System.Collections.Generic.List<byte> buffer = new System.Collections.Generic.List<System.Byte>();

                // Schreiben
                buffer.AddRange(ShortStringToBytes("_SYMB_"));
                // The count is the number of dictionary entries. Each value adds one record or
                // aborts the whole section, so the count matches the records written.
                buffer.AddRange(IntToBytes(this.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Count));
                foreach (GmsManager.BratezaSymbolVereinfachtStruct symbol in this.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Values)
                {
                    // seekToSymbol is false, so the stream is left untouched while the buffer is
                    // filled.
                    if (this.WriteSymbolRecord(stream, symbol, symbolOffset, false, ref buffer) != GmsManager.ErrorType.none)
                    {
                        result = GmsManager.ErrorType.FileError;
                        return result;
                    }
                }
                buffer.AddRange(ShortStringToBytes("_SYMB_"));
                byte[] data = buffer.ToArray();
                buffer = null;
                // The step can replace the array through ref. data.Length is read only afterwards,
                // so every size below refers to the final bytes.
                if (this.BEIMOJLFNLNINMIMHNIHNBDLHGLDLPEFLLAN(ref data) != GmsManager.ErrorType.none)
                {
                    result = GmsManager.ErrorType.FileError;
                    return result;
                }

                if (insertIntoExisting)
                {
                    // If the new section ends exactly at the recorded end of the old one, the
                    // sizes match and the bytes are simply overwritten in place.
                    if (symbolOffset + data.Length != this.ELKFPIMPJOOCPADMHPBMCNIGNOGFJNEHPECD)
                    {
                        // The old length is the recorded end minus symbolOffset. For example, with
                        // offset 100 and end 400 the old length is 300, and a new length of 350 is
                        // passed with it so the region can be resized.
                        if (this.GKECOKPPOHEKCOMAAIEKHNCFBCINKDHFMNDM(stream, symbolOffset, this.ELKFPIMPJOOCPADMHPBMCNIGNOGFJNEHPECD - symbolOffset, data.Length) != GmsManager.ErrorType.none)
                        {
                            result = GmsManager.ErrorType.FileError;
                            return result;
                        }
                        // The pointers shift by new length minus old length, which is 350 − 300 =
                        // 50 in the example above and would be negative if the section shrank.
                        if (this.UpdatePointers(stream, GmsManager.PointerPositionEnum.SymbolPointer, data.Length - (this.ELKFPIMPJOOCPADMHPBMCNIGNOGFJNEHPECD - symbolOffset), true) != GmsManager.ErrorType.none)
                        {
                            result = GmsManager.ErrorType.FileError;
                            return result;
                        }
                    }
                }
                else
                {
                    // When appending, the file grows by the section size and the recorded end
                    // becomes the new file length. That equals symbolOffset + data.Length only
                    // when symbolOffset was the previous end of file.
                    stream.SetLength(stream.Length + data.Length);
                    this.ELKFPIMPJOOCPADMHPBMCNIGNOGFJNEHPECD = stream.Length;
                }
                // The bytes are written only after the region has been resized or extended, so
                // data that follows the section is not overwritten.
                if (this.ABJEHFILFCOOMIPHCOJKDNLILEINPGFMNIAP(stream, symbolOffset, data) != GmsManager.ErrorType.none)
                {
                    result = GmsManager.ErrorType.FileError;
                    return result;
                }
                result = GmsManager.ErrorType.none;
            }
            catch (System.Exception ex)
            {
                this.LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error writing symbol part in file " + this.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + ".", GmsManager.Severity.critical, true);
                result = GmsManager.ErrorType.FileError;
            }
        
            return result;
        }

    }
}
