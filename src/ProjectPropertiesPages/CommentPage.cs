using System;

using Eto.Drawing;
using Eto.Forms;

namespace ProjectPropertyPages
{
    /// <summary>
    /// One row of the comment settings: a check icon, a caption and one or two text boxes (start
    /// and end string). The row is placed by the caller into the page layout.
    /// </summary>
    internal class CommentPage
    {
        internal bool Checked;
        internal ImageView CheckIcon;
        internal Label Caption;
        internal TextBox StartTextBox;
        internal TextBox EndTextBox;
        internal TableLayout Row;

        /// <summary>
        /// id names the row (the key of the page's dictionary and the icon's ID); textWidth is the
        /// width of a text box in characters and boxCount the number of boxes (1 or 2).
        /// </summary>
        internal CommentPage(AppShell.MainForm mainForm, TableLayout pageLayout, int index,
            string id, string caption, string startText, string endText, int textWidth, int boxCount, bool isChecked)
        {
            Checked = isChecked;
            CheckIcon = new ImageView { ID = id, Image = GmsManager.ImageAndFontBase.SymbolLeistenImages[isChecked ? "Haekchen" : "NoHaekchen"] };
            Caption = new Label { Text = caption, VerticalAlignment = VerticalAlignment.Center };
            int boxWidth = (int)((textWidth + 1) * 8 * Fonts.ScreenResolutionFactor);
            StartTextBox = new TextBox { Text = startText, Width = boxWidth, TextAlignment = TextAlignment.Center };
            EndTextBox = new TextBox { Text = endText, Width = boxWidth, TextAlignment = TextAlignment.Center, Visible = boxCount > 1 };
            Row = new TableLayout(4, 1) { Spacing = new Size(3, 0) };
            Row.SetColumnScale(1, true);
            Row.Add(CheckIcon, 0, 0);
            Row.Add(Caption, 1, 0);
            Row.Add(StartTextBox, 2, 0);
            Row.Add(EndTextBox, 3, 0);
        }

        /// <summary>
        /// The framed box around the comment rows: a title over the rows and the buttons Apply and
        /// Reset below them.
        /// </summary>
        internal class Frame : Panel
        {
            internal event EventHandler<EventArgs> ApplyClicked;
            internal event EventHandler<EventArgs> ResetClicked;
            private readonly Label title;
            private Control rows;

            internal Frame(string titleText, Font font, AppShell.MainForm mainForm)
            {
                title = new Label { Text = titleText, Font = font };
            }

            internal void SetContent(Control content)
            {
                rows = content;
            }

            internal void Build()
            {
                Button apply = new Button { Text = "Apply" };
                apply.Click += (sender, e) => ApplyClicked?.Invoke(this, e);
                Button reset = new Button { Text = "Reset" };
                reset.Click += (sender, e) => ResetClicked?.Invoke(this, e);
                TableLayout buttons = new TableLayout(3, 1) { Spacing = new Size(4, 0) };
                buttons.SetColumnScale(0, true);
                buttons.Add(apply, 1, 0);
                buttons.Add(reset, 2, 0);
                TableLayout layout = new TableLayout(1, 3) { Spacing = new Size(0, 2), Padding = new Padding(2) };
                layout.Add(title, 0, 0);
                layout.Add(rows, 0, 1);
                layout.Add(buttons, 0, 2);
                Content = layout;
            }
        }
    }

    /// <summary>
    /// A comment string in the symbol bar: drawn on SymbolColor, in black while its comment kind
    /// is active and in grey while it is not.
    /// </summary>
    internal class CommentSymbol : Drawable
    {
        private bool isChecked;
        private string symbolText = "";
        internal Color SymbolColor = SystemColors.ControlLightLight;
        internal Font Font;

        internal string SymbolText
        {
            get { return symbolText; }
            set { symbolText = value ?? ""; Invalidate(); }
        }

        internal void SetChecked(bool value)
        {
            isChecked = value;
            Invalidate();
        }

        internal bool IsChecked()
        {
            return isChecked;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.FillRectangle(SymbolColor, new RectangleF(0, 0, Width, Height));
            Font font = this.Font ?? SystemFonts.Default();
            SizeF size = e.Graphics.MeasureString(font, symbolText);
            e.Graphics.DrawText(font, isChecked ? Colors.Black : Colors.Gray, (Width - size.Width) / 2, (Height - size.Height) / 2, symbolText);
        }
    }
}
