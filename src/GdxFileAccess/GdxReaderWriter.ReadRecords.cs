/*
 * Reads one symbol's data section and the element-name table from a GDX file stream, and moves
 * byte ranges in fixed-size blocks. ReadSymbolData resolves an alias to its target symbol. It then
 * finds the symbol's byte range through a position dictionary and GetNextSymbolPosition, checks
 * the stored dimension, allocates the key and value arrays and passes the parsing to ReadRecords.
 * Both readers pull bytes through FillBuffer into a local buffer and offset pair. On failure they
 * set the same error flag, log a critical error and return FileError. CopyFromCurrentFile picks
 * its copy direction from where the source and target ranges lie, while ShiftFileContent always
 * works front to back.
 */
using System;
using System.Linq;
using System.IO;
using System.Management;
using System.Runtime.CompilerServices;
using AppShell;
using System.Windows.Forms;
namespace GdxFileAccess
{
	internal partial class GdxReaderWriter
	{
		#region Misc

		[MethodImpl(MethodImplOptions.NoInlining)]
		private GmsManager.ErrorType ReadSymbolData(FileStream stream, GmsManager.BratezaSymbolVereinfachtStruct symbol, long length, out int[][] keys, out double[][] values)
		{
			int symbolNr;
			long position;
			long endPosition;
			byte[] buffer;
			long offset;
			int dimension;
			int recordCount;
			GmsManager.SymbolTypen symbolType;
			int valueCount;
			int varType;
			int storedDimension;
			int[] lowerUels;
			int[] upperUels;
			GmsManager.ErrorType result;
			int keyIndex;
			int valueIndex;
			int domainIndex;
			keys = null;
			values = null;
			try
			{
				// An alias is not read itself: the symbol stored under its first domain entry
				// replaces it, so every later lookup uses the aliased symbol.
				if (symbol.SymbolTyp == GmsManager.SymbolTypen.BRATEZAAlias)
				{
					symbol = BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN[symbol.Domains[0]];
				}
				symbolNr = symbol.SymbolNr;
				position = AGAOKEHOKCADLOAJHBOLGGNJHEJGAIDECHIN[symbol.SymbolNameNoUpper];
				endPosition = GetNextSymbolPosition(symbolNr);
				#region Scan for Symbol
				buffer = null;
				offset = 0L;
				stream.Position = position;
				FillBuffer(stream, ref buffer, position, ref offset, endPosition, 20);
				dimension = symbol.Domains.Length;
				recordCount = symbol.NrRecs;
				symbolType = symbol.SymbolTyp;
				// Variables and equations hold five values per record; every other symbol type
				// holds one.
				if (symbolType == GmsManager.SymbolTypen.BRATEZAVariable || symbolType == GmsManager.SymbolTypen.BRATEZAEquation)
				{
					valueCount = 5;
				}
				else
				{
					valueCount = 1;
				}
				// varType ends up 5 for variables and equations, 1 for parameters and 0 for
				// anything else; ReadRecords receives it together with symbolType.
				if (valueCount == 5)
				{
					varType = valueCount;
				}
				else if (symbolType == GmsManager.SymbolTypen.BRATEZAParameter)
				{
					varType = 1;
				}
				else
				{
					varType = 0;
				}
				HLOLMMOBKOEBNKACLKGLNAEBKBFKDJECMFHC = 0;
				// The name string is read only to move the offset past it to the stored dimension
				// byte.
				ReadShortString(buffer, ref offset);
				storedDimension = ReadByte(buffer, ref offset);
				// If the symbol table and the data section disagree on the dimension, the method
				// returns before keys or values are allocated, so both stay null.
				if (dimension != storedDimension)
				{
					LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
					AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error in File " + LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + "\r\ninconsistent amount of domains in gdx file.", GmsManager.Severity.critical, true);
					result = GmsManager.ErrorType.FileError;
					return result;
				}
				// A scalar (dimension 0) still gets one key row, so keys always holds at least one
				// array of recordCount entries.
				keys = new int[Math.Max(dimension, 1)][];
				for (keyIndex = 0; keyIndex < keys.Length; keyIndex++)
				{
					keys[keyIndex] = new int[recordCount];
				}
				values = new double[valueCount][];
				for (valueIndex = 0; valueIndex < valueCount; valueIndex++)
				{
					values[valueIndex] = new double[recordCount];
				}
				// One 32-bit value is read and discarded before the per-domain bounds.
				ReadInt32(buffer, ref offset);
				lowerUels = new int[dimension];
				upperUels = new int[dimension];
				// Each domain contributes one lower bound followed by one upper bound.
				for (domainIndex = 0; domainIndex < dimension; domainIndex++)
				{
					lowerUels[domainIndex] = ReadInt32(buffer, ref offset);
					upperUels[domainIndex] = ReadInt32(buffer, ref offset);
				}
				#endregion
				#region read data
				// On cancellation the method reports success, and keys and values are returned
				// allocated but unfilled.
				if (DEBCAFODNGCPOEDKLDPDKLGBMHLMIBKEGBCE != null && DEBCAFODNGCPOEDKLDPDKLGBMHLMIBKEGBCE.CancellationPending)
				{
					result = GmsManager.ErrorType.none;
					return result;
				}
				ReadRecords(stream, symbol.SymbolNameNoUpper, buffer, position, ref offset, endPosition, dimension, recordCount, symbolType, varType, ref keys, ref values, lowerUels, upperUels);
				// With zero records values[0] is empty, so values becomes null while keys stays
				// allocated.
				if (values.Length == 0 || values[0].Length == 0)
				{
					values = null;
				}
				#endregion
			}
			catch (Exception ex)
			{
				LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error reading data part in " + LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + "\r\nat symbol " + symbol.SymbolNameNoUpper + ".", GmsManager.Severity.critical, true);
				result = GmsManager.ErrorType.FileError;
				return result;
			}
			return GmsManager.ErrorType.none;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal GmsManager.ErrorType ReadUelTable(FileStream stream, long position)
		{
			string marker;
			int uelCount;
			byte[] buffer;
			long offset;
			GmsManager.ErrorType result;
			int index;
			try
			{
				buffer = null;
				offset = 0L;
				#region Scan for UEL table
				// A zero position means there is no table to read, and this is not treated as an
				// error.
				if (position == 0L)
				{
					return GmsManager.ErrorType.none;
				}
				stream.Position = position;
				FillBuffer(stream, ref buffer, position, ref offset, CAHFAJADCBEFGPCMOPLFJAIOMECJJPBJJKOL, 20);
				marker = ReadShortString(buffer, ref offset);
				// The stored count is one more than the number of strings that follow, so a stored
				// 4 gives 3 entries and a stored 1 ends the read here.
				uelCount = ReadInt32(buffer, ref offset) - 1;
				if (uelCount == 0)
				{
					return GmsManager.ErrorType.none;
				}
				// One byte after the count is skipped before the first string.
				offset++;
				// The array is 1-based: slot 0 stays null, so an element number indexes it
				// directly.
				PMIMEPKOEPAPHDPHEALGFGOGMKGLILOLEMPJ = new string[uelCount + 1];
				for (index = 1; index <= uelCount; index++)
				{
					FillBuffer(stream, ref buffer, position, ref offset, CAHFAJADCBEFGPCMOPLFJAIOMECJJPBJJKOL, 65538);
					PMIMEPKOEPAPHDPHEALGFGOGMKGLILOLEMPJ[index] = ReadShortString(buffer, ref offset);
				}
				#endregion
				FillBuffer(stream, ref buffer, position, ref offset, CAHFAJADCBEFGPCMOPLFJAIOMECJJPBJJKOL, 65538);
				#region Test if we found the right table
				// The table ends with a repeat of its opening marker. Any other string means the
				// read fell out of step with the table layout.
				if (ReadShortString(buffer, ref offset) != marker)
				{
					LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
					// Error in data table.
					AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error in File " + LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + "\r\nError reading element descriptions.", GmsManager.Severity.critical, true);
					return GmsManager.ErrorType.FileError;
				}
				#endregion
				result = GmsManager.ErrorType.none;
			}
			catch (Exception ex)
			{
				LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error in File " + LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + "\r\nError reading element descriptions.", GmsManager.Severity.critical, true);
				result = GmsManager.ErrorType.FileError;
			}
			return result;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CopyFromCurrentFile(FileStream target, long sourceStart, long targetStart, long length)
		{
			// A separate read-only stream on the stored path supplies the source bytes. It is
			// opened with FileShare.ReadWrite so it can sit beside the open target stream.
			using (FileStream source = new FileStream(JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, FPGDDBNCBADGEDDOONBAMDPFPACBPCCNHFIH, FileOptions.Asynchronous))
			{
				long blockCount;
				int size;
				long shift;
				byte[] block;
				long index;
				blockCount = length / FPGDDBNCBADGEDDOONBAMDPFPACBPCCNHFIH;
				// When the source starts after the target, copying runs front to back. With length
				// 2500 and block 1000, blockCount is 2, the loop copies one block, and the tail
				// copies the remaining 1500 bytes. A length below one block skips the loop, and
				// the tail copies everything.
				if (sourceStart > targetStart)
				{
					shift = 0L;
					target.Seek(targetStart, SeekOrigin.Begin);
					source.Seek(sourceStart, SeekOrigin.Begin);
					for (index = 0L; index < blockCount - 1L; index++)
					{
						size = FPGDDBNCBADGEDDOONBAMDPFPACBPCCNHFIH;
						block = new byte[size];
						source.Read(block, 0, size);
						target.Write(block, 0, size);
						shift += FPGDDBNCBADGEDDOONBAMDPFPACBPCCNHFIH;
					}
					size = (int)(length - shift);
					if (size > 0)
					{
						block = new byte[size];
						source.Read(block, 0, size);
						target.Write(block, 0, size);
					}
				}
				else
				{
					// Otherwise the copy runs back to front. If both streams refer to the same
					// file, this order lets source bytes be read before a write at a higher offset
					// can reach them.
					if (blockCount == 0L)
					{
						shift = 0L;
					}
					else
					{
						shift = target.Length - FPGDDBNCBADGEDDOONBAMDPFPACBPCCNHFIH;
					}
					target.Seek(targetStart + shift, SeekOrigin.Begin);
					source.Seek(sourceStart + shift, SeekOrigin.Begin);
					for (index = 0L; index < blockCount; index++)
					{
						size = FPGDDBNCBADGEDDOONBAMDPFPACBPCCNHFIH;
						block = new byte[size];
						source.Read(block, 0, size);
						target.Write(block, 0, size);
						// After each block, both streams step back over that block and the next
						// chunk. The next chunk is a full block, or the remainder on the last
						// pass. With length 2500 and block 1000 the steps are 2000 and 1500, which
						// leaves the 500-byte head for last.
						size += index == blockCount - 1L ? (int)(length % FPGDDBNCBADGEDDOONBAMDPFPACBPCCNHFIH) : FPGDDBNCBADGEDDOONBAMDPFPACBPCCNHFIH;
						source.Seek(-size, SeekOrigin.Current);
						target.Seek(-size, SeekOrigin.Current);
						shift = Math.Max(shift - FPGDDBNCBADGEDDOONBAMDPFPACBPCCNHFIH, 0L);
					}
					// The head remainder is copied from wherever the last step-back left both
					// streams.
					size = (int)(length % FPGDDBNCBADGEDDOONBAMDPFPACBPCCNHFIH);
					if (size > 0)
					{
						block = new byte[size];
						source.Read(block, 0, size);
						target.Write(block, 0, size);
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShiftFileContent(FileStream stream, long start, long destination, long length)
		{
			long blockCount;
			int size;
			long position;
			byte[] block;
			int shift;
			long index;
			blockCount = length / FPGDDBNCBADGEDDOONBAMDPFPACBPCCNHFIH;
			// The move distance is negative when content moves toward the file start.
			shift = (int)(destination - start);
			position = start;
			stream.Seek(position, SeekOrigin.Begin);
			// Each block is read, written shift bytes away from where it was read, and the stream
			// then seeks to the next unread block. With start 5000, destination 3000 and block
			// 1000, bytes 5000–5999 go to 3000–3999, and the stream then returns to 6000.
			for (index = 0L; index < blockCount; index++)
			{
				size = FPGDDBNCBADGEDDOONBAMDPFPACBPCCNHFIH;
				block = new byte[size];
				stream.Read(block, 0, size);
				stream.Seek(-size + shift, SeekOrigin.Current);
				stream.Write(block, 0, size);
				stream.Seek(-shift, SeekOrigin.Current);
			}
			// The last length-mod-block bytes after the final full block move the same way.
			size = (int)(length % FPGDDBNCBADGEDDOONBAMDPFPACBPCCNHFIH);
			if (size > 0)
			{
				block = new byte[size];
				stream.Read(block, 0, size);
				stream.Seek(-size + shift, SeekOrigin.Current);
				stream.Write(block, 0, size);
			}
		}
		#endregion
	}
}
