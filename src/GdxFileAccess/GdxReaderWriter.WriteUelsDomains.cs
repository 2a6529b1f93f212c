/*
 * Serializes sections of a binary file: a UEL section listing list entries between "_UEL_"
 * markers, a domain section that numbers domain names and maps each symbol's domains to those
 * numbers, and per-symbol "_DATA_" buffers, plus helpers that compare key rows and encode single
 * values as code bytes. The UEL and domain writers build the whole section in memory, resize the
 * stream, then write it at the given position. Each of the three writers catches exceptions, sets
 * the shared error flag LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI, logs a critical entry naming the
 * file in LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC, and returns FileError instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GdxFileAccess {
	internal partial class GdxReaderWriter {
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private byte[] CGEDDFCOHFDDLDGKJFNGIFPECKMIFOGPHACG(long position) {
			
			System.Collections.Generic.List<byte> bytes;
			int index;
			{
				
				bytes = new System.Collections.Generic.List<byte>();
				
				bytes.AddRange(ShortStringToBytes("_UEL_"));
				
				// The count excludes element 0, which is never written; with entries [x, a, b] the
				// count is 2 and only a and b follow.
				bytes.AddRange(IntToBytes(MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ.Count - 1));
				
				index = 1;
				while (index < MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ.Count) {
					bytes.AddRange(ShortStringToBytes(MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ[index]));
					index++;
				}
				
				bytes.AddRange(ShortStringToBytes("_UEL_"));
			}
			return bytes.ToArray();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private GmsManager.ErrorType GACPNILAPKHJFDDLHGDMGKPGKDLINPCEDECJ(System.IO.FileStream stream, long position, out long written) {
			
			written = 0;
			byte[] bytes;
			try {
				
				bytes = CGEDDFCOHFDDLDGKJFNGIFPECKMIFOGPHACG(position);
				
				// The stream is cut or extended to CAHFAJADCBEFGPCMOPLFJAIOMECJJPBJJKOL - 1 plus
				// the section size before writing, so anything beyond that length is dropped.
				stream.SetLength(CAHFAJADCBEFGPCMOPLFJAIOMECJJPBJJKOL - 1 + bytes.Length);
				
				KHCCLDIIDJKEONMDBKJLBFOGCAELKHENLJGD(stream, position, bytes, out written);
			} catch (Exception ex) {
				
				LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
				
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error writing UEL part in file " + LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + ".", GmsManager.Severity.critical, true);
				
				return GmsManager.ErrorType.FileError;
			}
			return GmsManager.ErrorType.none;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal GmsManager.ErrorType IJMGMKOAJBNFIKNENKPLJNGNGMHHOLAFFLKA(System.IO.FileStream stream, long position) {
			string[] domains;
			int index;
			string domain;
			System.Collections.Generic.List<byte> bytes;
			byte[] data;
			System.Collections.Generic.Dictionary<string, int> domainNumbers;
			int symbolNumber;
			try {
				
				bytes = new System.Collections.Generic.List<byte>();
				symbolNumber = 1;
				
				bytes.AddRange(ShortStringToBytes("_DOMS_"));
				// Once the flag is set it stays set, so later calls take this branch without
				// calling AllDomainsPresent again.
				if (DPBPJPDELHBHFKLCJNALPLNFFNBIGMDLDCJA || AllDomainsPresent()) {
					DPBPJPDELHBHFKLCJNALPLNFFNBIGMDLDCJA = true;
					
					// Names match ignoring case, so two names differing only by case make Add
					// throw; the catch below turns that into FileError.
					domainNumbers = new System.Collections.Generic.Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);
					
					foreach (string domainName in CMOMIIDJDDPMKIJMCNCCCPJLAKDKKADHDKBJ) {
						
						if (domainName != null) {
							// The "*" wildcard and null entries get no number, so a symbol domain
							// of "*" encodes as 0 below; for names [*, i, j] the numbers are i=1
							// and j=2.
							if (!domainName.Equals("*")) {
								
								domainNumbers.Add(domainName, domainNumbers.Count + 1);
								
								bytes.AddRange(ShortStringToBytes(domainName));
							}
						}
					}
					
					// The name count is known only after the loop, so it is inserted afterwards at
					// offset 7 ("_DOMS_".Length + 1), placed to follow the opening marker.
					bytes.InsertRange("_DOMS_".Length + 1, IntToBytes(domainNumbers.Count));
					
					bytes.AddRange(ShortStringToBytes("_DOMS_"));
					
					foreach (GmsManager.BratezaSymbolVereinfachtStruct symbol in BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN.Values) {
						
						// Scalar symbols are skipped but still consume a symbol number, so
						// numbers follow the order of all symbols in the table.
						if (symbol.Domains.Length == 0) {
							symbolNumber = symbolNumber + 1;
							continue;
						}
						
						// Each record is the symbol number followed by one domain number per
						// dimension; a symbol over (i, *) with i=1 writes its number, then 1, then
						// 0.
						bytes.AddRange(IntToBytes(symbolNumber));
						
						domains = symbol.Domains;
						
						index = 0;
						
						while (index < domains.Length) {
							domain = domains[index];
							
							if (!domainNumbers.ContainsKey(domain)) {
								bytes.AddRange(IntToBytes(0));
							} else {
								bytes.AddRange(IntToBytes(domainNumbers[domain]));
							}
							index++;
						}
						
						symbolNumber = symbolNumber + 1;
					}
					
					// Terminates the symbol records before the closing marker.
					bytes.AddRange(StringToBytes("FFFFFFFF", true));
					
					bytes.AddRange(ShortStringToBytes("_DOMS_"));
				} else {
					
					// Without domain information a section with zero names and no symbol records
					// is still written, keeping the same marker and terminator layout.
					bytes.AddRange(IntToBytes(0));
					
					bytes.AddRange(ShortStringToBytes("_DOMS_"));
					
					bytes.AddRange(StringToBytes("FFFFFFFF", true));
					
					bytes.AddRange(ShortStringToBytes("_DOMS_"));
				}
				
				data = bytes.ToArray();
				bytes = null;
				
				// The data is transformed in place before writing, so the stream length below uses
				// its final size.
				BEIMOJLFNLNINMIMHNIHNBDLHGLDLPEFLLAN(ref data);
				
				stream.SetLength(position + data.Length);
				
				// A nonzero result from the write helper is reported as FileError without logging.
				if (ABJEHFILFCOOMIPHCOJKDNLILEINPGFMNIAP(stream, position, data) != 0) {
					return GmsManager.ErrorType.FileError;
				}
			} catch (Exception ex) {
				
				LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
				
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error writing Domain part in file " + LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + ".", GmsManager.Severity.critical, true);
				
				return GmsManager.ErrorType.FileError;
			}
			return GmsManager.ErrorType.none;
		}

		
		/// <summary>
		/// Returns the index of the first column where the stored row differs from key, or count
		/// when the first count columns all match. Without maps the stored value is compared
		/// directly; with maps it is first translated through maps[c]. Example: key {3,5} with row
		/// values {3,7} returns 1.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static int MPLFDAJFEPAKALPMJLEFGGEEJDCDBGMHLPJJ(Object columns, Object maps, Object key, int count, int row) {
			int column;
			int mappedColumn;
			if ((maps == null)) {
				
				column = 0;
				while ((column < count)) {
					if ((((int[])(key))[column] != ((int[])(((Object[])(columns))[column]))[row])) {
						return column;
					}
					column++;
				}
				
				return count;
			}
			
			mappedColumn = 0;
			while ((mappedColumn < count)) {
				if ((((int[])(key))[mappedColumn] == ((int[])(((Object[])(maps))[mappedColumn]))[((int[])(((Object[])(columns))[mappedColumn]))[row]])) {
					mappedColumn++;
					continue;
				}
				return mappedColumn;
			}
			
			return count;
		}
		
		/// <summary>
		/// Builds one symbol's buffer into data: the "_DATA_" marker, the dimension as a single
		/// byte, then the records from WriteSymbolRecords. When seek is set only the stream
		/// position moves; nothing is written to the stream here. On an exception data stays null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private GmsManager.ErrorType JGDIGNHNIDIMANGANJGKFBBJGBPABHMGKEMJ(System.IO.FileStream stream, GmsManager.BratezaSymbolVereinfachtStruct symbol, long position, bool seek, out byte[] data, int count, int[][] keys, int[][] maps, double[][] values) {
			
			System.Collections.Generic.List<byte> bytes;
			int dimension;
			data = null;
			bool isVariableOrEquation;
			try {
				
				if (seek) {
					
					stream.Seek(position, System.IO.SeekOrigin.Begin);
				}
				
				bytes = new System.Collections.Generic.List<byte>();
				
				bytes.AddRange(ShortStringToBytes("_DATA_"));
				
				dimension = symbol.Domains.Length;
				
				bytes.Add(LowByte(dimension));
				
				// Variables and equations are flagged so record writing can handle them apart from
				// other symbol types.
				isVariableOrEquation = symbol.SymbolTyp == GmsManager.SymbolTypen.BRATEZAVariable || symbol.SymbolTyp == GmsManager.SymbolTypen.BRATEZAEquation;
				
				WriteSymbolRecords(symbol, keys, maps, values, count, dimension, isVariableOrEquation, ref bytes);
				
				data = bytes.ToArray();
			} catch (Exception ex) {
				
				LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
				
				AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error in File " + 
						LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + "\r\nError writing data set.", GmsManager.Severity.critical, true);
				
				return GmsManager.ErrorType.FileError;
			}
			return GmsManager.ErrorType.none;
		}


		/// <summary>
		/// Encodes values[column][row]: a value found in the HBIDDLAGKJLFGBOOJEGEPEMLLKIAFKCEOADD
		/// table becomes its single code byte, any other value becomes code 10 followed by the
		/// double itself.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void IEHMEJPLEAPHNMHGDHBBKKJLNBPBFLELJNOM(double[][] values, int row, int column, ref System.Collections.Generic.List<byte> bytes) {
			
			double value;
			value = (values[column])[row];
			
			if (!HBIDDLAGKJLFGBOOJEGEPEMLLKIAFKCEOADD.ContainsKey(value)) {
				bytes.Add(LowByte(10));
				bytes.AddRange(DoubleToBytes(value));
				return;
			}
			
			bytes.Add(LowByte(HBIDDLAGKJLFGBOOJEGEPEMLLKIAFKCEOADD[value]));
		}
		
		
		/// <summary>
		/// Encodes entry index of OGDNCLPEGIFFNELLBGBCMMFGIKIJFBBJJFOC: a missing array, an index
		/// past its end or a zero entry give 5, state 1 gives 6, state 2 gives 9, and any other
		/// state gives 10 followed by the state as a double, so state 7 writes 10 then 7.0.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void LKKDFLHNJMNGCGMNHILFGLOFNPLHJFDDHHPO(int index, ref System.Collections.Generic.List<byte> bytes) {
			
			int state;
			if (OGDNCLPEGIFFNELLBGBCMMFGIKIJFBBJJFOC == null || index >= OGDNCLPEGIFFNELLBGBCMMFGIKIJFBBJJFOC.Length || OGDNCLPEGIFFNELLBGBCMMFGIKIJFBBJJFOC[index] == 0) {
				
				bytes.Add(LowByte(5));
				return;
			}
			state = OGDNCLPEGIFFNELLBGBCMMFGIKIJFBBJJFOC[index];
			if (state == 1) {
				
				bytes.Add(LowByte(6));
			} else if (state == 2) {
				
				bytes.Add(LowByte(9));
			} else {
				bytes.Add(LowByte(10));
				bytes.AddRange(DoubleToBytes(state));
			}
		}
	}
}
