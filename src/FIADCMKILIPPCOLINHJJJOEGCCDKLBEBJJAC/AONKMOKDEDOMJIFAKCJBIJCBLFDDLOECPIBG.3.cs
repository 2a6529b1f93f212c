using Eto.Drawing;
using Eto.Forms;

namespace FIADCMKILIPPCOLINHJJJOEGCCDKLBEBJJAC
{
    internal partial class AONKMOKDEDOMJIFAKCJBIJCBLFDDLOECPIBG
    {
        /// <summary>
        /// The comment panel of the page: the first-place character, the end-of-line string and
        /// the in-line start and end strings of the shown file's base file; null until shown.
        /// </summary>
        internal Panel DGNEOFFGAAOIPFDBJLCAFMFFHJIHFMKJIDEL;

        private Label firstPlaceSymbol, endOfLineSymbol, inLineStartSymbol, inLineEndSymbol;

        /// <summary>
        /// Shows comments in the comment panel. The first-place character always applies; the
        /// end-of-line and in-line strings are greyed when their flag is off.
        /// </summary>
        internal void EMMGNEPEMLJLGFPNLMCHMPKJIKGKOIAJHLMN(GmsManager.CommentsStruct comments)
        {
            if (DGNEOFFGAAOIPFDBJLCAFMFFHJIHFMKJIDEL == null)
            {
                TableLayout symbolLayout = new TableLayout(4, 1) { Spacing = new Size(3, 0), BackgroundColor = SystemColors.ControlLight };
                symbolLayout.Add(firstPlaceSymbol = new Label(), 0, 0);
                symbolLayout.Add(endOfLineSymbol = new Label(), 1, 0);
                symbolLayout.Add(inLineStartSymbol = new Label(), 2, 0);
                symbolLayout.Add(inLineEndSymbol = new Label(), 3, 0);
                DGNEOFFGAAOIPFDBJLCAFMFFHJIHFMKJIDEL = new Panel { BackgroundColor = SystemColors.Control, Padding = new Padding(2, 0, 2, 0), Content = symbolLayout };
            }
            firstPlaceSymbol.Text = comments.CommentFirstPlaceChar.ToString();
            endOfLineSymbol.Text = comments.CommentEOLString;
            endOfLineSymbol.TextColor = comments.CommentEOLTrue ? Colors.Black : Colors.Gray;
            inLineStartSymbol.Text = comments.CommentILStartString;
            inLineEndSymbol.Text = comments.CommentILEndeString;
            inLineStartSymbol.TextColor = comments.CommentILTrue ? Colors.Black : Colors.Gray;
            inLineEndSymbol.TextColor = inLineStartSymbol.TextColor;
        }
    }
}
