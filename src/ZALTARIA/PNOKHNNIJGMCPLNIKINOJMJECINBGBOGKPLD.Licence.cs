namespace ZALTARIA {

    internal partial class GdxPage {

        // Set by the licence check once the licence is valid; saving refuses while it is false.
        internal static bool KLBJLIDJEOODBEJBNANLBLDJLAAFHLAPNLNO;
    }
}
