using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using GmsManager;
using AppShell;

namespace GdxFileAccess
{
	internal partial class GdxReaderWriter
	{
		#region Fields

		// Path shown in messages.
		internal string LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC;
		// Block size for file reads and writes.
		internal int FPGDDBNCBADGEDDOONBAMDPFPACBPCCNHFIH = 4096;
		// Section pointers: symbols, UELs, set texts, acronyms, symbols (copy), domains.
		internal long BIBHDBMDEMPHNPNJFICMOJLGJLOAPFOKAAPC;
		internal long CAHFAJADCBEFGPCMOPLFJAIOMECJJPBJJKOL;
		internal long ELKFPIMPJOOCPADMHPBMCNIGNOGFJNEHPECD;
		internal long JJIPKLOEEOMMMLKFNKAECKHNDILNCPCIKABJ;
		internal long IMILLKIJHFCGFMBGMNLFOMGMGMGFIOIEFOOJ;
		internal long DJNNCPJNDGMPEOAFIIPKAKOPMBHJNCOMMCCG;
		// File offset of the pointer block.
		internal long CFAEDEEBNBJNKCFOHHEIMCBLKJBOMOJGNEPM;
		internal Dictionary<string, BratezaSymbolVereinfachtStruct> BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN = new Dictionary<string, BratezaSymbolVereinfachtStruct>(StringComparer.InvariantCultureIgnoreCase);
		// Data pointer and symbol-record offset per symbol.
		internal Dictionary<string, long> AGAOKEHOKCADLOAJHBOLGGNJHEJGAIDECHIN = new Dictionary<string, long>(StringComparer.InvariantCultureIgnoreCase);
		internal Dictionary<string, long> BKJDPKIKEKKINBLIFOBCODEHIEENLGFOMADI = new Dictionary<string, long>(StringComparer.InvariantCultureIgnoreCase);
		internal Dictionary<string, List<string>> LLEJONCDNBHGFMGJLEHFBPECGLMHMPPDMKHB = new Dictionary<string, List<string>>(StringComparer.InvariantCultureIgnoreCase);
		internal Dictionary<string, HauptDomainAndSubSetsStruct> LLKBGPGJMIHJHKFIHPOPALCCBKBAMDHHMIGO = new Dictionary<string, HauptDomainAndSubSetsStruct>(StringComparer.InvariantCultureIgnoreCase);
		internal HashSet<string> CMOMIIDJDDPMKIJMCNCCCPJLAKDKKADHDKBJ = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
		// Unique element labels; entry 0 is the value column name.
		internal List<string> MAJOBCJAOOOKLGDJMPKENAAPFFKKBGIBLPKJ = new List<string> { Base.ValueName };
		internal string[] PMIMEPKOEPAPHDPHEALGFGOGMKGLILOLEMPJ;
		internal bool DPBPJPDELHBHFKLCJNALPLNFFNBIGMDLDCJA;
		private int HLOLMMOBKOEBNKACLKGLNAEBKBFKDJECMFHC;
		// The symbol last read: record keys, values, set flags, sorted keys and sizes per domain.
		internal int[][] DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI;
		internal double[][] PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO;
		internal int[] OGDNCLPEGIFFNELLBGBCMMFGIKIJFBBJJFOC;
		internal int[][] LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG;
		internal int[] FGBLNNIANNAGGCFLEJCIEGFHMBBEMDGGHHHL;

		// Values stored as a single code byte (code 10 is an inline double); the two tables are
		// inverse to each other.
		internal static readonly double[] CHAJEDNLCDANEBFKDBFIJLJFMAPOPKEAOFJO = { 0d, 0d, double.NaN, double.PositiveInfinity, double.NegativeInfinity, double.Epsilon };
		internal static readonly Dictionary<double, int> HBIDDLAGKJLFGBOOJEGEPEMLLKIAFKCEOADD = new Dictionary<double, int>
		{
			{ 0d, 1 }, { double.NaN, 2 }, { double.PositiveInfinity, 3 }, { double.NegativeInfinity, 4 }, { double.Epsilon, 5 }
		};

		#endregion

		internal GdxReaderWriter(MainForm mainForm)
		{
			DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = mainForm;
		}

		/// <summary>
		/// Closure of the parallel domain sort: the reader and the worker polled for cancellation.
		/// </summary>
		internal sealed class DomainSortContext
		{
			public GdxReaderWriter sh;
			public TimedWorker backgroundWorkerErzeugungsStrukt;
		}

		/// <summary>
		/// True while another program holds the file open for writing, so it can't be read yet.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool LMMMCAJDOALLBFLKHPJNGDPLAKGNLNPNJBNN(MainForm mainForm, string filePath)
		{
			try
			{
				using (new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read)) { }
				return false;
			}
			catch (IOException)
			{
				return File.Exists(filePath);
			}
		}

