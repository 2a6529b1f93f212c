namespace ZALTARIA
{
    internal partial class GdxToolPanel
    {
        // The layouts beside the tables of the shown view: its column scroll bar sits in row 1 of
        // the first, its row header in row 0 of the second.
        internal Eto.Forms.TableLayout ColumnHeaderLayout;
        internal Eto.Forms.TableLayout RowHeaderLayout;

        // The tabs of the strip above the page of the selected tab: what the GDX side shows in the
        // bottom of the main form.
        internal Eto.Forms.TableLayout TabView;

        /// <summary>
        /// The GDX file of the view the toolboxes work on; null while they work on none.
        /// </summary>
        internal string GetCurrentFile()
        {
            return OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK == null ? null : OHKDDHLAPGPBBBCMOFPMIJNPDJGNCNNDCKNK.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC;
        }

        /// <summary>
        /// After the main form or one of its splits changed size: the statistics toolbox lays its
        /// lists and buttons out anew, as the bottom split does for every open view.
        /// </summary>
        internal void CGAAENFAGDPHPPMKPFONJPKPFBKPGIFJMILJ()
        {
            int top = 0;
            HDEPKGDIMIBFLGFBPOJECLPLLLHMGLLPJJNO.NGFCFODNIEBEJEBOPLHENMCLDMFAHFMNLIHE(ref top);
        }
    }
}
