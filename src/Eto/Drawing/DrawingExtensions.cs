using System;
using Eto.Drawing;
using Eto.Forms;

/// <summary>
/// Members of the program's own Eto on the drawing types, written over the served Eto. Declared
/// outside any namespace so that they serve every file.
/// </summary>
public static class DrawingExtensions
{
    static float screenResolutionFactor = 1f;
    static int fontSizePlus;
    static ScreenResolutionType screenResolutionType = ScreenResolutionType.original;

    extension(Fonts)
    {
        /// <summary>
        /// The scale the program lays itself out with: 1 for original and hdmi, 1.5 for k25, 2 for
        /// k4.
        /// </summary>
        public static float ScreenResolutionFactor
        {
            get { return screenResolutionFactor; }
            set { screenResolutionFactor = value; }
        }

        /// <summary>
        /// The points added to the size of the fonts of all controls (0 to 4).
        /// </summary>
        public static int FontSizePlus
        {
            get { return fontSizePlus; }
            set { fontSizePlus = value; }
        }

        public static ScreenResolutionType ScreenResolutionType
        {
            get { return screenResolutionType; }
            set { screenResolutionType = value; }
        }
    }

    extension(Font font)
    {
        /// <summary>
        /// The line height in whole pixels, rounded up.
        /// </summary>
        public int Height => (int)Math.Ceiling(font.LineHeight);
    }

    extension(FontStyle)
    {
        /// <summary>
        /// Underlined text, kept beside Bold and Italic in one style value; Eto draws it through
        /// FontDecoration.Underline.
        /// </summary>
        public static FontStyle Underline => (FontStyle)4;
    }

    extension(Colors)
    {
        public static Color LightGray => Colors.LightGrey;
    }

    extension(SystemColors)
    {
        /// <summary>
        /// The shadow of a control: its face colour a third of the way to black.
        /// </summary>
        public static Color ControlDark => Color.Blend(SystemColors.Control, Colors.Black, 0.33f);

        /// <summary>
        /// The dark shadow of a control: its face colour more than half the way to black.
        /// </summary>
        public static Color ControlDarkDark => Color.Blend(SystemColors.Control, Colors.Black, 0.58f);

        /// <summary>
        /// The light of a control: its face colour half the way to white.
        /// </summary>
        public static Color ControlLight => Color.Blend(SystemColors.Control, Colors.White, 0.5f);

        /// <summary>
        /// The highlight of a control: white.
        /// </summary>
        public static Color ControlLightLight => Colors.White;

        /// <summary>
        /// A light face for a selected control: the selection colour a quarter over the light face.
        /// </summary>
        public static Color ControlLightSelected => Color.Blend(SystemColors.ControlLight, SystemColors.Highlight, 0.25f);

        /// <summary>
        /// A darker selected face: the selection colour half over the light face.
        /// </summary>
        public static Color ControlLightSelectedDark => Color.Blend(SystemColors.ControlLight, SystemColors.Highlight, 0.5f);

        /// <summary>
        /// The border of an active window: the face colour a fifth of the way to black.
        /// </summary>
        public static Color ActiveBorder => Color.Blend(SystemColors.Control, Colors.Black, 0.2f);

        /// <summary>
        /// The background behind grids and lists.
        /// </summary>
        public static Color GridViewBack => SystemColors.ControlBackground;

        /// <summary>
        /// The colour of a tab that is not selected.
        /// </summary>
        public static Color DarkTab => SystemColors.ControlDark;

        /// <summary>
        /// The background of the selected rows of a list box: the selection colour a third over
        /// the window background.
        /// </summary>
        public static Color HighlightBackGroundListBox => Color.Blend(SystemColors.WindowBackground, SystemColors.Highlight, 0.33f);
    }

    extension(Graphics graphics)
    {
        public SizeF MeasureString(string text, Font font) => graphics.MeasureString(font, text);

        public void DrawText(string text, Font font, Color color, float x, float y) => graphics.DrawText(font, color, x, y, text);

        public void DrawText(string text, Font font, Brush brush, float x, float y) => graphics.DrawText(font, brush, x, y, text);

        public void DrawText(string text, Font font, Brush brush, PointF location) => graphics.DrawText(font, brush, location, text);

        public void DrawText(string text, Font font, Color color, PointF location) => graphics.DrawText(font, color, location.X, location.Y, text);

        public void DrawText(string text, Font font, Color color, RectangleF bounds, HorizontalAlignment alignment) => graphics.DrawText(text, font, new SolidBrush(color), bounds, alignment);

        /// <summary>
        /// Draws the text on one line inside bounds, placed left, centred or right as alignment
        /// says; Stretch spreads it over the width.
        /// </summary>
        public void DrawText(string text, Font font, Brush brush, RectangleF bounds, HorizontalAlignment alignment)
        {
            FormattedTextAlignment textAlignment = FormattedTextAlignment.Left;
            switch (alignment)
            {
                case HorizontalAlignment.Center:
                    textAlignment = FormattedTextAlignment.Center;
                    break;
                case HorizontalAlignment.Right:
                    textAlignment = FormattedTextAlignment.Right;
                    break;
                case HorizontalAlignment.Stretch:
                    textAlignment = FormattedTextAlignment.Justify;
                    break;
            }
            graphics.DrawText(font, brush, bounds, text, FormattedTextWrapMode.None, textAlignment, FormattedTextTrimming.None);
        }

        public void DrawText(string text, Font font, Brush brush, RectangleF bounds) => graphics.DrawText(font, brush, bounds, text);
    }
}
