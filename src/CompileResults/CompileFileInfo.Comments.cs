namespace CompileResults
{
    internal partial class CompileFileInfo
    {
        /// <summary>
        /// The base file's "Comments" entry: enabled once its comment header has been written.
        /// </summary>
        internal Eto.Forms.ButtonMenuItem CommentsMenuItem = new Eto.Forms.ButtonMenuItem { Enabled = false };
    }
}
