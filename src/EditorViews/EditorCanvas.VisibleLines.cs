using Eto.Forms;

namespace EditorViews
{
    internal partial class EditorCanvas : Drawable
    {
        /// <summary>Number of whole lines the canvas shows.</summary>
        internal int EOLLNKOIILKNNLOOLEAOOLJIALJJFMPKDGIK() => GetVisibleLineCount();
    }
}
