/*
 * Converts between values and raw bytes for the GDX reader and writer, and refills a read buffer
 * from a file stream, either in plain chunks or block by block with zlib decompression. The
 * integer readers take a byte array and a ref offset, decode a fixed number of bytes and advance
 * the offset past them, so calls can be chained across one buffer. Integers are built by
 * reordering bytes and parsing the hex text of the result. FillBuffer keeps any unread tail of the
 * buffer and appends fresh data after it, then resets the caller's offset to zero.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace GdxFileAccess
{
	internal partial class GdxReaderWriter
	{
		/// <summary>
		/// Copies count bytes starting at offset in reverse order, so the last byte read becomes
		/// result[0].
		/// </summary>
		static byte[] ReadReversed(object buffer, long offset, int count)
		{
			byte[] result = new byte[count];
			for (int i = 0; i < count; i++)
				result[count - 1 - i] = ((byte[])buffer)[offset + i];
			return result;
		}
		byte[] LongToBytes(long value)
		{
			return BitConverter.GetBytes(value);
		}
		void WriteLong(FileStream stream, long value)
		{
			byte[] bytes = BitConverter.GetBytes(value);
			ReverseBytes(ref bytes);
			stream.Write(bytes, 0, bytes.Length);
		}
		byte[] IntToBytes(int value)
		{
			return BitConverter.GetBytes(value);
		}
		byte[] DoubleToBytes(double value)
		{
			return BitConverter.GetBytes(value);
		}
		void WriteInt(FileStream stream, int value)
		{
			byte[] bytes = BitConverter.GetBytes(value);
			ReverseBytes(ref bytes);
			stream.Write(bytes, 0, bytes.Length);
		}
		/// <summary>
		/// Keeps only the first length bytes from BitConverter, reversed; for value 0x0102 and
		/// length 2 on a little-endian machine, [02,01,00,00] becomes [01,02].
		/// </summary>
		byte[] IntToBytesReversed(int value, int length)
		{
			byte[] bytes = BitConverter.GetBytes(value);
			byte[] result = new byte[length];
			for (int i = 0; i < length; i++)
				result[length - 1 - i] = bytes[i];
			return result;
		}
		/// <summary>
		/// Writes bytes[0] only, which is the lowest-order byte on a little-endian machine, so
		/// values above 255 lose their upper bytes.
		/// </summary>
		void WriteLowByte(FileStream stream, int value)
		{
			var bytes = BitConverter.GetBytes(value);
			stream.Write(new byte[1] { bytes[0] }, 0, 1);
		}
		byte LowByte(int value)
		{
			return BitConverter.GetBytes(value)[0];
		}
		void WriteString(FileStream stream, string text, bool alternateEncoding)
		{
			var bytes = alternateEncoding ? HexStringToBytes(text) : StringToBytes(text);
			stream.Write(bytes, 0, bytes.Length);
		}
		byte[] StringToBytes(string text, bool alternateEncoding)
		{
			return alternateEncoding ? HexStringToBytes(text) : StringToBytes(text);
		}
		/// <summary>
		/// A short string is a one-byte length prefix followed by the text bytes.
		/// </summary>
		void WriteShortString(FileStream stream, string text)
		{
			WriteLowByte(stream, text.Length);
			WriteString(stream, text, false);
		}
		byte[] ShortStringToBytes(string text)
		{
			byte[] result = new byte[text.Length + 1];
			result[0] = LowByte(text.Length);
			Array.Copy(StringToBytes(text, false), 0, result, 1, text.Length);
			return result;
		}
		/// <summary>
		/// For buffer [3,'a','b','c'] at offset 0 this returns "abc" and leaves offset at 4.
		/// </summary>
		string ReadShortString(byte[] buffer, ref long offset)
		{
			int length = buffer[offset];
			byte[] bytes = new byte[length];
			Array.Copy(buffer, offset + 1, bytes, 0, length);
			string text = Encoding.Default.GetString(bytes);
			offset = offset + 1 + length;
			return text;
		}
		static int ReadByte(object buffer, ref long offset)
		{
			return Convert.ToInt32(((byte[])buffer)[offset++]);
		}
		static int ReadSizedInt(object buffer, ref long offset, int size)
		{
			byte[] bytes = ReadReversed(buffer, offset, size);
			byte[] padded = new byte[4];
			for (int i = 0; i < size; i++)
				padded[3 - i] = bytes[size - 1 - i];
			int value = Convert.ToInt32(BytesToHexString(bytes), 16);
			offset = offset + size;
			return value;
		}
		/// <summary>
		/// Reversing and then placing bytes[i] at padded[3 - i] restores stored order at the right
		/// end of padded, so the bytes are read most-significant first: buffer 01 02 with size 2
		/// becomes padded 00 00 01 02.
		/// </summary>
		static int ReadSizedIntSwapped(object buffer, ref long offset, int size)
		{
			byte[] bytes = ReadReversed(buffer, offset, size);
			byte[] padded = new byte[4];
			for (int i = 0; i < bytes.Length; i++)
				padded[3 - i] = bytes[i];
			int value = Convert.ToInt32(BytesToHexString(padded), 16);
			offset = offset + size;
			return value;
		}
		/// <summary>
		/// Reversal puts the last stored byte first, so the four bytes are taken least-significant
		/// first.
		/// </summary>
		static int ReadInt32(object buffer, ref long offset)
		{
			int size = 4;
			int value = Convert.ToInt32(BytesToHexString(ReadReversed(buffer, offset, size)), 16);
			offset = offset + size;
			return value;
		}
		static long ReadInt64(object buffer, ref long offset)
		{
			int size = 8;
			byte[] bytes = ReadReversed(buffer, offset, size);
			BytesToHexString(bytes);
			long value = Convert.ToInt64(BytesToHexString(bytes), 16);
			offset = offset + size;
			return value;
		}
		/// <summary>
		/// Reads 7 bytes of buffer starting at offset, yet still advances offset by 8.
		/// </summary>
		static long ReadInt56(object buffer, ref long offset)
		{
			// The bytes keep their stored order behind a leading zero byte, so the first byte is
			// most significant and the result is never negative.
			int size = 8;
			byte[] bytes = new byte[8];
			for (int i = 0; i < 7; i++)
				bytes[i + 1] = ((byte[])buffer)[offset + i];
			long value = Convert.ToInt64(BytesToHexString(bytes), 16);
			offset = offset + size;
			return value;
		}
		/// <summary>
		/// Unlike the integer readers, the bytes are not reversed and are decoded in the machine's
		/// own byte order.
		/// </summary>
		static double ReadDouble(object buffer, ref long offset)
		{
			int size = 8;
			byte[] bytes = new byte[size];
			Array.Copy((Array)buffer, offset, bytes, (long)0, size);
			offset = offset + size;
			return BitConverter.ToDouble(bytes, 0);
		}
		void ParseHex(string text)
		{
			long.Parse(text, NumberStyles.AllowHexSpecifier);
		}
		string IntToHex(int value)
		{
			return BitConverter.ToString(BitConverter.GetBytes(value));
		}
		string DoubleToHex(double value)
		{
			return BitConverter.ToString(BitConverter.GetBytes(value));
		}
		/// <summary>
		/// Reads end - start bytes from the current stream position and inflates them as one zlib
		/// buffer.
		/// </summary>
		byte[] ReadCompressedRange(FileStream stream, long start, long end)
		{
			return Ionic.Zlib.ZlibStream.UncompressBuffer(ReadRange(stream, start, end));
		}
		byte[] ReadRange(FileStream stream, long start, long end)
		{
			byte[] result = new byte[end - start];
			long copied = 0L;
			// All but the last whole chunk are read in the loop, and the tail read takes the rest;
			// for 10 bytes with a chunk size of 4, one 4-byte chunk is read and then 6 bytes.
			long chunks = result.Length / FPGDDBNCBADGEDDOONBAMDPFPACBPCCNHFIH;
			for (long chunk = 0L; chunk < chunks - 1L; chunk++)
			{
				int size = FPGDDBNCBADGEDDOONBAMDPFPACBPCCNHFIH;
				byte[] part = new byte[size];
				stream.Read(part, 0, size);
				Array.Copy(part, 0L, result, copied, size);
				copied += FPGDDBNCBADGEDDOONBAMDPFPACBPCCNHFIH;
			}
			int remaining = (int)(end - start - copied);
			if (remaining > 0)
			{
				byte[] tail = new byte[remaining];
				stream.Read(tail, 0, remaining);
				Array.Copy(tail, 0L, result, copied, remaining);
			}
			return result;
		}
		/// <summary>
		/// A block header is three bytes: a flag byte where 1 marks a compressed block, then a
		/// two-byte size read most-significant first.
		/// </summary>
		void ReadBlockHeader(FileStream stream, out int size, out bool compressed)
		{
			byte[] header = new byte[3];
			stream.Read(header, 0, 3);
			long offset = 0L;
			compressed = ReadByte(header, ref offset) == 1;
			size = ReadSizedIntSwapped(header, ref offset, 2);
		}
		void FillBuffer(FileStream stream, ref byte[] buffer, long startPosition, ref long bufferOffset, long endPosition, int reserve)
		{
			long length = buffer != null ? buffer.Length : 0L;
			// Nothing is read while more than reserve unread bytes remain after bufferOffset, or
			// once the stream has reached endPosition.
			if (length - bufferOffset > reserve)
				return;
			if (stream.Position >= endPosition)
				return;
			int size;
			if (HGGCGIIIFHOIDJDEILKFOCDGNJLDOECCNCMH == Ionic.Zlib.CompressionLevel.None)
			{
				// A stream still at startPosition means this is the first read, so there is no
				// unread tail to keep.
				if (startPosition != stream.Position)
				{
					byte[] rest = new byte[Math.Max(buffer.Length - bufferOffset, 0L)];
					Array.Copy(buffer, bufferOffset, rest, 0L, rest.Length);
					// Each plain refill reads at most one chunk and never past endPosition.
					size = (int)GmsManager.MathBase.Min((float)(endPosition - stream.Position), (float)FPGDDBNCBADGEDDOONBAMDPFPACBPCCNHFIH);
					buffer = new byte[rest.Length + size];
					Array.Copy(rest, buffer, rest.Length);
					stream.Read(buffer, rest.Length, size);
				}
				else
				{
					size = (int)GmsManager.MathBase.Min((float)(endPosition - stream.Position), (float)FPGDDBNCBADGEDDOONBAMDPFPACBPCCNHFIH);
					buffer = new byte[size];
					stream.Read(buffer, 0, size);
				}
			}
			else
			{
				// In block mode each refill consumes exactly one header and its block, inflating
				// it only when the header flag says so.
				bool compressed;
				if (startPosition == stream.Position)
				{
					ReadBlockHeader(stream, out size, out compressed);
					buffer = new byte[size];
					stream.Read(buffer, 0, size);
					if (compressed)
						buffer = Ionic.Zlib.ZlibStream.UncompressBuffer(buffer);
				}
				else
				{
					ReadBlockHeader(stream, out size, out compressed);
					byte[] rest = new byte[Math.Max(buffer.Length - bufferOffset, 0L)];
					Array.Copy(buffer, bufferOffset, rest, 0L, rest.Length);
					byte[] block = new byte[size];
					stream.Read(block, 0, size);
					if (compressed)
						block = Ionic.Zlib.ZlibStream.UncompressBuffer(block);
					buffer = new byte[rest.Length + block.Length];
					Array.Copy(rest, buffer, rest.Length);
					Array.Copy(block, 0, buffer, rest.Length, block.Length);
				}
			}
			// The kept tail now begins at buffer[0], so the caller's offset must restart there.
			bufferOffset = 0L;
		}
	}
}
