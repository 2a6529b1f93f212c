using System;
using System.Management;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Eto.Forms;
using Eto.Drawing;
using Eto;
using GmsManager;
using Microsoft.Win32;
using Environment = System.Environment;

namespace TextEditing
{
	internal partial class DocumentTab : WorkspaceCore.TextPassBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DIAMODBDICKNEAHDGNPODIGAIEECKJKBGHPG(int startLine, int endLine, int startColumn, int endColumn, KeyEventRelEnum key, bool silent, ReplaceType replaceType, bool insertMode, bool combine)
		{
			// With ReplaceTab the cut width shrinks to the smallest leading-whitespace run across
			// the block, so only indentation is removed; if any line has none, nothing is cut.
			if (replaceType == ReplaceType.ReplaceTab)
			{
				if (endColumn == 0)
				{
					// A tab removal with no selection, on one line or several, defaults to a width
					// of four columns.
					endColumn = 4;
				}
				for (int j = startLine; j <= endLine; j++)
				{
					if (endColumn <= 0)
					{
						break;
					}
					// TrimStart with an empty array trims whitespace, so this difference is the
					// count of leading whitespace characters on line j.
					endColumn = GmsManager.MathBase.Min(endColumn, this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[j].Length - this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[j].TrimStart(new char[0]).Length);
					if (endColumn == 0)
					{
						return;
					}
				}
			}
			// An empty selection widens by one column: forward for Delete, backward otherwise.
			// Backspace at column 0 has nothing to remove and returns.
			if (endColumn == startColumn)
			{
				if (key == KeyEventRelEnum.Delete)
				{
					endColumn++;
				}
				else
				{
					if (startColumn == 0)
					{
						return;
					}
					startColumn--;
				}
			}
			this.IJJFIKBOBNBOJKNGGDLPDBCCJJPDELFPLPIK = endLine - startLine + 1;
			// The width is taken after the adjustments above, so an empty selection counts as one
			// column here.
			this.PFCBPLBGJPJICBIBJDGJEJIBBLEAPIDIMMOM -= endColumn - startColumn;
			this.OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ = new StringBuilder();
			for (int j = startLine; j <= endLine; j++)
			{
				string text = this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[j];
				int num = GmsManager.MathBase.Min(endColumn, text.Length);
				// A line that ends before startColumn contributes only a '\r' to the removed text
				// and is left unchanged.
				if (num < startColumn)
				{
					this.OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ.Append('\r');
					continue;
				}
				// The removed text keeps one '\r'-terminated entry per line. A line shorter than
				// endColumn is padded with spaces so every entry spans the full block width, e.g.
				// columns 2..6 on "abcd" record "cd  ".
				this.OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ.Append(text.Substring(startColumn, num - startColumn));
				for (int k = num; k < endColumn; k++)
				{
					this.OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ.Append(" ");
				}
				this.OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ.Append('\r');
				this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[j] = new StringBuilder(text.Substring(0, startColumn) + text.Substring(num)).ToString();
			}
			// Under ReplaceTab the cursor moves by the negative width, except in insert mode or on
			// a single line; otherwise it lands on startColumn. It is then clamped at 0.
			this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = ((replaceType == ReplaceType.ReplaceTab) ? (this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM + ((insertMode || startLine == endLine) ? 0 : this.PFCBPLBGJPJICBIBJDGJEJIBBLEAPIDIMMOM)) : startColumn);
			this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = GmsManager.MathBase.Max(this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM, 0);
			this.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
			this.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
			// Callers that cut as the first step of a larger edit pass silent so only their own
			// combined change is recorded; the removed text stays in the buffer for that record.
			if (!silent)
			{
				this.KCONKCOEDLBLHBOBFEHCHIIGKCFNNEIIFDJL(insertMode, replaceType, (replaceType == ReplaceType.ReplaceTab) ? EditType.InsertedTabNoBlock : EditType.InsertedBlock, startLine, this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM, this.OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ.ToString(), "", combine);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InsertLinesAsText(int startLine, int endLine, int startColumn, int endColumn, ref string[] lines, ref string text, ReplaceType replaceType, bool insertMode, bool combine)
		{
			StringBuilder stringBuilder = new StringBuilder(lines[0] + "\r");
			for (int j = 1; j < lines.Length; j++)
			{
				// Every line after the first is indented to startColumn so the pasted text lines
				// up under the first line.
				lines[j] = "".PadLeft(startColumn) + lines[j];
				stringBuilder.Append(lines[j] + ((j < lines.Length - 1) ? "\r" : ""));
			}
			text = stringBuilder.ToString();
			// The whole text goes in as one insertion at startLine; the block spans only that
			// line.
			this.GBNPOHOGEJGJHEEKHKGBFLHBKPCIHLIGBOJA(startLine, startLine, startColumn, endColumn, ref lines, ref text, replaceType, insertMode, combine);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsBlankLineBeforeText(int startLine, int endLine, int lineCount)
		{
			if (endLine != startLine)
			{
				return false;
			}
			if (this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[startLine].TrimEnd(new char[0]).Length > 0)
			{
				return false;
			}
			// True only if startLine is blank and some later line within the paste height has
			// text. Running past the end of the document gives false.
			for (int i = startLine + 1; i <= startLine + lineCount - 1; i++)
			{
				if (i >= this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
				{
					return false;
				}
				if (this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[i].TrimEnd(new char[0]).Length > 0)
				{
					return true;
				}
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void JOIOJELDGJMIGHIEENNNKCABDPKPDAJOGMEP(int startLine, ref int endLine, int startColumn, int endColumn, ref string[] lines, ref string text, ReplaceType replaceType, bool insertMode, bool asLines, ref bool blockMode, bool combine)
		{
			// The block height follows the pasted line count, not the selection. The cut stops at
			// the last line of the document; rows below it are appended further down.
			endLine = startLine + lines.Length - 1;
			if (startColumn != endColumn)
			{
				this.DIAMODBDICKNEAHDGNPODIGAIEECKJKBGHPG(startLine, GmsManager.MathBase.Min(endLine, this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1), startColumn, endColumn, KeyEventRelEnum.BackSpace, true, replaceType, insertMode, combine);
			}
			if (asLines)
			{
				// Pasting as lines is kept only when IsBlankLineBeforeText agrees; otherwise the
				// text goes in as a column block.
				asLines = this.IsBlankLineBeforeText(startLine, endLine, lines.Length);
			}
			if (asLines)
			{
				this.InsertLinesAsText(startLine, endLine, startColumn, endColumn, ref lines, ref text, replaceType, insertMode, combine);
				blockMode = false;
				this.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = startLine;
				return;
			}
			this.IJJFIKBOBNBOJKNGGDLPDBCCJJPDELFPLPIK = endLine - startLine + 1;
			this.PFCBPLBGJPJICBIBJDGJEJIBBLEAPIDIMMOM += lines[0].Length;
			// A trailing empty entry, from text ending in a line break, does not occupy a row.
			if (lines[lines.Length - 1] == "")
			{
				endLine--;
			}
			for (int j = startLine; j <= endLine; j++)
			{
				if (j >= this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count)
				{
					// Rows past the end of the document are appended empty and counted, so the
					// paste can extend the document.
					this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.HIGCPKKPCAGFHLMBFBBPBEOGELHEAEEGDBHN(string.Empty);
					this.EKGHLKIPIOCHPJBAIADFLHMOCIENBGGDEHHK++;
				}
				int length = this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[j].Length;
				string padding = string.Empty;
				// Short lines are padded with spaces up to startColumn so each piece starts in the
				// same column.
				if (length < startColumn)
				{
					for (int k = GmsManager.MathBase.Max(0, length); k < startColumn; k++)
					{
						padding += " ";
					}
				}
				string current = this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[j];
				int split = GmsManager.MathBase.Min(startColumn, length);
				StringBuilder stringBuilder = new StringBuilder(current.Substring(0, split) + padding);
				this.ABGMBHFBNCBHBCCDHJGCEFBABAEMBOGMKDLM(stringBuilder.Length, ref lines[j - startLine]);
				stringBuilder.Append(lines[j - startLine] + current.Substring(split));
				// The recorded text is rebuilt each pass because the call above may change lines[j
				// - startLine].
				text = string.Join("\r", lines);
				this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[j] = stringBuilder.ToString();
			}
			this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = ((replaceType == ReplaceType.ReplaceTab) ? this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM : startColumn) + lines[0].Length;
			this.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
			this.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
			this.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = startLine;
			this.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = endLine;
			this.KCONKCOEDLBLHBOBFEHCHIIGKCFNNEIIFDJL(insertMode, replaceType, EditType.InsertedBlock, startLine, startColumn, this.OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ.ToString(), text, combine);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PDHJNDJNLANGPOIHHKOOLOIMIFDKOKACOFGI(int startLine, int endLine, int startColumn, int endColumn, ref string[] lines, ref string text, ReplaceType replaceType, bool insertMode, bool combine)
		{
			if (startColumn != endColumn)
			{
				this.DIAMODBDICKNEAHDGNPODIGAIEECKJKBGHPG(startLine, endLine, startColumn, endColumn, KeyEventRelEnum.None, true, replaceType, insertMode, combine);
			}
			// A lone carriage return splits only the last block line, and a lone backspace does
			// nothing further, since the cut above already removed the selection.
			if (text == "\r")
			{
				this.GBNPOHOGEJGJHEEKHKGBFLHBKPCIHLIGBOJA(endLine, endLine, startColumn, endColumn, ref lines, ref text, replaceType, insertMode, combine);
				return;
			}
			if (text == "\b")
			{
				return;
			}
			this.IJJFIKBOBNBOJKNGGDLPDBCCJJPDELFPLPIK = endLine - startLine + 1;
			this.PFCBPLBGJPJICBIBJDGJEJIBBLEAPIDIMMOM += text.Length;
			for (int j = startLine; j <= endLine; j++)
			{
				int length = this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[j].Length;
				// Lines shorter than startColumn are padded, so the typed text lands in the same
				// column on every line.
				int padding = (startColumn > length) ? (startColumn - length) : 0;
				StringBuilder stringBuilder = new StringBuilder(this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[j].Substring(0, startColumn - padding));
				stringBuilder.Append("".PadLeft(padding));
				this.ABGMBHFBNCBHBCCDHJGCEFBABAEMBOGMKDLM(stringBuilder.Length, ref text);
				lines[0] = text;
				stringBuilder.Append(text + this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[j].Substring(startColumn - padding));
				this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[j] = stringBuilder.ToString();
			}
			// The change is recorded only when not in insert mode, as the typed text repeated once
			// per block line.
			if (!insertMode)
			{
				StringBuilder stringBuilder2 = new StringBuilder(text);
				for (int k = startLine + 1; k <= endLine; k++)
				{
					stringBuilder2.Append("\r" + text);
				}
				if (replaceType != ReplaceType.ReplaceTab)
				{
					this.KCONKCOEDLBLHBOBFEHCHIIGKCFNNEIIFDJL(insertMode, replaceType, EditType.InsertedBlock, startLine, startColumn, this.OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ.ToString(), stringBuilder2.ToString(), combine);
				}
				else
				{
					this.KCONKCOEDLBLHBOBFEHCHIIGKCFNNEIIFDJL(insertMode, replaceType, EditType.InsertedTabNoBlock, startLine, startColumn, this.OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ.ToString(), stringBuilder2.ToString(), combine);
				}
			}
			this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM += lines[0].Length;
			this.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
			this.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
		}
	}
}
