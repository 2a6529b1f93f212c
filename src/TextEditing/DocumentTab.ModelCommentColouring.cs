using System;
using System.Linq;
using System.Collections.Generic;
using GmsManager;
using WorkspaceCore;
using SearchAndReplace;
using static SearchAndReplace.BinarySearchCompare;
#pragma warning disable CS0108,CS1591,CS8019

namespace TextEditing
{
	internal partial class DocumentTab : TextPassBase
	{
		/// <summary>
		/// Colours the body of a block comment whose line after the opening is a $MODEL line:
		/// directives, dollar signs, quoted strings and trailing '!' comments. Returns false
		/// without colouring when the block is not of that kind, so the caller applies the plain
		/// block format.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool HighlightModelBlock(int[] lineNumbers, CommentPositionenStruct comment, int startIndex, int endIndex, List<string> AlleZeilenFuerPaintVorbereitung, ref StaticCpForProGui.RangeList<PaintTypes.PaintType>[] primaryFormats, ref StaticCpForProGui.RangeList<PaintTypes.PaintType>[] secondaryFormats, ref StaticCpForProGui.RangeList<FixedNormalErrorType>[] errorFormats)
		{
			// Reads the full document line list rather than the visible lines, so the test still
			// works when the opening line is scrolled off.
			if (comment.ZeilenNrStart + 1 < HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count && HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[comment.ZeilenNrStart + 1].ToUpper().StartsWith("$MODEL"))
			{
				// -1 means the block end is not visible; colour to the last visible line.
				if (endIndex == -1 || endIndex >= AlleZeilenFuerPaintVorbereitung.Count)
				{
					endIndex = AlleZeilenFuerPaintVorbereitung.Count - 1;
				}
				// The opening and closing marker lines are excluded from the body.
				if (lineNumbers[startIndex] == comment.ZeilenNrStart)
				{
					startIndex++;
				}
				if (lineNumbers[endIndex] == comment.ZeilenNrEnde)
				{
					endIndex--;
				}
				for (int i = startIndex; i <= endIndex; i++)
				{
					string line = AlleZeilenFuerPaintVorbereitung[i];
					int lineNumber = lineNumbers[i];
					// A line starting with "$" is coloured through the colon inclusive, or in full
					// when it has no colon.
					if (AlleZeilenFuerPaintVorbereitung[i].StartsWith("$"))
					{
						var colonPos = line.IndexOf(':');
						if (colonPos > -1)
						{
							GIEJPPMJBLHHALKJEPPCPBDMJALANNIEACLD(lineNumbers, lineNumber, lineNumber, 0, colonPos + 1, PaintTypes.PaintType.JKONNPLFFFAAHJNOIEHLEIFNLCFDGBAJGECP, true, AlleZeilenFuerPaintVorbereitung, ref primaryFormats, ref secondaryFormats, ref errorFormats);
						}
						else
						{
							GIEJPPMJBLHHALKJEPPCPBDMJALANNIEACLD(lineNumbers, lineNumber, lineNumber, 0, line.Length, PaintTypes.PaintType.JKONNPLFFFAAHJNOIEHLEIFNLCFDGBAJGECP, true, AlleZeilenFuerPaintVorbereitung, ref primaryFormats, ref secondaryFormats, ref errorFormats);
						}
					}
					else
					{
						int dollarPos = 0;
						// Every '$' elsewhere in the line is coloured as a single character.
						while (dollarPos != -1 && dollarPos < line.Length)
						{
							dollarPos = line.IndexOf('$', dollarPos);
							if (dollarPos > -1)
							{
								GIEJPPMJBLHHALKJEPPCPBDMJALANNIEACLD(lineNumbers, lineNumber, lineNumber, dollarPos, dollarPos + 1, PaintTypes.PaintType.JKONNPLFFFAAHJNOIEHLEIFNLCFDGBAJGECP, true, AlleZeilenFuerPaintVorbereitung, ref primaryFormats, ref secondaryFormats, ref errorFormats);
								dollarPos++;
							}
						}
						int quotePos = 0;
						var quoteChars = new char[2]
						{
							'"',
							'\''
						};
						List<Tuple<int, int>> stringRanges = new List<Tuple<int, int>>();
						int exclamationPos;
						bool isComment;
						while (quotePos != -1 && quotePos < line.Length)
						{
							quotePos = line.IndexOfAny(quoteChars, quotePos);
							if (quotePos > -1)
							{
								var quoteChar = line[quotePos];
								// A string runs to the next occurrence of the same quote
								// character, so a single quote inside a double-quoted string does
								// not end it. An unterminated string, including a quote that is
								// the last character, runs to the end of the line.
								var stringStart = quotePos++;
								if (quotePos < line.Length)
								{
									quotePos = line.IndexOf(quoteChar, quotePos);
									if (quotePos > -1)
									{
										GIEJPPMJBLHHALKJEPPCPBDMJALANNIEACLD(lineNumbers, lineNumber, lineNumber, stringStart, quotePos + 1, PaintTypes.PaintType.CBKIKFNALELACBBOEIPCPCNHFJGDEMGHEHG, true, AlleZeilenFuerPaintVorbereitung, ref primaryFormats, ref secondaryFormats, ref errorFormats);
										// Stores the range as (opening quote, closing quote) for
										// the '!' test below; an unterminated string stores
										// line.Length as its end.
										stringRanges.Add(new Tuple<int, int>(stringStart, quotePos));
										quotePos++;
									}
									else
									{
										GIEJPPMJBLHHALKJEPPCPBDMJALANNIEACLD(lineNumbers, lineNumber, lineNumber, stringStart, line.Length, PaintTypes.PaintType.CBKIKFNALELACBBOEIPCPCNHFJGDEMGHEHG, true, AlleZeilenFuerPaintVorbereitung, ref primaryFormats, ref secondaryFormats, ref errorFormats);
										stringRanges.Add(new Tuple<int, int>(stringStart, line.Length));
									}
								}
								else
								{
									GIEJPPMJBLHHALKJEPPCPBDMJALANNIEACLD(lineNumbers, lineNumber, lineNumber, stringStart, line.Length, PaintTypes.PaintType.CBKIKFNALELACBBOEIPCPCNHFJGDEMGHEHG, true, AlleZeilenFuerPaintVorbereitung, ref primaryFormats, ref secondaryFormats, ref errorFormats);
									stringRanges.Add(new Tuple<int, int>(stringStart, line.Length));
								}
							}
						}
						exclamationPos = 0;
						isComment = false;
						// Only the first '!' outside every string starts a comment, coloured to
						// the end of the line; the loop ends after it.
						while (!isComment && (exclamationPos != -1 && exclamationPos < line.Length))
						{
							exclamationPos = line.IndexOf('!', exclamationPos);
							if (exclamationPos > -1)
							{
								isComment = true;
								for (int k = 0; k < stringRanges.Count; k++)
								{
									// Strict comparisons, so a '!' between the quotes belongs to
									// the string. Example: with range (3, 9), a '!' at 5 is string
									// text, while one at 10 starts a comment.
									if (exclamationPos > stringRanges[k].Item1 && exclamationPos < stringRanges[k].Item2)
									{
										isComment = false;
									}
								}
								if (isComment)
								{
									GIEJPPMJBLHHALKJEPPCPBDMJALANNIEACLD(lineNumbers, lineNumber, lineNumber, exclamationPos, line.Length, PaintTypes.PaintType.LJPNOILEHLABHKPHEJDHHPMLMEPNALIIIAFI, true, AlleZeilenFuerPaintVorbereitung, ref primaryFormats, ref secondaryFormats, ref errorFormats);
								}
								exclamationPos++;
							}
						}
					}
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Colours full-line comments, dollar directives and inline, block and other comments for
		/// the visible lines. lineNumbers[i] is the document line shown at visible index i, and
		/// AlleZeilenFuerPaintVorbereitung[i] is its text. Comments are walked in order from the
		/// one found for the first visible line, and commentIndex only grows.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ILNJONAMPFPFDJBJOMGCFAOCFOINLBEEJJBL(int[] lineNumbers, List<string> AlleZeilenFuerPaintVorbereitung, ref StaticCpForProGui.RangeList<PaintTypes.PaintType>[] primaryFormats, ref StaticCpForProGui.RangeList<PaintTypes.PaintType>[] secondaryFormats, ref StaticCpForProGui.RangeList<FixedNormalErrorType>[] errorFormats)
		{
			if (lineNumbers.Length == 0 || AlleZeilenFuerPaintVorbereitung.Count == 0)
			{
				return;
			}
			int commentIndex = CommentFoldingAnalyzer.HOOPJKGKDGPIBMLBDDHPHKHLKJHHFOANIOEG(NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO, EHKJHPDGOOLGAIIGFAGCPIELBAHAFKFPBEIC, AlleZeilenFuerPaintVorbereitung[0], lineNumbers[0], 0, 0, NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO.Count - 1, false);
			// A comment found by the search that opens below the last visible line is ignored for
			// the whole pass.
			var hasComment = commentIndex < NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO.Count && commentIndex > -1 && !(NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO[commentIndex].ZeilenNrStart > lineNumbers[lineNumbers.Length - 1]);
			int lastBlockIndex = -1;
			// Stops at the first visible line number beyond the document's line count.
			for (var i = 0; i < lineNumbers.Length && lineNumbers[i] < HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count; i++)
			{
				if (i >= 0 && i < lineNumbers.Length)
				{
					int lineNumber = lineNumbers[i];
					// Empty lines are skipped entirely, including the comment handling.
					if (AlleZeilenFuerPaintVorbereitung[i].Length != 0)
					{
						// On a full-line comment the whole line takes the comment format and no
						// other rule is applied.
						if (AlleZeilenFuerPaintVorbereitung[i][0] == EHKJHPDGOOLGAIIGFAGCPIELBAHAFKFPBEIC.CommentFirstPlaceChar)
						{
							GIEJPPMJBLHHALKJEPPCPBDMJALANNIEACLD(lineNumbers, lineNumber, lineNumber, 0, AlleZeilenFuerPaintVorbereitung[i].Length, PaintTypes.PaintType.IINDOPBABFEJHACHEAEMLBOOMOCDOFIEOBDE, true, AlleZeilenFuerPaintVorbereitung, ref primaryFormats, ref secondaryFormats, ref errorFormats);
						}
						else
						{
							// $ONTEXT and $OFFTEXT lines are left to the comment handling below.
							// Lines at or before lastBlockIndex lie in a block comment that is
							// already coloured.
							if (AlleZeilenFuerPaintVorbereitung[i][0] == '$' && !AlleZeilenFuerPaintVorbereitung[i].ToUpper().StartsWith("$ONTEXT") && !AlleZeilenFuerPaintVorbereitung[i].ToUpper().StartsWith("$OFFTEXT") && i > lastBlockIndex)
							{
								// The whole directive line is coloured first, then the name up to
								// the first space. With no space, the whole line is the name.
								GIEJPPMJBLHHALKJEPPCPBDMJALANNIEACLD(lineNumbers, lineNumber, lineNumber, 0, AlleZeilenFuerPaintVorbereitung[i].Length, PaintTypes.PaintType.LMNFFAPPDFHCPGEELMJEKFEHOCLEMBNOMEOF, true, AlleZeilenFuerPaintVorbereitung, ref primaryFormats, ref secondaryFormats, ref errorFormats);
								int spacePos = AlleZeilenFuerPaintVorbereitung[i].IndexOf(' ');
								if (spacePos >= 0)
								{
									GIEJPPMJBLHHALKJEPPCPBDMJALANNIEACLD(lineNumbers, lineNumber, lineNumber, 0, spacePos, PaintTypes.PaintType.JKONNPLFFFAAHJNOIEHLEIFNLCFDGBAJGECP, true, AlleZeilenFuerPaintVorbereitung, ref primaryFormats, ref secondaryFormats, ref errorFormats);
								}
								else
								{
									GIEJPPMJBLHHALKJEPPCPBDMJALANNIEACLD(lineNumbers, lineNumber, lineNumber, 0, AlleZeilenFuerPaintVorbereitung[i].Length, PaintTypes.PaintType.JKONNPLFFFAAHJNOIEHLEIFNLCFDGBAJGECP, true, AlleZeilenFuerPaintVorbereitung, ref primaryFormats, ref secondaryFormats, ref errorFormats);
								}
							}
							if (hasComment)
							{
								CommentPositionenStruct comment = NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO[commentIndex];

								bool continueWithComment = comment.ZeilenNrStart == lineNumber || (comment.ZeilenNrStart < lineNumber && !(comment.ZeilenNrEnde < lineNumber));

								while (continueWithComment)
								{
									int endMarkerLength = IELJGDIJJIGPADHLPBMMMKCMHLKDNEDAHKAJ(comment, EHKJHPDGOOLGAIIGFAGCPIELBAHAFKFPBEIC, AlleZeilenFuerPaintVorbereitung[lineNumbers.Length - 1], lineNumbers[lineNumbers.Length - 1]);
									int endIndex = JMJABDOLBGAEFNJJPILOBNBFKMIBOFBCFFDG(lineNumbers, comment.ZeilenNrEnde, 0, lineNumbers.Length - 1);
									int lineCount;
									if (endIndex >= 0 && endIndex < lineNumbers.Length)
									{
										lineCount = MathBase.Min(endIndex, lineNumbers.Length);
									}
									else
									{
										lineCount = lineNumbers.Length;
									}
									// Only the line where the comment opens starts at its recorded
									// column; continuation lines start at 0.
									int startColumn = comment.ZeilenNrStart < lineNumber ? 0 : comment.PositionInZeileStart;

									// A comment ending below the view is coloured to the end of
									// the last visible line. Otherwise the end marker's length
									// minus one is added. Example: PositionInZeileEnde 12 and
									// endMarkerLength 2 give 13.
									int endColumn = comment.ZeilenNrEnde > lineNumbers[lineNumbers.Length - 1] ? AlleZeilenFuerPaintVorbereitung[lineNumbers.Length - 1].Length : comment.PositionInZeileEnde + endMarkerLength - 1;

									if (comment.commentTypStart == CommentTyp.InlineStart)
									{
										GIEJPPMJBLHHALKJEPPCPBDMJALANNIEACLD(lineNumbers, lineNumber, comment.ZeilenNrEnde, startColumn, endColumn, PaintTypes.PaintType.EJKIGFMGPEMAJFLAOHMJFIILEFJKNCNPAHM, true, AlleZeilenFuerPaintVorbereitung, ref primaryFormats, ref secondaryFormats, ref errorFormats);
									}
									else if (comment.commentTypStart == CommentTyp.Start)
									{
										int startLine = lineNumber > comment.ZeilenNrStart ? MathBase.Max(lineNumbers[0] - 1, comment.ZeilenNrStart) : lineNumber;

										// Block colouring runs only when the end line's visible
										// index is above 1, or when the end is off screen in a
										// view of two or more lines.
										if (lineCount > 1)
										{
											if (!HighlightModelBlock(lineNumbers, comment, i, endIndex, AlleZeilenFuerPaintVorbereitung, ref primaryFormats, ref secondaryFormats, ref errorFormats))
											{
												GIEJPPMJBLHHALKJEPPCPBDMJALANNIEACLD(lineNumbers, startLine + 1, comment.ZeilenNrEnde, startColumn, comment.ZeilenNrEnde > lineNumbers.Length - 1 ? endColumn : 0, PaintTypes.PaintType.KJOLAILGNLFAJIELILJGNMHDCIPEDLBLGHHL, true, AlleZeilenFuerPaintVorbereitung, ref primaryFormats, ref secondaryFormats, ref errorFormats);
											}
											// Record where the block ends in the visible lines so
											// that dollar lines inside it are not coloured as
											// directives. An end index of -1 means the end is not
											// visible, so the whole view counts as inside.
											lastBlockIndex = endIndex == -1 ? lineNumbers.Length : endIndex;
										}
									}
									else
									{
										GIEJPPMJBLHHALKJEPPCPBDMJALANNIEACLD(lineNumbers, lineNumber, comment.ZeilenNrEnde, startColumn, endColumn, PaintTypes.PaintType.LJPNOILEHLABHKPHEJDHHPMLMEPNALIIIAFI, true, AlleZeilenFuerPaintVorbereitung, ref primaryFormats, ref secondaryFormats, ref errorFormats);
									}

									continueWithComment = false;
									// When this is the last comment, or the current line already
									// lies past the next comment's end, the test below compares
									// the next comment against the end line of the finished
									// comment.
									if (commentIndex >= NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO.Count - 1 || lineNumber > NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO[commentIndex + 1].ZeilenNrEnde)
									{
										lineNumber = comment.ZeilenNrEnde;
									}
									if (i <= lineNumbers.Length - 1)
									{
										commentIndex++;
										if (commentIndex >= NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO.Count)
										{
											hasComment = false;
										}
										else
										{
											// A further comment that opens on the line just
											// handled is processed in the same pass without
											// advancing i. After the reassignment above, that line
											// can be the end line of a multi-line comment.
											if (NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO[commentIndex].ZeilenNrStart == lineNumber)
											{
												comment = NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO[commentIndex];
												continueWithComment = true;
											}
										}
									}
									else
									{
										hasComment = false;
									}
									// do not increment i within  a multiline comment, continue on the same line, continue with lineNumber = comment.ZeilenNrEnde
									if (!continueWithComment)
									{
										if (comment.commentTypStart == CommentTyp.InlineStart || comment.commentTypStart == CommentTyp.Start)
										{
											if (comment.ZeilenNrEnde > comment.ZeilenNrStart)
											{
												// Jump i to the visible index of the comment's end
												// line. The for loop's i++ then moves past that
												// line, so it is not scanned again. Max keeps i from
												// moving backwards if the search lands earlier.
												i = MathBase.Max(i, MLCCGLDDKGBCLCNOHCBFCKLKCDLLFOHHPLIC(lineNumbers, comment.ZeilenNrEnde, 0, lineNumbers.Length - 1));
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Colours element descriptions for one document line. The declaration's list is indexed by
		/// the line's offset from symbolLine, and each entry holds (start, end) column pairs. An
		/// offset outside the list, or a null entry, colours nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void HighlightElementDescriptions(DeklarationsInformationenStruct declaration, int[] lineNumbers, int lineNumber, int symbolLine, int index, List<string> AlleZeilenFuerPaintVorbereitung, ref StaticCpForProGui.RangeList<PaintTypes.PaintType>[] primaryFormats, ref StaticCpForProGui.RangeList<PaintTypes.PaintType>[] secondaryFormats, ref StaticCpForProGui.RangeList<FixedNormalErrorType>[] errorFormats)
		{
			if (lineNumber - symbolLine >= declaration.PositionElementDescriptionZeileStartEnde.Count || lineNumber - symbolLine < 0)
			{
				return;
			}
			if (declaration.PositionElementDescriptionZeileStartEnde[lineNumber - symbolLine] != null)
			{
				foreach (Tuple<int, int> range in declaration.PositionElementDescriptionZeileStartEnde[lineNumber - symbolLine])
				{
					GIEJPPMJBLHHALKJEPPCPBDMJALANNIEACLD(lineNumbers, lineNumber, lineNumber, range.Item1, range.Item2, PaintTypes.PaintType.BLAOPEMECMDDEJNHOIOPHGAIKFIAGDAJOHHN, true, AlleZeilenFuerPaintVorbereitung, ref primaryFormats, ref secondaryFormats, ref errorFormats);
				}
			}
		}

		/// <summary>
		/// Colours a declaration's description and its element definition span in the visible
		/// lines, then the element descriptions inside that span. Line positions in the declaration
		/// are offsets from symbolLine.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void PKHPCNJPLCBMEELIJADLAEALKPEPICNJBMKK(EditorViews.EditorCanvas view, DeklarationsInformationenStruct declaration, int baseLine, int[] lineNumbers, int index, List<string> AlleZeilenFuerPaintVorbereitung, ref StaticCpForProGui.RangeList<PaintTypes.PaintType>[] primaryFormats, ref StaticCpForProGui.RangeList<PaintTypes.PaintType>[] secondaryFormats, ref StaticCpForProGui.RangeList<FixedNormalErrorType>[] errorFormats)
		{
			if (lineNumbers.Length == 0)
			{
				return;
			}
			int symbolLine = baseLine + declaration.ZeileDeklarationsSymbolRel;
			int startIndex = 0;
			// Nothing is coloured when the declaration has no definitions end, or when it ends
			// before view.MBGKEAMPONBBBJEADHLKKFMKNCAKJBECOEMO.
			if (declaration.PositionElementeDefinitionsEnde == null || symbolLine + declaration.PositionEndeDeklaration.Item1 < view.MBGKEAMPONBBBJEADHLKKFMKNCAKJBECOEMO)
			{
				return;
			}
			int endIndex;
			var descriptionPosition = declaration.PositionDescriptionStartEndeInSymbolZeile;
			// Item1 is the line offset, and Item2 and Item3 are the columns. A negative offset
			// means there is no description.
			if (descriptionPosition != null && descriptionPosition.Item1 >= 0)
			{
				int descriptionLine = symbolLine + descriptionPosition.Item1;
				var isVisible = lineNumbers.Contains(descriptionLine);
				if (isVisible)
				{
					GIEJPPMJBLHHALKJEPPCPBDMJALANNIEACLD(lineNumbers, descriptionLine, descriptionLine, descriptionPosition.Item2, descriptionPosition.Item3, PaintTypes.PaintType.JDIACJPGIHJEJMHOPOHGDMFJLMMOKGCLMHGL, true, AlleZeilenFuerPaintVorbereitung, ref primaryFormats, ref secondaryFormats, ref errorFormats);
				}
			}
			var definitionsStart = declaration.PositionElementeDefinitionsStart;
			if (definitionsStart != null && declaration.PositionElementeDefinitionsEnde != null && definitionsStart.Item1 >= 0)
			{
				var definitionsEnd = declaration.PositionElementeDefinitionsEnde;
				int startColumn = 0;
				// A span opening above the view is coloured from the start of the first visible
				// line.
				if (symbolLine + definitionsStart.Item1 < lineNumbers[0])
				{
					startIndex = 0;
					startColumn = 0;
				}
				else
				{
					int foundStart = BinarySearchCompare.ODDIICDFODMMBFDFHHDEHCCHKPKOGEDMKANM(lineNumbers, symbolLine + definitionsStart.Item1, 0, lineNumbers.Length - 1, false);
					if (foundStart >= lineNumbers.Length)
					{
						return;
					}
					// A negative search result is clamped to index 0.
					startIndex = MathBase.Max(0, foundStart);
					startColumn = definitionsStart.Item2;
				}
				if (startIndex >= lineNumbers.Length)
				{
					return;
				}
				int endColumn;
				// A span ending below the view is coloured to the end of the last visible line.
				if (symbolLine + definitionsEnd.Item1 > lineNumbers[lineNumbers.Length - 1])
				{
					endIndex = lineNumbers.Length - 1;
					endColumn = AlleZeilenFuerPaintVorbereitung[lineNumbers.Length - 1].Length;
				}
				else
				{
					int foundEnd = MLCCGLDDKGBCLCNOHCBFCKLKCDLLFOHHPLIC(lineNumbers, symbolLine + definitionsEnd.Item1, 0, lineNumbers.Length - 1);
					endIndex = MathBase.Min(lineNumbers.Length - 1, foundEnd);
					if (endIndex < 0)
					{
						return;
					}
					// The inclusive end column becomes exclusive: Item2 of 7 gives 8. When the
					// found line is not the end line itself, the whole found line is coloured.
					if (symbolLine + definitionsEnd.Item1 == lineNumbers[endIndex])
					{
						endColumn = definitionsEnd.Item2 + 1;
					}
					else
					{
						endColumn = AlleZeilenFuerPaintVorbereitung[endIndex].Length;
					}
				}
				// A single-line span is coloured only when that visible line lies inside the span.
				if (startIndex < endIndex || (startIndex == endIndex && startIndex < lineNumbers.Length && symbolLine + definitionsStart.Item1 <= lineNumbers[startIndex] && symbolLine + definitionsEnd.Item1 >= lineNumbers[startIndex]))
				{
					GIEJPPMJBLHHALKJEPPCPBDMJALANNIEACLD(lineNumbers, lineNumbers[startIndex], lineNumbers[endIndex], startColumn, endColumn, PaintTypes.PaintType.BFPLNGFMBIFNMBCLGJANCPELDGLOBOEAPOEFC, true, AlleZeilenFuerPaintVorbereitung, ref primaryFormats, ref secondaryFormats, ref errorFormats);
					if (declaration.PositionElementDescriptionZeileStartEnde.Count > 0)
					{
						for (int k = startIndex; k <= endIndex; k++)
						{
							HighlightElementDescriptions(declaration, lineNumbers, lineNumbers[k], symbolLine, index, AlleZeilenFuerPaintVorbereitung, ref primaryFormats, ref secondaryFormats, ref errorFormats);
						}
					}
				}
			}
		}

		/// <summary>
		/// Colours each bracket, one character wide, by its nesting level. Only visible lines that
		/// fall within the cached bracket lines starting at MAHPGLPMHCKPDKLJPGGDHOAIPMEANNENPILL
		/// are coloured.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void BEOGHAEFABFJDEBKNFHGFONJJKANCCHLJJMO(int[] lineNumbers, List<string> AlleZeilenFuerPaintVorbereitung, ref StaticCpForProGui.RangeList<PaintTypes.PaintType>[] primaryFormats, ref StaticCpForProGui.RangeList<PaintTypes.PaintType>[] secondaryFormats, ref StaticCpForProGui.RangeList<FixedNormalErrorType>[] errorFormats)
		{
			if (lineNumbers.Length == 0)
			{
				return;
			}
			int firstLine = MathBase.Max(MAHPGLPMHCKPDKLJPGGDHOAIPMEANNENPILL, lineNumbers[0]);
			int lastLine = MathBase.Min(MAHPGLPMHCKPDKLJPGGDHOAIPMEANNENPILL + MAMPNADBPLLPIAEPLCLMMCCOGPBKNHIECDNJ.Count - 1, lineNumbers[lineNumbers.Length - 1]);
			// Clamps so the palette index below cannot pass the palette's end.
			JANFMHHBEPLGCBHDOIPOLDNLFJONEKNMKFFB = MathBase.Min(PaintTypes.GHOFFNGLJFKCAGKJOGNNEBDAGOLOMPNLOEBA.Length - 1, JANFMHHBEPLGCBHDOIPOLDNLFJONEKNMKFFB);
			for (int line = firstLine; line <= lastLine; line++)
			{
				List<KlammerPositionUndEbeneStruct> brackets = MAMPNADBPLLPIAEPLCLMMCCOGPBKNHIECDNJ[line - MAHPGLPMHCKPDKLJPGGDHOAIPMEANNENPILL];
				for (int k = 0; k < brackets.Count; k++)
				{
					KlammerPositionUndEbeneStruct bracket = brackets[k];
					if (bracket.KlammerEbene < PaintTypes.GHOFFNGLJFKCAGKJOGNNEBDAGOLOMPNLOEBA.Length)
					{
						// Colours count back from JANFMHHBEPLGCBHDOIPOLDNLFJONEKNMKFFB by level;
						// for example, 3 with level 1 gives palette[2]. Levels at or beyond the
						// palette length stay uncoloured.
						GIEJPPMJBLHHALKJEPPCPBDMJALANNIEACLD(lineNumbers, line, line, bracket.KlammerPositionInZeile, bracket.KlammerPositionInZeile + 1, PaintTypes.GHOFFNGLJFKCAGKJOGNNEBDAGOLOMPNLOEBA[JANFMHHBEPLGCBHDOIPOLDNLFJONEKNMKFFB - bracket.KlammerEbene], true, AlleZeilenFuerPaintVorbereitung, ref primaryFormats, ref secondaryFormats, ref errorFormats);
					}
				}
			}
		}
	}
}
