using Eto.Forms;

namespace BBBIJGJHEKOEJPFCHEIGCKFEGHOCNAKIOMFG
{
    internal partial class EditorCanvas : Drawable
    {
        /// <summary>Number of whole lines the canvas shows.</summary>
        internal int EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() => GetVisibleLineCount();
    }
}
