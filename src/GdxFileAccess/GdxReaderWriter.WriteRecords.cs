/*
 * Turns symbol data into the byte layout of a data file, rewrites one text section inside an open
 * file, and sorts keys of one dimension. WriteSymbolRecords writes a header marker and one fixed
 * block per domain. It then writes the records, with each record's keys coded against the previous
 * record, followed by its values or a per-record helper call. WriteSetTextSection builds a section
 * framed by "_SETT_" markers and passes it through a helper. It then resizes the file region,
 * shifts the stored pointers and writes the bytes, in that order. The static constructor fills the
 * lookup tables and header strings once, and DimensionSortState replaces each record's key in one
 * dimension with that key's rank.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using GmsManager;
using AppShell;
// ReSharper disable All

namespace GdxFileAccess
{
	internal partial class GdxReaderWriter
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static GdxReaderWriter()
		{
			initVars();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void WriteSymbolRecords(BratezaSymbolVereinfachtStruct Symbol, int[][] NumberRowCol, int[][] NumberColRow, double[][] ValArray, int DndDomCountN, int Dim, bool FillWithZeros, ref List<byte> SymbolBytes)
		{
			// Aliases add no bytes at all, not even the header marker.
			if (Symbol.SymbolTyp == SymbolTypen.BRATEZAAlias)
			{
				return;
			}
			SymbolBytes.AddRange(StringToBytes("FFFFFFFF", true));
			string[] domains = Symbol.Domains;
			for (int i = 0; i < domains.Length; i++)
			{
				SymbolBytes.AddRange(StringToBytes("00000000FFFFFF7F", true));
			}
			// With no records, only the closing FF follows the domain blocks.
			if (NumberRowCol.Length == 0 || NumberRowCol[0].Length == 0)
			{
				SymbolBytes.AddRange(StringToBytes("FF", true));
				return;
			}
			// A 1 byte opens the first record, whose keys are all written in full.
			SymbolBytes.Add(1);
			int[] array = new int[Symbol.Domains.Length];
			for (int j = 0; j < Dim; j++)
			{
				// When NumberColRow is given, each key is mapped through it, so array holds mapped
				// keys. Dim must not exceed the domain count, because array is sized by
				// Domains.Length.
				array[j] = (NumberColRow != null) ? NumberColRow[j][NumberRowCol[j][0]] : NumberRowCol[j][0];
				SymbolBytes.AddRange(IntToBytes(array[j]));
			}
			// Each value column k gets one call for record 0.
			for (int k = 0; k < DndDomCountN; k++)
			{
				this.IEHMEJPLEAPHNMHGDHBBKKJLNBPBFLELJNOM(ValArray, 0, k, ref SymbolBytes);
			}
			for (int l = 1; l < NumberRowCol[0].Length; l++)
			{
				// The previous record's last key is saved before array is overwritten, because the
				// gap test below needs it.
				int num3 = array[Dim - 1];
				// Keys are reloaded for record l from dimension num4 onward; earlier dimensions
				// keep the previous record's keys.
				int num4 = MPLFDAJFEPAKALPMJLEFGGEEJDCDBGMHLPJJ(NumberRowCol, NumberColRow, array, Dim, l);
				for (int j = num4; j < Dim; j++)
				{
					array[j] = (NumberColRow != null) ? NumberColRow[j][NumberRowCol[j][l]] : NumberRowCol[j][l];
				}
				// If only the last dimension is reloaded, num4 becomes Dim, so a short delta form
				// below is used instead of the full-key form.
				if (num4 == Dim - 1)
				{
					num4 = Dim;
				}
				// Without value columns, the helper gets the previous record's index here, and the
				// last index after the loop.
				if (DndDomCountN == 0)
				{
					this.LKKDFLHNJMNGCGMNHILFGLOFNPLHJFDDHHPO(l - 1, ref SymbolBytes);
				}
				// When an earlier dimension changed, num4 + 1 is written, then the keys from num4
				// on. Example with Dim 3 and num4 1: byte 2, then the keys of dimensions 1 and 2.
				if (num4 < Dim)
				{
					SymbolBytes.Add(LowByte(num4 + 1));
					for (int j = num4; j < Dim; j++)
					{
						SymbolBytes.AddRange(IntToBytes(array[j]));
					}
				}
				else if (array[Dim - 1] - num3 + Dim >= 255)
				{
					// A gap too large for the one-byte form writes Dim, then the full last key.
					// Example with Dim 2, previous key 10, new key 300: 300 - 10 + 2 = 292,
					// which is at least 255, so this branch is taken.
					SymbolBytes.Add(LowByte(Dim));
					SymbolBytes.AddRange(IntToBytes(array[Dim - 1]));
				}
				else if (NumberColRow != null)
				{
					SymbolBytes.Add(LowByte(Dim + array[Dim - 1] - NumberColRow[Dim - 1][NumberRowCol[Dim - 1][l - 1]]));
				}
				else
				{
					SymbolBytes.Add(LowByte(Dim + array[Dim - 1] - NumberRowCol[Dim - 1][l - 1]));
				}
				for (int k = 0; k < DndDomCountN; k++)
				{
					this.IEHMEJPLEAPHNMHGDHBBKKJLNBPBFLELJNOM(ValArray, l, k, ref SymbolBytes);
				}
			}
			if (DndDomCountN == 0)
			{
				this.LKKDFLHNJMNGCGMNHILFGLOFNPLHJFDDHHPO(NumberRowCol[0].Length - 1, ref SymbolBytes);
			}
			// The closing FF ends the symbol's records.
			SymbolBytes.AddRange(StringToBytes("FF", true));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ErrorType WriteSetTextSection(FileStream StreamM, long EndPositionProblemInFile)
		{
			try
			{
				// The section is built in memory first, so its final length is known before the
				// file is resized.
				List<byte> list = new List<byte>();
				list.AddRange(ShortStringToBytes("_SETT_"));
				// The count written is the list length, or 1 when the list is null. Only the
				// entries after the first are written as strings.
				list.AddRange(IntToBytes((PMIMEPKOEPAPHDPHEALGFGOGMKGLILOLEMPJ == null) ? 1 : PMIMEPKOEPAPHDPHEALGFGOGMKGLILOLEMPJ.Length));
				list.Add(LowByte(0));
				if (PMIMEPKOEPAPHDPHEALGFGOGMKGLILOLEMPJ != null && PMIMEPKOEPAPHDPHEALGFGOGMKGLILOLEMPJ.Length != 0)
				{
					foreach (string text in PMIMEPKOEPAPHDPHEALGFGOGMKGLILOLEMPJ.Skip(1))
					{
						list.AddRange(ShortStringToBytes(text));
					}
				}
				list.AddRange(ShortStringToBytes("_SETT_"));
				byte[] array = list.ToArray();
				// The array is passed by ref and may be replaced, so its length is read only after
				// this call.
				this.BEIMOJLFNLNINMIMHNIHNBDLHGLDLPEFLLAN(ref array);
				// The sections behind it move by the change in its length, as the labels' do.
				long oldLength = CAHFAJADCBEFGPCMOPLFJAIOMECJJPBJJKOL - EndPositionProblemInFile;
				// The three steps run in order and stop at the first failure. The region is
				// resized, pointers move by the length change, and then the bytes are written.
				if (GKECOKPPOHEKCOMAAIEKHNCFBCINKDHFMNDM(StreamM, EndPositionProblemInFile, oldLength, array.Length) != ErrorType.none
					|| UpdatePointers(StreamM, PointerPositionEnum.SettPointer, array.Length - oldLength, true) != ErrorType.none
					|| this.ABJEHFILFCOOMIPHCOJKDNLILEINPGFMNIAP(StreamM, EndPositionProblemInFile, array) != ErrorType.none)
				{
					return ErrorType.FileError;
				}
			}
			catch (Exception e)
			{
				// The flag is set and the error is logged as critical; the method does not
				// rethrow.
				this.LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
				ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error writing Description part in file " + this.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + ".", Severity.critical, true);
				return ErrorType.FileError;
			}
			return ErrorType.none;
		}

		private static void initVars() {
			// The array index of each type equals its code in the next dictionary.
			GdxReaderWriter.EIMHAJKHBIIJKANKKCIJCGPKLFGFJNFKMMCI = new SymbolTypen[]
			{
				SymbolTypen.BRATEZASet,
				SymbolTypen.BRATEZAParameter,
				SymbolTypen.BRATEZAVariable,
				SymbolTypen.BRATEZAEquation,
				SymbolTypen.BRATEZAAlias
			};
			GdxReaderWriter.PHKAOBAIJKCJDJMHOCLOCCGIOEOFOOGAMAPF = new Dictionary<SymbolTypen, int>
			{
				{
					SymbolTypen.BRATEZASet,
					0
				},
				{
					SymbolTypen.BRATEZAParameter,
					1
				},
				{
					SymbolTypen.BRATEZAVariable,
					2
				},
				{
					SymbolTypen.BRATEZAEquation,
					3
				},
				{
					SymbolTypen.BRATEZAAlias,
					4
				}
			};
			// This dictionary and the next are inverses over codes 0–9 and 53–59, so any change
			// must be made in both.
			GdxReaderWriter.GJBLPEHFPNACELMBBBDPILHELGAKHIEEJKPC = new Dictionary<SymbolTypenSpezifizierungen, int>
			{
				{
					SymbolTypenSpezifizierungen.none,
					0
				},
				{
					SymbolTypenSpezifizierungen.binary,
					1
				},
				{
					SymbolTypenSpezifizierungen.integer,
					2
				},
				{
					SymbolTypenSpezifizierungen.positive,
					3
				},
				{
					SymbolTypenSpezifizierungen.negative,
					4
				},
				{
					SymbolTypenSpezifizierungen.free,
					5
				},
				{
					SymbolTypenSpezifizierungen.sos1,
					6
				},
				{
					SymbolTypenSpezifizierungen.sos2,
					7
				},
				{
					SymbolTypenSpezifizierungen.semicontinous,
					8
				},
				{
					SymbolTypenSpezifizierungen.semiinteger,
					9
				},
				{
					SymbolTypenSpezifizierungen.eque,
					53
				},
				{
					SymbolTypenSpezifizierungen.equg,
					54
				},
				{
					SymbolTypenSpezifizierungen.equl,
					55
				},
				{
					SymbolTypenSpezifizierungen.equn,
					56
				},
				{
					SymbolTypenSpezifizierungen.equx,
					57
				},
				{
					SymbolTypenSpezifizierungen.equc,
					58
				},
				{
					SymbolTypenSpezifizierungen.equb,
					59
				}
			};
			GdxReaderWriter.LBFDEKCCAMCAGGMNDCGNAHLMMCOAIEDNGFEC = new Dictionary<int, SymbolTypenSpezifizierungen>
			{
				{
					0,
					SymbolTypenSpezifizierungen.none
				},
				{
					1,
					SymbolTypenSpezifizierungen.binary
				},
				{
					2,
					SymbolTypenSpezifizierungen.integer
				},
				{
					3,
					SymbolTypenSpezifizierungen.positive
				},
				{
					4,
					SymbolTypenSpezifizierungen.negative
				},
				{
					5,
					SymbolTypenSpezifizierungen.free
				},
				{
					6,
					SymbolTypenSpezifizierungen.sos1
				},
				{
					7,
					SymbolTypenSpezifizierungen.sos2
				},
				{
					8,
					SymbolTypenSpezifizierungen.semicontinous
				},
				{
					9,
					SymbolTypenSpezifizierungen.semiinteger
				},
				{
					53,
					SymbolTypenSpezifizierungen.eque
				},
				{
					54,
					SymbolTypenSpezifizierungen.equg
				},
				{
					55,
					SymbolTypenSpezifizierungen.equl
				},
				{
					56,
					SymbolTypenSpezifizierungen.equn
				},
				{
					57,
					SymbolTypenSpezifizierungen.equx
				},
				{
					58,
					SymbolTypenSpezifizierungen.equc
				},
				{
					59,
					SymbolTypenSpezifizierungen.equb
				}
			};
			GdxReaderWriter.BCEEBKABAMPFIGNIIFFEIJOOHDGJLBADJAAE = "023412047856341208182D4454FB2109407B0747414D5347445807000000";
			GdxReaderWriter.NBHILAKFNGLNKPAPAPOHJHIKJJFLJNMDJBNL = "0000000";
			GdxReaderWriter.EOJGBGMBANIHPNDPJOLFGHDDOPDDLPECKPHA = "1000000";
			GdxReaderWriter.HLCBPJBJDHHGGIKALNBBIOMDKLOBPIHJBNOD = "NGDX Library      ";
			// The version text is appended from MainForm when the class first loads.
			GdxReaderWriter.CCLFGHKGDFJMJECAPODCDDMLLHOKJJKKKCDM = "GMS-Manager Version " + MainForm.JFGPGCKAHOJPEHDOENPOIFJOOGOLGAJFOPMI;
			// The date reads as month name, two-digit day, then year.
			GdxReaderWriter.OAIPBKMDHAHDDMNGFHKOOHONANLPGBFOGNGO = $"{MonthName(MainForm.PLLPKHJKHGAKKDAOIGGKJMEAPMFICNJGMEFB.Month)} {MainForm.PLLPKHJKHGAKKDAOIGGKJMEAPMFICNJGMEFB.Day.ToString("00")}, {MainForm.PLLPKHJKHGAKKDAOIGGKJMEAPMFICNJGMEFB.Year}";
			GdxReaderWriter.FPMNOPEJNKMFNNBEJIEIMMFMDMOPBKGMODBN = "60B52901";
		}

		/// <summary>
		/// Sorts the distinct keys of one dimension and renumbers every record's key in that
		/// dimension to its position in the sorted order.
		/// </summary>
		private sealed class DimensionSortState
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void SortDimension(int DimNr)
			{
				HashSet<int> distinctKeys;
				if (this.Outer.sh.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI == null)
				{
					distinctKeys = new HashSet<int>();
				}
				else
				{
					distinctKeys = new HashSet<int>(this.Outer.sh.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[DimNr]);
				}
				// HashSet order is not guaranteed to be ascending, so the loop below checks this
				// and stops at the first descent.
				int[] keys = distinctKeys.ToArray();
				int keyCount = distinctKeys.Count;
				bool flag = true;
				// The rank table is indexed by key value, so keys must lie in 0..StarKeyCountOri.
				int[] array = new int[this.StarKeyCountOri + 1];
				int num2 = 1;
				while (num2 < keyCount & flag)
				{
					if (keys[num2] < keys[num2 - 1])
					{
						flag = false;
					}
					num2++;
				}
				// Cancellation is checked between phases; a return leaves the data as the last
				// finished phase left it.
				if (this.Outer.backgroundWorkerErzeugungsStrukt.CancellationPending)
				{
					return;
				}
				if (!flag)
				{
					// Sorting runs only when the keys were not already ascending.
					keys = RecordSort.LNNGLOAGMDNGLBMFCHMHMIJONMIDBIGNLGDK(keys, this.StarKeyCountOri + 1);
				}
				if (this.Outer.backgroundWorkerErzeugungsStrukt.CancellationPending)
				{
					return;
				}
				this.Outer.sh.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG[DimNr] = keys;
				for (int k = 0; k < keyCount; k++)
				{
					// Example: keys {7, 3, 9} sort to 3, 7, 9, giving array[3]=0, array[7]=1,
					// array[9]=2.
					array[this.Outer.sh.LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG[DimNr][k]] = k;
				}
				if (this.Outer.backgroundWorkerErzeugungsStrukt.CancellationPending)
				{
					return;
				}
				for (int j = 0; j < this.NrRecs; j++)
				{
					// Each record's key becomes its rank, so a record holding 9 becomes 2.
					this.Outer.sh.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[DimNr][j] = array[this.Outer.sh.DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI[DimNr][j]];
				}
			}

			/// <summary>
			/// This is the upper bound on key values and sizes the rank table.
			/// </summary>
			public int StarKeyCountOri;

			/// <summary>
			/// This is the number of records whose keys are renumbered.
			/// </summary>
			public int NrRecs;

			public GdxReaderWriter.DomainSortContext Outer;
		}
	}
}
