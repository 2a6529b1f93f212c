/*
 * Fills lookup tables that map highlight kinds to background and foreground colors. Initialize
 * must run before either dictionary is read, since both stay null until then. It adds light-theme
 * values first, then replaces the background colors with dark-theme values when the general font
 * background is black.
 */
using System.Collections.Generic;
using Eto.Drawing;
using Eto.Forms;

namespace GmsManager
{
    internal static partial class DocumentationColors
    {
        internal static Dictionary<HighlightKind, Color> BackgroundColors;

        internal static Dictionary<HighlightKind, Color> ForegroundColors;

        /// <summary>
        /// Kinds that get a text color; Initialize copies them into the ForegroundKinds set for
        /// membership checks.
        /// </summary>
        internal static HighlightKind[] ForegroundKindList = new HighlightKind[]
        {
            HighlightKind.TextKeyword,
            HighlightKind.TextNumber,
            HighlightKind.TextComment,
            HighlightKind.TextError,
            HighlightKind.TextString
        };

        internal static void Initialize()
        {
            // Creating new dictionaries on every call keeps a second Initialize from failing on
            // duplicate keys in Add.
            ForegroundColors = new Dictionary<HighlightKind, Color>();
            BackgroundColors = new Dictionary<HighlightKind, Color>();

            BackgroundColors.Add(HighlightKind.Normal, Colors.White);
            BackgroundColors.Add(HighlightKind.Marked, GmsManager.PaintLight.FromArgb(60, Colors.LightSalmon));
            BackgroundColors.Add(HighlightKind.Changed, GmsManager.PaintLight.FromArgb(80, Colors.Orange));
            // Built from the Changed entry, so it must be added after Changed.
            BackgroundColors.Add(HighlightKind.ChangedLight, GmsManager.PaintLight.FromArgb(80, GmsManager.PaintLight.LightLight(BackgroundColors[HighlightKind.Changed])));
            BackgroundColors.Add(HighlightKind.Selected, GmsManager.PaintLight.FromArgb(25, Colors.CornflowerBlue));
            BackgroundColors.Add(HighlightKind.ErrorBackground, GmsManager.PaintLight.FromArgb(100, Colors.OrangeRed));

            ForegroundColors.Add(HighlightKind.TextKeyword, Colors.MediumVioletRed);
            ForegroundColors.Add(HighlightKind.TextNumber, Colors.DarkOrange);
            ForegroundColors.Add(HighlightKind.TextComment, Colors.Green);
            ForegroundColors.Add(HighlightKind.TextError, Colors.Red);
            ForegroundColors.Add(HighlightKind.TextString, Colors.MediumTurquoise);

            ForegroundKinds = new HashSet<HighlightKind>(ForegroundKindList);

            // Only an exact black background switches to dark values; any other dark color keeps
            // the light ones.
            if (GmsManager.BaseUni.SteuerungsDateiInformationen.GMSFontGeneral.BackgroundColor == Colors.Black)
            {
                ApplyDarkBackgroundColors();
            }
        }

        /// <summary>
        /// Replaces five background entries through the indexer, so Initialize must have filled the
        /// dictionary first. Normal stays white and text colors are unchanged.
        /// </summary>
        internal static void ApplyDarkBackgroundColors()
        {
            BackgroundColors[HighlightKind.Marked] = Color.FromRgb(12076549);
            BackgroundColors[HighlightKind.Changed] = Color.FromRgb(12142138);
            BackgroundColors[HighlightKind.ChangedLight] = Color.FromRgb(11040261);
            BackgroundColors[HighlightKind.Selected] = Color.FromRgb(3289699);
            BackgroundColors[HighlightKind.ErrorBackground] = Color.FromRgb(10694656);
        }
    }
}
