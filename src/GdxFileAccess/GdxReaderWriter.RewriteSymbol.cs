/*
 * Rewrites one symbol's data block, adds a new symbol, or replaces the UEL block inside an open
 * gdx stream, and keeps the stored offsets in step with any change in size. Each write method
 * builds a byte block (JGDIGNHNIDIMANGANJGKFBBJGBPABHMGKEMJ for symbols,
 * CGEDDFCOHFDDLDGKJFNGIFPECKMIFOGPHACG for UELs) and passes it through
 * BEIMOJLFNLNINMIMHNIHNBDLHGLDLPEFLLAN. It then resizes the target region or grows the stream,
 * writes the block at the region start, and shifts the pointers that follow by the size
 * difference. Most failure paths set LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI and return FileError,
 * and exceptions are logged as critical. Small hex, text and byte-order helpers close the class
 * part.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using GmsManager;

namespace GdxFileAccess
{
	internal partial class GdxReaderWriter
	{
		/// <summary>
		/// Replaces the records of an existing symbol. The old block spans from the symbol's stored
		/// offset up to the data pointer of the symbol numbered one higher, so the next block's
		/// start marks where this one ends.
		/// </summary>
		internal GmsManager.ErrorType ChangeSymbolData(FileStream stream, string symbolName, int[][] firstIndices, int[][] secondIndices, double[][] values, bool updatePointers)
		{
			GmsManager.ErrorType result = ErrorType.none;
			try
			{
				if (!BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(symbolName))
				{
					AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error in File " + LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + "\r\nSymbol Name " + symbolName + "not found in gdx.", Severity.critical, true);
					return ErrorType.FileError;
				}
				_ = new FileInfo(JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM).Length;
				BratezaSymbolVereinfachtStruct value = BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[symbolName];
				// Aliases carry no data block, so there is nothing to rewrite and the call counts
				// as a success.
				if (value.SymbolTyp == SymbolTypen.BRATEZAAlias)
				{
					return ErrorType.none;
				}
				long start = AGAOKEHOKCADLOAJHBOLGGNJHEJGAIDECHIN[value.SymbolNameNoUpper];
				long end = GetNextDataPointer(value.SymbolNr + 1);
				int valueCount;
				// The number of values per record depends on the symbol type: 5 for variables and
				// equations, 1 for parameters, and 0 for all other types.
				if (value.SymbolTyp == SymbolTypen.BRATEZAVariable || value.SymbolTyp == SymbolTypen.BRATEZAEquation)
				{
					valueCount = 5;
				}
				else if (value.SymbolTyp == SymbolTypen.BRATEZAParameter)
				{
					valueCount = 1;
				}
				else
				{
					valueCount = 0;
				}
				byte[] data;
				if (JGDIGNHNIDIMANGANJGKFBBJGBPABHMGKEMJ(stream, value, AGAOKEHOKCADLOAJHBOLGGNJHEJGAIDECHIN[symbolName], true, out data, valueCount, firstIndices, secondIndices, values) != 0)
				{
					LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
					return ErrorType.FileError;
				}
				if (BEIMOJLFNLNINMIMHNIHNBDLHGLDLPEFLLAN(ref data) != 0)
				{
					return ErrorType.FileError;
				}
				long newLength = data.Length;
				// If the new block fills exactly the old span, it is written in place and no
				// offsets need to move.
				if (end == start + newLength)
				{
					stream.Position = start;
					if (ABJEHFILFCOOMIPHCOJKDNLILEINPGFMNIAP(stream, start, data) != 0)
					{
						LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
						return ErrorType.FileError;
					}
					return ErrorType.none;
				}
				// The region is resized from its old length to the new one before writing. For
				// example, an old span of 100 bytes and a new block of 120 bytes give a shift of
				// +20 for everything behind it.
				if (GKECOKPPOHEKCOMAAIEKHNCFBCINKDHFMNDM(stream, start, end - start, newLength) != 0)
				{
					LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
					return ErrorType.FileError;
				}
				stream.Position = start;
				if (ABJEHFILFCOOMIPHCOJKDNLILEINPGFMNIAP(stream, start, data) != 0)
				{
					LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
					return ErrorType.FileError;
				}
				// The same signed difference (new length minus old span) moves the section data
				// pointer and the data pointers of all later symbols; a shrink gives a negative
				// value.
				if (UpdatePointers(stream, PointerPositionEnum.DataPointer, newLength - (end - start), updatePointers) != 0)
				{
					LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
					return ErrorType.FileError;
				}
				if (ShiftDataPointers(stream, value.SymbolNr + 1, newLength - (end - start), updatePointers) != 0)
				{
					LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
					return ErrorType.FileError;
				}
				result = ErrorType.none;
			}
			catch (Exception ex)
			{
				LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error in File " + LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + "\r\nError changing data set for symbol " + symbolName + ".", Severity.critical, true);
				result = ErrorType.FileError;
			}
			return result;
		}

		/// <summary>
		/// Appends a new symbol at the current position BIBHDBMDEMPHNPNJFICMOJLGJLOAPFOKAAPC. An
		/// existing name is rejected. The symbol number is the table count plus one, and the record
		/// count is taken from values[0], or 0 when values is null or empty.
		/// </summary>
		internal GmsManager.ErrorType AddSymbolData(FileStream stream, string symbolName, string symbolText, SymbolTypen symbolType, SymbolTypenSpezifizierungen typeSpecification, string[] domains, int[][] firstIndices, int[][] secondIndices, double[][] values, bool insertData, bool updatePointers)
		{
			GmsManager.ErrorType result = ErrorType.none;
			try
			{
				if (BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(symbolName))
				{
					AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error in File " + LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + "\r\nSymbol Name " + symbolName + " is already present in gdx.", Severity.critical, true);
					return ErrorType.FileError;
				}
				_ = new FileInfo(JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM).Length;
				long position = BIBHDBMDEMPHNPNJFICMOJLGJLOAPFOKAAPC;
				BratezaSymbolVereinfachtStruct bratezaSymbolVereinfachtStruct = new BratezaSymbolVereinfachtStruct(symbolName, symbolText, BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Count + 1, symbolType, typeSpecification, domains, (values == null || values.Length == 0) ? 0 : values[0].Length);
				// Both maps are filled before the alias check, so an alias is registered with a
				// position but gets no data block; the domains and the symbol table still take it in.
				BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Add(symbolName, bratezaSymbolVereinfachtStruct);
				AGAOKEHOKCADLOAJHBOLGGNJHEJGAIDECHIN.Add(symbolName, position);
				if (symbolType == SymbolTypen.BRATEZAAlias)
				{
					// Because of the short-circuit, WriteSymbolSection only runs after the first
					// call has returned 0, and neither runs when updatePointers is false.
					if (updatePointers && (IJMGMKOAJBNFIKNENKPLJNGNGMHHOLAFFLKA(stream, DJNNCPJNDGMPEOAFIIPKAKOPMBHJNCOMMCCG) != 0 || WriteSymbolSection(stream, BIBHDBMDEMPHNPNJFICMOJLGJLOAPFOKAAPC, true) != 0))
					{
						LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
						return ErrorType.FileError;
					}
					return ErrorType.none;
				}
				GetNextDataPointer(bratezaSymbolVereinfachtStruct.SymbolNr);
				int valueCount;
				if (bratezaSymbolVereinfachtStruct.SymbolTyp == SymbolTypen.BRATEZAVariable || bratezaSymbolVereinfachtStruct.SymbolTyp == SymbolTypen.BRATEZAEquation)
				{
					valueCount = 5;
				}
				else if (bratezaSymbolVereinfachtStruct.SymbolTyp == SymbolTypen.BRATEZAParameter)
				{
					valueCount = 1;
				}
				else
				{
					valueCount = 0;
				}
				byte[] data;
				if (JGDIGNHNIDIMANGANJGKFBBJGBPABHMGKEMJ(stream, bratezaSymbolVereinfachtStruct, AGAOKEHOKCADLOAJHBOLGGNJHEJGAIDECHIN[symbolName], true, out data, valueCount, firstIndices, secondIndices, values) != 0)
				{
					LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
					return ErrorType.FileError;
				}
				if (BEIMOJLFNLNINMIMHNIHNBDLHGLDLPEFLLAN(ref data) != 0)
				{
					LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
					return ErrorType.FileError;
				}
				// With insertData, a zero-length region at the symbol's offset is widened to
				// data.Length; without it, the stream is simply grown by the block size before the
				// write.
				if (insertData)
				{
					if (GKECOKPPOHEKCOMAAIEKHNCFBCINKDHFMNDM(stream, AGAOKEHOKCADLOAJHBOLGGNJHEJGAIDECHIN[symbolName], 0L, data.Length) != 0)
					{
						LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
						return ErrorType.FileError;
					}
				}
				else
				{
					stream.SetLength(stream.Length + data.Length);
				}
				if (ABJEHFILFCOOMIPHCOJKDNLILEINPGFMNIAP(stream, AGAOKEHOKCADLOAJHBOLGGNJHEJGAIDECHIN[symbolName], data) != 0)
				{
					LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
					return ErrorType.FileError;
				}
				// The recorded offset is ELKFPIMPJOOCPADMHPBMCNIGNOGFJNEHPECD minus the length of
				// "_SYMB_" (6) minus 1, so 7 bytes before that value; for example, 1000 gives 993.
				BKJDPKIKEKKINBLIFOBCODEHIEENLGFOMADI.Add(symbolName, ELKFPIMPJOOCPADMHPBMCNIGNOGFJNEHPECD - "_SYMB_".Length - 1L);
				if (UpdatePointers(stream, PointerPositionEnum.DataPointer, data.Length, updatePointers) != 0)
				{
					LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
					return ErrorType.FileError;
				}
				// The symbol section is only rewritten when updatePointers is set, which lets a
				// caller add several symbols and write the section once.
				if (updatePointers)
				{
					if (IJMGMKOAJBNFIKNENKPLJNGNGMHHOLAFFLKA(stream, DJNNCPJNDGMPEOAFIIPKAKOPMBHJNCOMMCCG) != 0)
					{
						LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
						return ErrorType.FileError;
					}
					if (WriteSymbolSection(stream, BIBHDBMDEMPHNPNJFICMOJLGJLOAPFOKAAPC, true) != 0)
					{
						LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
						return ErrorType.FileError;
					}
				}
				result = ErrorType.none;
			}
			catch (Exception ex)
			{
				LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error in File " + LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + "\r\nError adding data set for symbol " + symbolName + ".", Severity.critical, true);
				result = ErrorType.FileError;
			}
			return result;
		}

		/// <summary>
		/// Replaces the UEL list with Base.ValueName followed by NeueUels, in that order, and
		/// writes it at offset CAHFAJADCBEFGPCMOPLFJAIOMECJJPBJJKOL.
		/// </summary>
		internal GmsManager.ErrorType UpdateUels(FileStream stream, List<string> NeueUels, bool checkDuplicates, bool insertData)
		{
			try
			{
				if (checkDuplicates)
				{
					// Duplicates are found case-insensitively, so "a" and "A" count as the same
					// entry and make the set smaller than the list.
					HashSet<string> source = new HashSet<string>(NeueUels, StringComparer.InvariantCultureIgnoreCase);
					if (NeueUels.Count != source.Count)
					{
						AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error in File " + LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + "\r\nDouble UEL entry found.", Severity.critical, true);
						LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
						return ErrorType.bratezaError;
					}
				}
				MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ = new List<string> { Base.ValueName };
				MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ.AddRange(NeueUels);
				_ = new FileInfo(JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM).Length;
				byte[] uelData = CGEDDFCOHFDDLDGKJFNGIFPECKMIFOGPHACG(CAHFAJADCBEFGPCMOPLFJAIOMECJJPBJJKOL);
				if (BEIMOJLFNLNINMIMHNIHNBDLHGLDLPEFLLAN(ref uelData) != 0)
				{
					LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
					return ErrorType.FileError;
				}
				if (insertData)
				{
					// The old UEL region runs from CAHFAJADCBEFGPCMOPLFJAIOMECJJPBJJKOL up to
					// JJIPKLOEEOMMMLKFNKAECKHNDILNCPCIKABJ and is resized to the new block length.
					// Inside this branch the last argument of UpdatePointers is always false.
					if (GKECOKPPOHEKCOMAAIEKHNCFBCINKDHFMNDM(stream, CAHFAJADCBEFGPCMOPLFJAIOMECJJPBJJKOL, JJIPKLOEEOMMMLKFNKAECKHNDILNCPCIKABJ - CAHFAJADCBEFGPCMOPLFJAIOMECJJPBJJKOL, uelData.Length) != 0)
					{
						LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
						return ErrorType.FileError;
					}
					if (UpdatePointers(stream, PointerPositionEnum.UelPointer, uelData.Length - (JJIPKLOEEOMMMLKFNKAECKHNDILNCPCIKABJ - CAHFAJADCBEFGPCMOPLFJAIOMECJJPBJJKOL), !insertData) != 0)
					{
						LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
						return ErrorType.FileError;
					}
				}
				else
				{
					// The stream length after growing is kept in
					// ELKFPIMPJOOCPADMHPBMCNIGNOGFJNEHPECD.
					stream.SetLength(stream.Length + uelData.Length);
					ELKFPIMPJOOCPADMHPBMCNIGNOGFJNEHPECD = stream.Length;
				}
				if (ABJEHFILFCOOMIPHCOJKDNLILEINPGFMNIAP(stream, CAHFAJADCBEFGPCMOPLFJAIOMECJJPBJJKOL, uelData.ToArray()) != 0)
				{
					LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
					return ErrorType.FileError;
				}
				return ErrorType.none;
			}
			catch (Exception ex)
			{
				LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error updating UELs in file " + LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + ".", Severity.critical, true);
				return ErrorType.FileError;
			}
		}

		/// <summary>
		/// Returns true only if every domain name of every symbol is itself a key of the symbol
		/// table. An empty table, or symbols with no domains, give true.
		/// </summary>
		private bool AllDomainsPresent()
		{
			foreach (BratezaSymbolVereinfachtStruct value in BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Values)
			{
				string[] domains = value.Domains;
				for (int i = 0; i < domains.Length; i++)
				{
					string key = domains[i];
					if (!BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.ContainsKey(key))
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Turns pairs of hex digits into bytes; for example, "0A1B" gives { 0x0A, 0x1B }. Null,
		/// empty or odd-length input throws ArgumentException, and Convert.ToByte throws
		/// FormatException on a non-hex pair.
		/// </summary>
		private byte[] HexStringToBytes(string hex)
		{
			if (string.IsNullOrEmpty(hex))
			{
				throw new ArgumentException("Invalid parameter.");
			}
			if (hex.Length % 2 != 0)
			{
				throw new ArgumentException("Invalid parameter.");
			}
			byte[] array = new byte[hex.Length / 2];
			for (int i = 0; i < hex.Length / 2; i++)
			{
				array[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
			}
			return array;
		}

		/// <summary>
		/// The cast throws if text is not a string. Encoding.Default depends on the runtime, so the
		/// bytes may differ between platforms.
		/// </summary>
		private static byte[] StringToBytes(object text)
		{
			return Encoding.Default.GetBytes((string)text);
		}

		/// <summary>
		/// BitConverter writes "0A-1B"; removing the dashes leaves uppercase "0A1B".
		/// </summary>
		private static string BytesToHexString(object data)
		{
			return BitConverter.ToString((byte[])data).Replace("-", "");
		}

		/// <summary>
		/// Gives the same hex form as BytesToHexString when asHex is set; otherwise it decodes the
		/// bytes with Encoding.Default.
		/// </summary>
		private static string BytesToString(object data, bool asHex)
		{
			if (asHex)
			{
				return BitConverter.ToString((byte[])data).Replace("-", "");
			}
			return Encoding.Default.GetString((byte[])data);
		}

		/// <summary>
		/// Reverses the bytes through a temporary array and copies them back into the same array,
		/// so the caller's array object is changed in place; { 1, 2, 3 } becomes { 3, 2, 1 }.
		/// </summary>
		private void ReverseBytes(ref byte[] data)
		{
			byte[] array = new byte[data.Length];
			for (int i = 0; i < data.Length; i++)
			{
				array[data.Length - 1 - i] = data[i];
			}
			Array.Copy(array, data, array.Length);
		}
	}
}
