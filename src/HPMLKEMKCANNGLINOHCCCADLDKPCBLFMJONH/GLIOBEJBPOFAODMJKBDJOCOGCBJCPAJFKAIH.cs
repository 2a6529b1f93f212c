namespace HPMLKEMKCANNGLINOHCCCADLDKPCBLFMJONH
{
    /// <summary>
    /// Host of the set-element lists of a GDX view: the GDX file whose elements the lists show,
    /// and the sizes the lists are placed with (set by the main form from the screen resolution).
    /// </summary>
    internal class GLIOBEJBPOFAODMJKBDJOCOGCBJCPAJFKAIH
    {
        // Height of the caption row above the lists, and the gap below it.
        internal static int NBJAJDFBPBBGKHAOCMENOBDIKMKDJJAEDDFM = 20;
        internal static int KAKELFNOACLBBFJHFJCIPFKAFJJGNADBJKFO = 1;

        // The GDX file; its element list (the UELs) is what the lists search in first.
        internal KGPOGAAJKAEDEBLEHEKNJDEHLEPDKDFPHDOM.MFMHPBDDICMCAMHOLBBIPILINEEDKAMPGEFD OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK;
    }
}
