namespace VALDAREN
{
    internal partial class GdxTableGrid
    {
        // Whether the column keys stand in a header field of their own above the grid, so that
        // the grid's first row is already a data row. The GDX view draws the column keys in the
        // grid's first rows, so no view sets it and the copy takes the key rows off.
        internal bool gdxColumnHeaderFieldChecked;
    }
}
