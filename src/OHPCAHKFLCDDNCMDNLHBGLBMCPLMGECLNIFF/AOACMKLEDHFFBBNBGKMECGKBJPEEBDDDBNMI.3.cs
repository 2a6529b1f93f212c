/*
 * A license provider whose shown part sets its static state to fixed starting values, binds a
 * nested component to itself for validation, and carries helpers for reading a file and for seeded
 * pseudo-random output. The static constructor and the nested component's constructor both begin
 * with the same call on another type. The generator keeps four 32-bit state words that every
 * output method advances with one shared xorshift step, so mixing calls to different methods draws
 * from a single sequence.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;

namespace  OHPCAHKFLCDDNCMDNLHBGLBMCPLMGECLNIFF
{
	internal partial class AOACMKLEDHFFBBNBGKMECGKBJPEEBDDDBNMI : LicenseProvider
	{

		[MethodImplAttribute( MethodImplOptions.NoInlining )]
		private byte[] ReadFileBytes(String path) {
			// FileMode.Open throws if the file does not exist; the buffer is sized from the stream
			// length and filled by one Read call before the stream is closed.
			FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read);
			byte[] buffer = new byte[stream.Length];
			stream.Read(buffer, 0, buffer.Length);
			stream.Close();
			return buffer;
		}

		/// <summary>
		/// Xorshift generator: x, y, z and w form a shift register, and bitBuffer with bitCount
		/// hand out one stored bit per NextBool call.
		/// </summary>
		internal sealed class XorShiftRandom
		{
			uint x;
			uint y;
			uint z;
			uint w;
			uint bitBuffer;
			int bitCount;

			[MethodImplAttribute( MethodImplOptions.NoInlining )]
			public void Reinitialise(int seed)
			{
				// Only x comes from the seed, so equal seeds always give equal sequences.
				x = (uint)seed;
				y = 842502087;
				z = 3579807591;
				w = 273326509;
			}

			[MethodImplAttribute( MethodImplOptions.NoInlining )]
			public uint NextUInt()
			{
				// One step mixes the oldest word x into t, moves every word down one place, and
				// folds t into the new w, which is also the output.
				uint t = x ^ x << 11;
				x = y;
				y = z;
				z = w;
				uint result;
				w = result = w ^ w >> 19 ^ (t ^ t >> 8);
				return result;
			}

			[MethodImplAttribute( MethodImplOptions.NoInlining )]
			public int Next()
			{
				uint t = x ^ x << 11;
				x = y;
				y = z;
				z = w;
				uint result;
				w = result = w ^ w >> 19 ^ (t ^ t >> 8);
				// Clearing the sign bit limits the result to 0 through int.MaxValue.
				return int.MaxValue & (int)result;
			}

			[MethodImplAttribute( MethodImplOptions.NoInlining )]
			public int Next(int upperBound)
			{
				if (upperBound < 0)
				{
					throw new ArgumentOutOfRangeException("upperBound", upperBound, "upperBound must be >=0");
				}
				uint t = x ^ x << 11;
				x = y;
				y = z;
				z = w;
				uint result;
				w = result = w ^ w >> 19 ^ (t ^ t >> 8);
				// The constant is 2^-31, so the masked value becomes a fraction in [0, 1) that is
				// scaled by upperBound; for example 2^30 with upperBound 10 gives 0.5 * 10 = 5,
				// and upperBound 0 always gives 0.
				return (int)(4.656612873077393E-10 * (int.MaxValue & (int)result) * upperBound);
			}

			[MethodImplAttribute( MethodImplOptions.NoInlining )]
			public int Next(int lowerBound, int upperBound)
			{
				if (lowerBound > upperBound)
				{
					throw new ArgumentOutOfRangeException("upperBound", upperBound, "upperBound must be >=lowerBound");
				}
				uint t = x ^ x << 11;
				x = y;
				y = z;
				z = w;
				int range = upperBound - lowerBound;
				uint result;
				w = result = w ^ w >> 19 ^ (t ^ t >> 8);
				// If upperBound - lowerBound overflows int, range turns negative; the full
				// unsigned output times 2^-32 is then scaled by the true width computed as long.
				// For example, lowerBound int.MinValue and upperBound int.MaxValue give a width of
				// 2^32 - 1.
				if (range < 0)
				{
					return lowerBound + (int)(2.3283064365386963E-10 * result * ((long)upperBound - (long)lowerBound));
				}
				return lowerBound + (int)(4.656612873077393E-10 * (int.MaxValue & (int)result) * range);
			}

			[MethodImplAttribute( MethodImplOptions.NoInlining )]
			public double NextDouble()
			{
				uint t = x ^ x << 11;
				x = y;
				y = z;
				z = w;
				uint result;
				w = result = w ^ w >> 19 ^ (t ^ t >> 8);
				return 4.656612873077393E-10 * (int.MaxValue & (int)result);
			}

			[MethodImplAttribute( MethodImplOptions.NoInlining )]
			public void NextBytes(byte[] buffer)
			{
				// Working on local copies and writing them back at the end leaves the generator in
				// the same state that repeated steps would.
				uint localX = x;
				uint localY = y;
				uint localZ = z;
				uint localW = w;
				uint t;
				int i = 0;
				while (i < buffer.Length - 3)
				{
					t = localX ^ localX << 11;
					localX = localY;
					localY = localZ;
					localZ = localW;
					localW = localW ^ localW >> 19 ^ (t ^ t >> 8);
					// Each step writes its word as four bytes, lowest byte first.
					buffer[i++] = (byte)(localW & 255);
					buffer[i++] = (byte)((localW & 65280) >> 8);
					buffer[i++] = (byte)((localW & 16711680) >> 16);
					buffer[i++] = (byte)((localW & 4278190080) >> 24);
				}
				// A tail of one to three bytes takes one more step and uses only its low bytes; a
				// 6-byte buffer, for example, gets four bytes from the loop and two from this
				// step. An empty buffer changes no state.
				if (i < buffer.Length)
				{
					t = localX ^ localX << 11;
					localX = localY;
					localY = localZ;
					localZ = localW;
					localW = localW ^ localW >> 19 ^ (t ^ t >> 8);
					buffer[i++] = (byte)(localW & 255);
					if (i < buffer.Length)
					{
						buffer[i++] = (byte)((localW & 65280) >> 8);
						if (i < buffer.Length)
						{
							buffer[i++] = (byte)((localW & 16711680) >> 16);
							if (i < buffer.Length)
							{
								buffer[i] = (byte)((localW & 4278190080) >> 24);
							}
						}
					}
				}
				x = localX;
				y = localY;
				z = localZ;
				w = localW;
			}

			[MethodImplAttribute( MethodImplOptions.NoInlining )]
			public bool NextBool()
			{
				// After 32 bits of the stored word have been handed out, a fresh word is drawn and
				// its bit 0 is returned.
				if (bitCount == 32)
				{
					uint t = x ^ x << 11;
					x = y;
					y = z;
					z = w;
					uint result;
					w = result = w ^ w >> 19 ^ (t ^ t >> 8);
					bitBuffer = result;
					bitCount = 1;
					return (bitBuffer & 1) == 1;
				}
				bitCount++;
				uint shifted;
				// Otherwise the next higher bit is shifted into place and returned.
				bitBuffer = shifted = bitBuffer >> 1;
				return (shifted & 1) == 1;
			}

			internal static bool AlwaysTrue() { return true; }
			internal static bool AlwaysFalse() { return false; }
		}

		/// <summary>
		/// The attribute binds this component to the enclosing provider, which is the type passed
		/// to LicenseManager.Validate; Validate throws LicenseException when no valid license is
		/// granted.
		/// </summary>
		[LicenseProviderAttribute(typeof(AOACMKLEDHFFBBNBGKMECGKBJPEEBDDDBNMI))]
		private class LicensedComponent
		{
			[MethodImplAttribute( MethodImplOptions.NoInlining )]
			private void ValidateLicense() 
			{
				LicenseManager.Validate(typeof(AOACMKLEDHFFBBNBGKMECGKBJPEEBDDDBNMI));
			}
			[MethodImplAttribute( MethodImplOptions.NoInlining )]
			public LicensedComponent()
			{
				IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();
			}
			internal static bool AlwaysTrue() { return true; }
			internal static bool AlwaysFalse() { return false; }
		}

		private class ProviderLicense : License
		{
			object owner;
			string key;
			/// <summary>
			/// Returns whatever was stored in key; Dispose holds no resources to release.
			/// </summary>
			public override string LicenseKey
			{
				[MethodImplAttribute( MethodImplOptions.NoInlining )]
				get { return key; }
			}
			[MethodImplAttribute( MethodImplOptions.NoInlining )]
			public override void Dispose() {}

			internal static bool AlwaysTrue() { return true; }
			internal static bool AlwaysFalse() { return false; }
		}

		private partial class DAOLAPOKJLDCICAMCILJFLBBADMBMBNEGKJC
		{
			internal static System.Threading.Timer ADDNPJCLLKDEOGGNEEBFCKMLAJDNKOMLMKGE;
		}

		[MethodImplAttribute( MethodImplOptions.NoInlining )]
		static AOACMKLEDHFFBBNBGKMECGKBJPEEBDDDBNMI()
		{
			IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();
			// Every static field gets a fixed starting value: null, zero, one, int.MaxValue, an
			// empty string, the current local time, false, or an empty byte array.
			OKDALIKOEKLIJJMKMPCHKNCIBDMAPKKENFMF = null;
			BLINCNCCEINIPHODDPEEGCEBIFFHOGNFGILE = 0;
			EKOFEHMEFPNIJDFHGGMBDNOLHHPIDCANDELA = 1;
			EPBGKOBFOCPJAFKNPJCFNJBGPOABEHEMLLBH = 1;
			MEIIEAJHJLOAGHHAKMNELODKOMACKEBGPCAK = 1;
			OMANNDGHGMHPMHAJMEIDNKGOKJPPHMKPPHOA = "";
			BIAMGKOIMGCJFGGHHPDADOAIABPHMNCODJGF = "";
			KKNCKMDHOFFFDLLJAINFHMFGEIPAPIJHBLNM = "";
			DNHLCEOLNHPEIJFOJCBBJOAFMKLJFEDKFJJI = "";
			NDJMOJINIAAIHEJLMMPGNDDNMNKHIMHNJHHK = "";
			GHEENIPILAJOAIPMPAHGNJCBEIJEBGEGGLAA = "";
			LHINJGJCKOBMOAGBGFKALLEOKPAKAMAPLJAF = "";
			KHJMPAPPIOJHJCBOKPKOFACOFKNEMACPAEMF = "";
			DBMIHANHHAKJEHLJABNAJNFMCCCKCJLAJOML = int.MaxValue;
			HGLKPDGDNKLKABPJCIBAKFLALKJLCHIPPOGK = 0;
			FLDJFGMHKAFEGHJLMELFJNIIBADJGMJHLAGB = "";
			IBJIKODJGNEEKIAFOEOECBJMDLLMNAIJOHLB = System.DateTime.Now;
			MIGMEIGFOCFMEEEPGMNCMNBOJLGOIEBMGEJJ = System.DateTime.Now;
			MPOKHAMOPPGAJFMEBCEDLCNIEGGJEILAOJKI = false;
			JDGBLKONIEIDFILMHNPHNLCHFMFMHFAHKLCH = false;
			PPIMBHFDEFIBPNFDMCLLILDOFLAIAIFANNII = false;
			DPFFIDOBMPLIGGIHNBMJAEFPHKHCHCMIJOOL = null;
			MBCAHJFOIJJEMKJJJNDHFNPLLEHCKBKEHMCK = new byte[0];
		}

		internal static bool AlwaysTrue() { return true; }
		internal static bool AlwaysFalse() { return false; }

	}
}