		// Drops what the symbol read before left, before a new symbol is set up.
		private void DFEDNDDFDJPIAENAPOHFNOFPINHBOJNCBHGK(BratezaSymbolVereinfachtStruct symbol)
		{
			DEDCKLOBCCJMMBLMEGALCCFGFNJPGAAADOMI = null;
			PNPALBFKCLELIMEOINNKLCLLEPONPKNIGFMO = null;
			LFGLAPFHPJGPGAPFAKIHLKPGCGCIEFAMJILG = null;
			FGBLNNIANNAGGCFLEJCIEGFHMBBEMDGGHHHL = null;
		}

		/// <summary>
		/// Packs a section into blocks as the reader expects them: with compression off the bytes
		/// stay as they are; otherwise each chunk gets a flag byte (1 = zlib) and a two-byte length.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ErrorType BEIMOJLFNLNINMIMHNIHNBDLHGLDLPEFLLAN(ref byte[] data)
		{
			try
			{
				if (HGGCGIIIFHOIDJDEILKFOCDGNJLDOECCNCMH == Ionic.Zlib.CompressionLevel.None)
					return ErrorType.none;
				List<byte> blocks = new List<byte>();
				for (int start = 0; start < data.Length; start += FPGDDBNCBADGEDDOONBAMDPFPACBPCCNHFIH)
				{
					byte[] chunk = new byte[Math.Min(FPGDDBNCBADGEDDOONBAMDPFPACBPCCNHFIH, data.Length - start)];
					Array.Copy(data, start, chunk, 0, chunk.Length);
					byte[] packed;
					using (MemoryStream ms = new MemoryStream())
					{
						using (Ionic.Zlib.ZlibStream zs = new Ionic.Zlib.ZlibStream(ms, Ionic.Zlib.CompressionMode.Compress, HGGCGIIIFHOIDJDEILKFOCDGNJLDOECCNCMH))
							zs.Write(chunk, 0, chunk.Length);
						packed = ms.ToArray();
					}
					bool compressed = packed.Length < chunk.Length;
					if (!compressed)
						packed = chunk;
					blocks.Add(LowByte(compressed ? 1 : 0));
					blocks.AddRange(IntToBytesReversed(packed.Length, 2));
					blocks.AddRange(packed);
				}
				data = blocks.ToArray();
				return ErrorType.none;
			}
			catch (Exception e)
			{
				LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
				ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error in File " + LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + "\r\nError compressing data.", Severity.critical, true);
				return ErrorType.FileError;
			}
		}

		// Appends a section, packed as it is stored in the file.
		private void KJCKJIABNMJIMIFGHPPGCFFGKCGNJBKCDPCJ(ref List<byte> buffer, List<byte> section)
		{
			byte[] data = section.ToArray();
			BEIMOJLFNLNINMIMHNIHNBDLHGLDLPEFLLAN(ref data);
			buffer.AddRange(data);
		}

		/// <summary>
		/// Writes data at position.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ErrorType ABJEHFILFCOOMIPHCOJKDNLILEINPGFMNIAP(FileStream stream, long position, byte[] data)
		{
			try
			{
				long written;
				KHCCLDIIDJKEONMDBKJLBFOGCAELKHENLJGD(stream, position, data, out written);
				return ErrorType.none;
			}
			catch (Exception e)
			{
				LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
				ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error writing file " + LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + ".", Severity.critical, true);
				return ErrorType.FileError;
			}
		}

		private void KHCCLDIIDJKEONMDBKJLBFOGCAELKHENLJGD(FileStream stream, long position, byte[] data, out long written)
		{
			stream.Position = position;
			stream.Write(data, 0, data.Length);
			stream.Flush();
			written = data.Length;
		}

		/// <summary>
		/// Writes a new, empty file as the reader expects it (WriteFile). Labels and symbols are
		/// added afterwards on a stream of the file (UpdateUels, AddSymbolData). The system folder
		/// is not needed, as no library is loaded.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ErrorType CreateFile(string filePath, string label, string systemDirectory, Ionic.Zlib.CompressionLevel level, string producer = null)
		{
			LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC = label;
			return WriteFile(filePath, producer ?? CCLFGHKGDFJMJECAPODCDDMLLHOKJJKKKCDM, HLCBPJBJDHHGGIKALNBBIOMDKLOBPIHJBNOD + OAIPBKMDHAHDDMNGFHKOOHONANLPGBFOGNGO, level);
		}

		/// <summary>
		/// Makes the block of oldLength bytes at start newLength bytes long: everything behind it
		/// is moved by the difference and the file grows or shrinks by it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ErrorType GKECOKPPOHEKCOMAAIEKHNCFBCINKDHFMNDM(FileStream stream, long start, long oldLength, long newLength)
		{
			try
			{
				stream.Position = start + oldLength;
				byte[] rest = ReadRange(stream, start + oldLength, stream.Length);
				stream.SetLength(start + newLength + rest.Length);
				long written;
				KHCCLDIIDJKEONMDBKJLBFOGCAELKHENLJGD(stream, start + newLength, rest, out written);
				return ErrorType.none;
			}
			catch (Exception e)
			{
				LJIHFLPLPNCPMDAENFKAAHLBDFLEBFKEJALI = true;
				ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(e, "Error in File " + LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC + "\r\nError moving file content.", Severity.critical, true);
				return ErrorType.FileError;
			}
		}
	}
}
