namespace TabStrips
{
    internal partial class TabStrip
    {
        internal partial class StripTab
        {
            /// <summary>
            /// A tab of strip for the file path (its key and its full path), captioned with text
            /// and associated with baseFile (null when the file has none); its page is a new panel.
            /// </summary>
            internal StripTab(TabStrip strip, string path, string text, CompileResults.CompileFileInfo baseFile)
            {
                OFFBOLEEKGLEMMDMEMJFMNNFHNIIKINPHOKB = strip;
                EILLHFIFNEEENJCBLHNCLDNLAIIAGAPJOFHE = new Eto.Forms.Panel();
                GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD = path;
                JAFFBDHLCONNIIPKJGCDFDOBBFLJIHMCFOJG = path;
                KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN = text;
                LLMKHKMGKFALIKDBFGKLEGPKDKIEDBLMAGKP = baseFile;
            }
        }
    }
}
