using Eto.Forms;

namespace BBBIJGJHEKOEJPFCHEIGCKFEGHOCNAKIOMFG
{
    internal partial class MDGJJADKPFFJMGPOINGAEMLKBMHBJDAGAGGJ : Drawable
    {
        /// <summary>Number of whole lines the canvas shows.</summary>
        internal int EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() => GetVisibleLineCount();
    }
}
