using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;

using Eto.Forms;

namespace TextEditing
{
    internal partial class DocumentTab : WorkspaceCore.TextPassBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FJIPCMAIJFDHGFKMAICLABFNLAOMJFCDBILP(
            int Line_Cursor, int Line_Delete_1, int Line_Delete_2
            , int Column_Delete_1, int Column_Delete_2
            , KeyEventRelEnum keyEventRelEnum
            , bool useCopyClipboard
            , GmsManager.ReplaceType replaceType
            , bool recordEdit
            , bool groupEdit
       )
        {
            // Reduced by the column difference only, even when the range spans several lines.
            this.PFCBPLBGJPJICBIBJDGJEJIBBLEAPIDIMMOM -= Column_Delete_2 - Column_Delete_1;
            this.OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ = new StringBuilder();

            // The range starts at column 0 and reaches the end of the last line, so whole lines
            // go. Line_Delete_1 is kept and emptied instead of removed, which leaves at least one
            // line in place.
            if (Column_Delete_1 == 0 && Column_Delete_2 >= this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Delete_2].Length)
            {
                for (int CommonHeadLengthLoopPos = Line_Delete_1;
                    CommonHeadLengthLoopPos <= Line_Delete_2; CommonHeadLengthLoopPos++)
                {
                    // Recorded lines are joined with "\r" and carry no separator after the final
                    // line.
                    this.OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ.Append(
                        this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[CommonHeadLengthLoopPos] +
                        (CommonHeadLengthLoopPos < Line_Delete_2 ? "\r" : ""));
                }
                this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.EJGJOLJJOFCDGJALGJACOGMEELBFIADJIGIH(Line_Delete_1, Line_Delete_2 - Line_Delete_1);
                this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Delete_1] = string.Empty;
            }
            else
            {
                string SBLeftBeforeChar = this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Delete_1].Substring(0, Column_Delete_1);
                // An end at or past the line length leaves no tail to keep.
                string SBRightAfterChar = Column_Delete_2 < this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Delete_2].Length
                    ? this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Delete_2].Substring(Column_Delete_2)
                    : "";

                if (Line_Delete_1 == Line_Delete_2)
                {
                    if (Column_Delete_2 >= this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Delete_1].Length)
                    {
                        this.OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ.Append(
                            this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Delete_1].Substring(Column_Delete_1));
                    }
                    else
                    {
                        this.OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ.Append(
                            this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Delete_1].Substring(Column_Delete_1, Column_Delete_2 - Column_Delete_1));
                    }
                }
                else
                {
                    // A start at or past the line end contributes nothing from the first line
                    // except the line break.
                    string SBLeftAfterChar = Column_Delete_1 < this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Delete_1].Length
                        ? this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Delete_1].Substring(Column_Delete_1)
                        : "";
                    this.OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ.Append(SBLeftAfterChar + "\r");

                    // Lines strictly between the first and last are recorded whole. This runs only
                    // when at least one such line exists.
                    if (Line_Delete_2 > Line_Delete_1 + 1)
                    {
                        this.OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ.Append(string.Join("\r",
                            this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.CBNFICNBKDHNHPMBKDFDDHOABJPHAAKGAFBH(
                                Line_Delete_1 + 1, Line_Delete_2 - Line_Delete_1 - 1)) + "\r");
                    }

                    string SBRightBeforeChar = this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Delete_2].Substring(0,
                        GmsManager.MathBase.Min(Column_Delete_2, this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Delete_2].Length));
                    this.OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ.Append(SBRightBeforeChar);
                }

                // Removes Line_Delete_2 - Line_Delete_1 lines after the first. The first line is
                // then rebuilt from the text before the start column plus the text after the end
                // column on the last line.
                this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.EJGJOLJJOFCDGJALGJACOGMEELBFIADJIGIH(Line_Delete_1 + 1, Line_Delete_2 - Line_Delete_1);
                this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Delete_1] = new StringBuilder(SBLeftBeforeChar + SBRightAfterChar).ToString();
            }

            // Grows by the number of lines spanned by the deletion.
            this.GPLMIIHLPCOPOCOFIEMGCMBFENNHLBIFJIEL += Line_Delete_2 - Line_Delete_1;
            this.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = Line_Delete_1;
            this.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = this.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
            this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = Column_Delete_1;
            this.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
            this.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;

            // A clipboard-driven delete is not recorded here. The caller is left to record it.
            if (!useCopyClipboard)
            {
                KCONKCOEDLBLHBOBFEHCHIIGKCFNNEIIFDJL(
                    recordEdit, replaceType,
                    GmsManager.EditType.Deleted, Line_Delete_1, Column_Delete_1,
                    this.OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ.ToString(), "", groupEdit);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GBNPOHOGEJGJHEEKHKGBFLHBKPCIHLIGBOJA(
            int Line_Replace_1, int Line_Replace_2
            , int Column_Replace_1, int Column_Replace_2
            , ref string[] NewLineStrings, ref string NewLine
            , GmsManager.ReplaceType replaceType
            , bool recordEdit, bool groupEdit)
        {
            if (Line_Replace_1 > this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1)
            {
                // Example: with 3 lines (last index 2) and Line_Replace_1 = 5, this makes 5 - 2 =
                // 3 empty lines. This padding makes the index used below exist.
                string[] PaddingLines = new string[Line_Replace_1 - (this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1)];
                for (int PaddingLoopPos = 0; PaddingLoopPos < PaddingLines.Length; PaddingLoopPos++)
                {
                    PaddingLines[PaddingLoopPos] = string.Empty;
                }
                this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.EJHAFPKIJNDDLKFIILEAGEPPPEIIGIIBNPEK(PaddingLines.ToList());
            }

            // A start column past the line end is clamped to the line length. When the range is on
            // one line, the end column is pulled along so the range becomes zero-width and nothing
            // is deleted.
            if (Column_Replace_1 > this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Replace_1].Length)
            {
                Column_Replace_1 = this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Replace_1].Length;
                if (Line_Replace_1 == Line_Replace_2)
                {
                    Column_Replace_2 = Column_Replace_1;
                }
            }

            // The insert column is taken after the clamp and before any deletion. The history
            // entry at the end therefore points at the clamped start of the replaced range.
            int InsertColumn = Column_Replace_1;

            if (Line_Replace_1 != Line_Replace_2)
            {
                // Passing true for useCopyClipboard stops the delete from recording its own
                // Deleted entry. The removed text stays in the shared builder and is recorded at
                // the end of this method as the old text of one Inserted entry, so undo sees a
                // single replace.
                FJIPCMAIJFDHGFKMAICLABFNLAOMJFCDBILP(this.IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM,
                    Line_Replace_1, Line_Replace_2, Column_Replace_1, Column_Replace_2,
                    KeyEventRelEnum.None, true, replaceType, recordEdit, groupEdit);
            }
            else if (Column_Replace_1 != Column_Replace_2)
            {
                // Same as the multi-line case: this call only fills the builder with the removed
                // text and does not record it.
                FFBJPJNNFOGFBBOHGOFIPBHBGEFGKMBEKCND(Line_Replace_1, Line_Replace_2, Column_Replace_1, Column_Replace_2,
                    KeyEventRelEnum.None, true, replaceType, recordEdit, groupEdit);
            }

            string SBHeadBeforeChar;
            string SBHeadAfterChar;
            if (Column_Replace_1 < this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Replace_1].Length)
            {
                SBHeadBeforeChar = this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Replace_1].Substring(0, Column_Replace_1);
                SBHeadAfterChar = this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Replace_1].Substring(Column_Replace_1);
            }
            else
            {
                SBHeadBeforeChar = this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Replace_1];
                SBHeadAfterChar = "";
            }

            // Example: inserting 3 strings at line 4 gives LastLine = 6.
            int LastLine = Line_Replace_1 + NewLineStrings.Length - 1;

            string FirstLineString = NewLineStrings[0];
            // Only the first new string is processed relative to the kept head's length. Later
            // strings start at column 0.
            ABGMBHFBNCBHBCCDHJGCEFBABAEMBOGMKDLM(SBHeadBeforeChar.Length, ref FirstLineString);
            NewLineStrings[0] = FirstLineString;
            this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Replace_1] = new StringBuilder(SBHeadBeforeChar + NewLineStrings[0]).ToString();

            for (int CommonHeadLengthLoopPos = 1; CommonHeadLengthLoopPos < NewLineStrings.Length; CommonHeadLengthLoopPos++)
            {
                string LineString = NewLineStrings[CommonHeadLengthLoopPos];
                ABGMBHFBNCBHBCCDHJGCEFBABAEMBOGMKDLM(0, ref LineString);
                NewLineStrings[CommonHeadLengthLoopPos] = LineString;
            }

            // When the target is not the last line, the tail joined to the last new string is
            // placed after Line_Replace_1 and the middle strings go in front of it. On the last
            // line, the middle strings and then the tail are handled at the end of the list.
            if (Line_Replace_1 != this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1)
            {
                this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.PKBKIAGJGIEJOCHKDHELNCFNBMDKJOFOFFBF(Line_Replace_1 + 1,
                    new StringBuilder(NewLineStrings[NewLineStrings.Length - 1] + SBHeadAfterChar).ToString());
                // Middle strings are those between the first and the last. With only one or two
                // strings there are none.
                if (NewLineStrings.Length > 2)
                {
                    this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.APLAAIIMABHHKBFBMLCCJNLMLFKLCHDLCHEG(Line_Replace_1 + 1,
                        NewLineStrings.ToList().GetRange(1, NewLineStrings.Length - 2));
                }
            }
            else
            {
                if (NewLineStrings.Length > 2)
                {
                    this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.EJHAFPKIJNDDLKFIILEAGEPPPEIIGIIBNPEK(
                        NewLineStrings.ToList().GetRange(1, NewLineStrings.Length - 2));
                }
                this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.HIGCPKKPCAGFHLMBFBBPBEOGELHEAEEGDBHN(
                    new StringBuilder(NewLineStrings[NewLineStrings.Length - 1] + SBHeadAfterChar).ToString());
            }

            // The processed strings are returned to the caller joined with "\r", the same
            // separator used for recorded deletions.
            NewLine = string.Join("\r", NewLineStrings);

            this.EKGHLKIPIOCHPJBAIADFLHMOCIENBGGDEHHK += LastLine - Line_Replace_1;
            // The caret and the selection ends move to the last inserted line.
            this.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = Line_Replace_1 + NewLineStrings.Length - 1;
            this.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = this.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
            // The column is the length of the last new string alone.
            this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = NewLineStrings[NewLineStrings.Length - 1].Length;
            this.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
            this.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;

            KCONKCOEDLBLHBOBFEHCHIIGKCFNNEIIFDJL(recordEdit, replaceType,
                GmsManager.EditType.Inserted, Line_Replace_1, InsertColumn,
                this.OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ.ToString(), NewLine, groupEdit);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FFBJPJNNFOGFBBOHGOFIPBHBGEFGKMBEKCND(
            int Line_Delete_1, int Line_Delete_2
            , int Column_Delete_1, int Column_Delete_2
            , KeyEventRelEnum keyEventRelEnum
            , bool useCopyClipboard
            , GmsManager.ReplaceType replaceType
            , bool recordEdit, bool groupEdit)
        {
            // A zero-width range means a single key press. Delete widens the end by one character,
            // or wraps to column 0 of the next line when the caret sits at the line end. Backspace
            // moves the start back the same way. At either edge of the document nothing is deleted
            // and nothing is recorded.
            if (Column_Delete_2 == Column_Delete_1)
            {
                if (keyEventRelEnum == KeyEventRelEnum.Delete)
                {
                    if (Column_Delete_2 < this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Delete_2].Length)
                    {
                        Column_Delete_2++;
                    }
                    else if (Line_Delete_2 < this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1)
                    {
                        Line_Delete_2++;
                        Column_Delete_2 = 0;
                    }
                    else
                    {
                        return;
                    }
                }
                else if (keyEventRelEnum == KeyEventRelEnum.BackSpace)
                {
                    if (Column_Delete_1 != 0)
                    {
                        Column_Delete_1--;
                    }
                    else if (Line_Delete_1 != 0)
                    {
                        Line_Delete_1--;
                        Column_Delete_1 = this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Delete_1].Length;
                    }
                    else
                    {
                        return;
                    }
                }
            }
            else if (Column_Delete_2 > this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Delete_2].Length)
            {
                Column_Delete_2 = this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Delete_2].Length;
            }

            if (Line_Delete_1 != Line_Delete_2)
            {
                FJIPCMAIJFDHGFKMAICLABFNLAOMJFCDBILP(this.IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM,
                    Line_Delete_1, Line_Delete_2, Column_Delete_1, Column_Delete_2,
                    keyEventRelEnum, useCopyClipboard, replaceType, recordEdit, groupEdit);
                return;
            }

            this.PFCBPLBGJPJICBIBJDGJEJIBBLEAPIDIMMOM -= Column_Delete_2 - Column_Delete_1;

            string SBLeftBeforeChar = this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Delete_1].Substring(0, Column_Delete_1);
            // The end is capped at the line length so Substring stays in range.
            int DeleteEndColumn = GmsManager.MathBase.Min(Column_Delete_2, this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Delete_2].Length);
            string SBRightAfterChar = Column_Delete_2 < this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Delete_2].Length
                ? this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Delete_2].Substring(Column_Delete_2)
                : "";

            // A start at or beyond the line end records no real characters, only the padding
            // below.
            this.OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ = Column_Delete_1 < this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Delete_1].Length
                ? new StringBuilder(this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Delete_1].Substring(Column_Delete_1, DeleteEndColumn - Column_Delete_1))
                : new StringBuilder();
            // Columns past the line end are recorded as spaces. This keeps the length of the
            // recorded text equal to Column_Delete_2 - Column_Delete_1.
            for (int CommonHeadLengthLoopPos = DeleteEndColumn; CommonHeadLengthLoopPos < Column_Delete_2; CommonHeadLengthLoopPos++)
            {
                this.OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ.Append(" ");
            }

            this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Delete_1] = new StringBuilder(SBLeftBeforeChar + SBRightAfterChar).ToString();

            this.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = Line_Delete_1;
            this.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = this.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK;
            this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = Column_Delete_1;
            this.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
            this.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;

            if (!useCopyClipboard)
            {
                KCONKCOEDLBLHBOBFEHCHIIGKCFNNEIIFDJL(recordEdit, replaceType,
                    GmsManager.EditType.Deleted, Line_Delete_1, Column_Delete_1,
                    this.OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ.ToString(), "", groupEdit);
            }
        }
    }
}
