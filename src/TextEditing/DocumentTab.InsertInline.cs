using System.Linq;
using System.Runtime.CompilerServices;

namespace TextEditing
{
    internal partial class DocumentTab
    {
        /// <summary>
        /// Inserts text without a line break at the start of the range, replacing the range first.
        /// The one-line counterpart of GBNPOHOGEJGJHEEKHKGBFLHBKPCIHLIGBOJA: same padding, clamping,
        /// tab expansion and one Inserted history entry; the caret ends after the inserted text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void KIEPFBINOFJMINBHEHKILENLDHBODCFGGOJK(
            int Line_Replace_1, int Line_Replace_2
            , int Column_Replace_1, int Column_Replace_2
            , ref string[] NewLineStrings, ref string NewLine
            , GmsManager.ReplaceType replaceType
            , bool recordEdit, bool groupEdit)
        {
            if (Line_Replace_1 > this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1)
            {
                this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.EJHAFPKIJNDDLKFIILEAGEPPPEIIGIIBNPEK(Enumerable.Repeat(string.Empty, Line_Replace_1 - (this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.Count - 1)).ToList());
            }

            if (Column_Replace_1 > this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Replace_1].Length)
            {
                Column_Replace_1 = this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Replace_1].Length;
                if (Line_Replace_1 == Line_Replace_2)
                {
                    Column_Replace_2 = Column_Replace_1;
                }
            }

            if (Line_Replace_1 != Line_Replace_2)
            {
                FJIPCMAIJFDHGFKMAICLABFNLAOMJFCDBILP(this.IMBPKGPEOIOBMEIBLPBHCHHLOHGFECFFDEPM,
                    Line_Replace_1, Line_Replace_2, Column_Replace_1, Column_Replace_2,
                    Eto.Forms.KeyEventRelEnum.None, true, replaceType, recordEdit, groupEdit);
            }
            else if (Column_Replace_1 != Column_Replace_2)
            {
                FFBJPJNNFOGFBBOHGOFIPBHBGEFGKMBEKCND(Line_Replace_1, Line_Replace_2, Column_Replace_1, Column_Replace_2,
                    Eto.Forms.KeyEventRelEnum.None, true, replaceType, recordEdit, groupEdit);
            }

            string zeile = this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Replace_1];
            string text = NewLineStrings[0];
            ABGMBHFBNCBHBCCDHJGCEFBABAEMBOGMKDLM(Column_Replace_1, ref text);
            NewLineStrings[0] = text;
            NewLine = text;
            this.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[Line_Replace_1] = zeile.Substring(0, Column_Replace_1) + text + zeile.Substring(Column_Replace_1);

            this.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = Line_Replace_1;
            this.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = Line_Replace_1;
            this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = Column_Replace_1 + text.Length;
            this.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;
            this.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = this.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM;

            KCONKCOEDLBLHBOBFEHCHIIGKCFNNEIIFDJL(recordEdit, replaceType,
                GmsManager.EditType.Inserted, Line_Replace_1, Column_Replace_1,
                this.OMKMEKLIMMEAKCMODLJHCHDNLLOGIPHMMMEJ.ToString(), NewLine, groupEdit);
        }

        /// <summary>
        /// Opens the word found at the caret: a file name is opened in the main window like a file
        /// chosen in the open dialog.
        /// </summary>
        internal virtual void POOOHCDBMIJNMALJKJIGNFEHKOKAGLAOKPPD(GmsManager.CursorOverWordType XArt, string AktWord)
        {
            if (XArt == GmsManager.CursorOverWordType.FileName)
            {
                LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PPBFKKNNKPFMCHLHEKNPGJCBMLFBBHPLMDNP(new string[] { AktWord }, false);
            }
        }
    }
}
