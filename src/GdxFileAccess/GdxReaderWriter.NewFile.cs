using System.Collections.Generic;

namespace GdxFileAccess
{
	// The three steps WriteFile builds a new file with, in the layout the reader expects.
	internal partial class GdxReaderWriter
	{
		// The header: marker, compression flag, the header text up to byte 113 and the producer,
		// whose length byte stands at 113.
		private List<byte> CMGCEBDPLJDGPJIEHLMJJNCHOLKJBPCNHFJD(string headerText, bool compressed)
		{
			List<byte> head = new List<byte>(HexStringToBytes(BCEEBKABAMPFIGNIIFFEIJOOHDGJLBADJAAE));
			head.AddRange(IntToBytes(compressed ? 1 : 0));
			head.AddRange(ShortStringToBytes(headerText.PadRight(112 - head.Count).Substring(0, 112 - head.Count)));
			head.AddRange(ShortStringToBytes(producer));
			return head;
		}

		// The data behind the reserved pointer table: the data marker and the sections of a file
		// without symbols; their pointers count from baseOffset.
		private void NNNFGGOLGJCEOEEGIJPFOKHJFIJHDMCBOOBA(ref List<byte> content, long baseOffset)
		{
			content.AddRange(ShortStringToBytes("_Data_"));
			BIBHDBMDEMPHNPNJFICMOJLGJLOAPFOKAAPC = IMILLKIJHFCGFMBGMNLFOMGMGMGFIOIEFOOJ = content.Count + baseOffset;
			BuildSectionMarkers(ref content, baseOffset);
			writePosition = content.Count + baseOffset;
		}

		// The pointer table: its marker and the section pointers, which later writes on the file
		// update in place.
		private List<byte> KFLKNMNCGCBILCGKFPEDIJOHADDNCAFJGCDE()
		{
			List<byte> table = new List<byte>(HexStringToBytes(FPMNOPEJNKMFNNBEJIEIMMFMDMOPBKGMODBN));
			CFAEDEEBNBJNKCFOHHEIMCBLKJBOMOJGNEPM = headerLength + table.Count;
			table.AddRange(BuildHeaderBytes());
			return table;
		}
	}
}
