namespace NBBKGBIGFJBOODMPFDPAFAGIJHIFBEOELBJC
{
    using System.Collections.Generic;

    internal partial class HOMNONNLLDECNEGLEANPIBEPFHKJDCPEPMLG
    {
        /// <summary>
        /// Names of the files the include summary (.fil) of the last compile lists for this base
        /// file; filled by the listing analyser and used as the key set of the error tables.
        /// </summary>
        internal HashSet<string> ADAJKADFCOHJKCFJMLDKHEECIPAGMCBMCHLK;

        /// <summary>
        /// Names of the files included by this base file, as the project tree and the project
        /// file list them.
        /// </summary>
        internal HashSet<string> FKDGJLGJGACPABHJACIOKIDAHEJCIBHHHPIO = new HashSet<string>(GmsManager.Base.stringComparer);

        /// <summary>
        /// One-dimensional sets assigned somewhere in the model, taken over from the reference
        /// data after each reference read.
        /// </summary>
        internal HashSet<string> CKFDBNNKJBNCBGALIHLDPFBMOAOFOLELDOIG;

        /// <summary>Set once a run of this base file has finished and its outputs were opened.</summary>
        internal bool MJOPBPCPLNADPAPFANFGFFFKBCGNMPMEKHHH;

        /// <summary>Cleared when a run of this base file has exited.</summary>
        internal bool BGIMFNNDLGDLJIMONLHJNENFIEMIKBDONIMO;

        /// <summary>Set when the user asks for a compile of this base file from the menu.</summary>
        internal bool BGBFDACBIJAGADMJKPEMCPLAKJEKAMILCGBJ;

        /// <summary>Selected row of the error view for this base file.</summary>
        internal int NNDIPDHFMFNINNNAMLELNPLHCICGBPDDJECI;

        /// <summary>Scroll position of the error view for this base file.</summary>
        internal int LBDCLBLBCMFCJGINFFGDOOFCOFHPHGMAIAMN;
    }
}
