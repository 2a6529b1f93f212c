using System;
using System.Text;
using Eto.Forms;

namespace TextEditing
{
	partial class DocumentTab : WorkspaceCore.TextPassBase
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void EEAHDODKEAGFGFEGOAOGHOBDCDOIDPBAFHCL(GmsManager.EventPositionUndKeyOderChar eventInfo)
		{
			try
			{
				var mouseArgs = (MouseEventArgs)eventInfo.EventArgs;
				//
				HLOEFAFFDKIJCCDDLINFLLJKKACIMBINKADO(mouseArgs);
				// Focus is taken after the click is handled so that key input goes to the editor.
				DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Focus();
			}
			catch (Exception ex)
			{
				AppShell.ErrorLog.bdt(ex,
					"Error 14906a", this, GmsManager.Severity.Normal);
			}//End Try
		}//End Function

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void LLOACLLIOLAAJEAKBIOFNIMBHHJBIJFCJIDA(GmsManager.EventPositionUndKeyOderChar eventInfo)
		{
			try
			{
				var mouseArgs = (MouseEventArgs)eventInfo.EventArgs;
				//
				DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MEJJGOEGCMGFFDFCJKEKIMHLNAJAHOBDMPFA().PNPPDBCECBJPJEBKCCJOMNFLPLIKMPCGONPI(
					mouseArgs,
					GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.OS ? eventInfo.CommandPressed : eventInfo.ControlPressed);
				// The error flag is reset on every press, so the catch below reports only the
				// first failure after each press.
				DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MDJLBHHNLGOMLPAPCMBNNHDAHFFHCPLONJHD = GmsManager.ErrorType.none;
				//
				if (
					(
					mouseArgs.Buttons == MouseButtons.Primary
					) && (
					DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.AIDJHMIIFKHDOACALLDCODCDLAGKDLLGCHGE == false
					)
					)
				{
					//
					EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.BHBJCHNOECIODHBKIGDBIAALILDJPNJDHMBJ(mouseArgs.X);
					GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = AMGNDFCIPABOKJHGJPIGMJBNEFNEBNNBGMIO(
						DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM,
						DNPJINGJBNJKEKHMBDAOMDMCOOICDBJCGPEI(mouseArgs.Y)
						);
					// The line index is clamped to 0 through Count - 1, so a click below the last
					// line or above the first still lands on an existing line.
					GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = GmsManager.MathBase.Max(GmsManager.MathBase.Min(
						GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA, this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1), 0);
					// Enabled while the primary button is held and disabled again on release.
					DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.ELKKCGPLHMBCNEIELEOGMAPDGIICAEKEJPHO.Enabled = true;
					//
				}//End If
				//
			}
			catch (Exception ex)
			{
				// Once the flag has been set, later exceptions are not reported again until the
				// next press clears it.
				if (DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MDJLBHHNLGOMLPAPCMBNNHDAHFFHCPLONJHD == GmsManager.ErrorType.none)
				{
					DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.MDJLBHHNLGOMLPAPCMBNNHDAHFFHCPLONJHD = GmsManager.ErrorType.EventError;
					AppShell.ErrorLog.bdt(ex,
						"Error 14908a", this, GmsManager.Severity.Normal);
				}//End If
			}//End Try
		}//End Function

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void AHCBOJALDCCAOMLMBEBENBPPEKHOALDMADGO(GmsManager.EventPositionUndKeyOderChar eventInfo)
		{
			try
			{
				if (
					CMKAFHLIOLKIIBLAFMAJOLGAPEIHCEDKKFJI()
					)
				{
					//
					var mouseArgs = (MouseEventArgs)eventInfo.EventArgs;
					//
					if (
						(
						DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.OJOIINCBGFEAOLLKNFECJHLNHMBMKBBOJEPC == false
						) && (
						DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.JGGEOEJDGEMAIJCLBEJOLOPALGPEGAPCBPOC == false
						)
						)
					{
						// Drag selection runs only when neither of these two states is active;
						// Shift is passed through to extend the selection.
						JJJCCMMCKLMPDBBKJAJAIICOBFEEMMPLNMHI(ref mouseArgs, eventInfo.ShiftPressed);
					}//End If
					//
				}//End If
			}
			catch (Exception ex)
			{
				AppShell.ErrorLog.bdt(ex,
					"Error 14909a", this, GmsManager.Severity.Normal);
			}//End Try
		}//End Function

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void FFNLEMMOKJBHACNMFEIOOMEEGIIICCAKEKCG(GmsManager.EventPositionUndKeyOderChar eventInfo)
		{
			try
			{
				//
				var mouseArgs = (MouseEventArgs)eventInfo.EventArgs;
				//
				this.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.ELKKCGPLHMBCNEIELEOGMAPDGIICAEKEJPHO.Enabled = false;
				//
				if (
					CMKAFHLIOLKIIBLAFMAJOLGAPEIHCEDKKFJI()
					)
				{
					DKLGFPNPOEGHNJBEBADMEHMPBCCBNOEDMMEN(mouseArgs);
				}//End If
				//
			}
			catch (Exception ex)
			{
				AppShell.ErrorLog.bdt(ex,
					"Error 14910a", this, GmsManager.Severity.Normal);
			}//End Try
		}//End Function

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal string JIGKFAKCPEMJFFMMEEIBMEMAPEDAIFKGBBIN(bool isBlock, bool setCaret, bool isCut)
		{
			StringBuilder TextFuerZwischenAblage;
			//
			OIONAHDHNBFICAOPCKABMFGAJHNDMMFOCLLF(isBlock,
				out int startLine,	//start line
				out int stopLine,	//stop line
				out int startCharacter,	//start character
				out int stopCharacter	//stop character
				);
			//
			TextFuerZwischenAblage = new StringBuilder();
			var lines = this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.CBNFICNBKDHNHPMBKDFDDHOABJPHAAKGAFBH(
				startLine, stopLine - startLine + 1);
			var firstLine = startLine;
			var lastLine = stopLine;
			// From here startLine and stopLine index into the fetched lines list, which begins at
			// the first selected line; firstLine and lastLine keep the document line numbers.
			stopLine -= startLine;
			startLine = 0;
			//
			if (isBlock)
			{
				for (var lineIndex = 0; lineIndex <= stopLine; lineIndex++)
				{
					var line = lines[lineIndex];
					var builder = new StringBuilder();
					//
					if (line.Length >= startCharacter)
					{
						// A stop before the line end takes the text between the two columns; a
						// negative length is clamped to zero.
						if (stopCharacter < line.Length)
						{
							builder.Append(lines[lineIndex].Substring(startCharacter, GmsManager.MathBase.Max(
								GmsManager.MathBase.Max(stopCharacter, 0) - startCharacter, 0)));
						}
						else if (stopCharacter == line.Length)
						{
							builder.Append(lines[lineIndex].Substring(startCharacter));
						}
						else
						{
							// Pads past the line end so every block row has the same width:
							// startCharacter 2, stopCharacter 8 on a 5-character line gives 3
							// characters plus 3 spaces.
							builder.Append(lines[lineIndex].Substring(startCharacter) + "".PadRight(stopCharacter - line.Length));
						}//End If
					}
					else
					{
						//Fill with spaces if necessary
						builder.Append("".PadRight(stopCharacter - startCharacter));
					}//End If
					//
					if (lineIndex < stopLine)
					{
						// Rows are separated by "\r" only, with no break after the last row.
						builder.Append('\r');
					}//End If
					TextFuerZwischenAblage.Append(builder);
				}//Next
				//
				this.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.FFNKIMHBBHAJAKBBGAGHHICKDNPNLOFDMLND =
					TextFuerZwischenAblage;
				// The shared buffer is marked as a block, so a later paste can insert it as a
				// rectangle rather than as lines.
				this.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IEHAKGFFLMOKCPDBMPPDAGEILIFKMALLDCEP =
					GmsManager.ZeichenInZwischenAblageTyp.BlockFormat;
				var blockClipboard = new Clipboard();
				//
				if (isCut == false)
				{
					// Copy returns the text and leaves the system clipboard alone; only a cut
					// writes to it and then returns an empty string.
					return TextFuerZwischenAblage.ToString();
				}//End If
				// The clipboard is written through the UI thread.
				GmsManager.ThreadingExtensions.SyncWithUI(
					this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA,
					() => blockClipboard.Text = TextFuerZwischenAblage.ToString().Replace("\r", Environment.NewLine));
				return "";
			}//End If
			//
			if (isCut)
			{
				// A cut first clears the buffer kind; it is set to whole-line cut only when no
				// characters are selected.
				this.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IEHAKGFFLMOKCPDBMPPDAGEILIFKMALLDCEP =
					GmsManager.ZeichenInZwischenAblageTyp.none;
			}//End If
			//
			for (var lineIndex = startLine; lineIndex <= stopLine && lineIndex < lines.Count; lineIndex++)
			{
				var line = lines[lineIndex];
				int from;
				int to;
				//
				if (
					(stopLine == startLine) && (
					stopCharacter == startCharacter
					))
				{
					//nothing selected: whole line
					if (lastLine < this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1)
					{
						// An empty-selection copy takes the whole line, and the appended empty
						// entry lets the line break below be added so the copied text ends with
						// "\r".
						lines.Add("");
						from = 0;
						to = line.Length;
						// The selection is widened to run from the caret line to the start of the
						// next line; stopLine grows with it, so the loop runs once more over the
						// empty entry added above.
						lastLine = firstLine + 1;
						stopLine = startLine + 1;
						startCharacter = 0;
						stopCharacter = 0;
						if (setCaret)
						{
							POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = firstLine;
							GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = lastLine;
							MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = from;
							EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = 0;
							KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = 0;
						}//End If
					}
					else
					{
						from = 0;
						to = line.Length;
						if (setCaret)
						{
							MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = from;
							EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = to;
							KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = to;
							POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = firstLine;
							GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = firstLine;
						}//End If
					}//End If
					//
					if (isCut)
					{
						this.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IEHAKGFFLMOKCPDBMPPDAGEILIFKMALLDCEP =
							GmsManager.ZeichenInZwischenAblageTyp.GanzeZeileCut;
					}//End If
				}
				else
				{
					from = lineIndex == startLine ? startCharacter : 0;
					to = lineIndex == stopLine ? stopCharacter : line.Length;
				}//End If
				//
				var part = line.Substring(from,
					GmsManager.MathBase.Max(GmsManager.MathBase.Min(to, line.Length), 0) - from);
				//
				if (
					(
					lineIndex < stopLine
					) || (
					(stopLine == startLine) && (stopCharacter == startCharacter) && (stopLine == lines.Count)
					) || (
					(lineIndex == stopLine) && (stopLine > startLine) && (stopCharacter == line.Length) && (line.Length > 0)
					))
				{
					part += "\r";
				}//End If
				TextFuerZwischenAblage.Append(part);
			}//Next
			//
			this.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.FFNKIMHBBHAJAKBBGAGHHICKDNPNLOFDMLND =
				TextFuerZwischenAblage;
			//
			if (isCut == false)
			{
				return TextFuerZwischenAblage.ToString();
			}//End If
			//
			var clipboard = new Clipboard();
			// An empty cut leaves the system clipboard unchanged.
			if (string.IsNullOrEmpty(TextFuerZwischenAblage.ToString()))
			{
				return "";
			}//End If
			GmsManager.ThreadingExtensions.SyncWithUI(
				this.DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA,
				() => clipboard.Text = TextFuerZwischenAblage.ToString().Replace("\r", Environment.NewLine));
			return "";
		}//End Function

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string GGMDPIGBNHEIFOFLPCMOMKFBOKMNEEBGJGFL(string text, string insert, int position)
		{
			var builder = new StringBuilder();
			//
			if (text != "")
			{
				// When text is empty, position must be 0, because Substring(position) below throws
				// for any other value.
				builder.Append(text.Substring(0, position));
			}//End If
			//
			builder.Append(insert);
			builder.Append(text.Substring(position));
			//
			return builder.ToString();
		}//End Function

	}//End Class
}//End Namespace
