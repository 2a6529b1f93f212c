namespace VALDAREN
{
    internal partial class GdxTableGrid
    {
        /// <summary>
        /// The width the open cell editor needs: the text being edited in the editor's font, or
        /// the width of the key editor; a narrower column under it is widened to it.
        /// </summary>
        internal int NOGHLFEOOECJGMNFMEOGJFNEDBCFFNNKCGPD
        {
            get
            {
                if (FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA != null)
                    return (int)System.Math.Ceiling(FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Font.MeasureString(FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA.Text + " ").Width);
                if (KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI != null)
                    return KIGINIAMMDGOOMPPIBHKLENJGMGBLFGIGAHI.MCEKFAEBMCNIFFLGJAFEJCJAFPLOFGAOFMFA();
                return 0;
            }
        }
    }
}
