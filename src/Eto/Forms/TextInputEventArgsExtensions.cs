using Eto.Forms;

/// <summary>
/// The typed character of Eto's text input event, as the program's own Eto gave it. Declared
/// outside any namespace so that it serves every file.
/// </summary>
public static class TextInputEventArgsExtensions
{
    extension(TextInputEventArgs e)
    {
        /// <summary>
        /// The typed character: the first of the entered text, '\0' for empty text.
        /// </summary>
        public char KeyChar => e.Text.Length > 0 ? e.Text[0] : '\0';
    }
}
