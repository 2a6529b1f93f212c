namespace GmsGdx
{
    internal partial class GdxFileManager
    {
        /// <summary>
        /// Undo on the GDX side: the last change to the values of the symbol shown in the
        /// selected file is taken back, when there is one.
        /// </summary>
        internal void NJDFIICHJBOFIBHNNEPPCBBPFAOANMNKMMKO()
        {
            ZALTARIA.GdxPage page;
            var changes = ShownSymbolHistory(out page);
            if (changes == null)
            {
                return;
            }
            if (changes.LFAOGKCLEKMBLCOFFOEOFCONKBKHNMLNHANC())
            {
                changes.PCKHHHOKFMAHJAMDBHLJBGLCPNGCDMEDDCIC();
                ApplyHistoryEntry(page, changes.GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH, GmsManager.UndoRedoEnum.Undo);
            }
            page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.Focus();
        }

        /// <summary>
        /// Redo on the GDX side: the last change taken back from the values of the symbol shown in
        /// the selected file is made again, when there is one.
        /// </summary>
        internal void MCJGGFMBBPDGPDBINGNDJBCKLDDGFGEIHFFD()
        {
            ZALTARIA.GdxPage page;
            var changes = ShownSymbolHistory(out page);
            if (changes == null)
            {
                return;
            }
            // Redo moves the current item onto the undo stack even with nothing to redo, so it
            // runs only when there is something to redo.
            if (changes.MBOCNLIMJCIKEONBNJOPHBDBDNGJBCCLOGEN())
            {
                changes.IGCEGGBMKKGBNDKBBMPNEHGFABBOMPJMMLCE();
                ApplyHistoryEntry(page, changes.GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH, GmsManager.UndoRedoEnum.Redo);
            }
            page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.Focus();
        }

        /// <summary>
        /// The history of the symbol shown in the selected file, with its page; null when no file
        /// is selected or its symbol has no changes yet. The changes are kept per symbol, under
        /// the symbol of the values shown.
        /// </summary>
        private AppShell.UndoHistory<VALDAREN.GdxTableGrid.ValueChangeStep> ShownSymbolHistory(out ZALTARIA.GdxPage page)
        {
            page = null;
            if (this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null || !this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.TryGetValue(this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD, out page)
                || page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD == null)
            {
                return null;
            }
            AppShell.UndoHistory<VALDAREN.GdxTableGrid.ValueChangeStep> changes;
            page.FPGFLGCAFPEDEJPPPAHBILPFAEJDLJGHHBHF.TryGetValue(page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK, out changes);
            return changes;
        }

        /// <summary>
        /// Writes the old (undo) or new (redo) values of a history entry back into the symbol
        /// shown, as the values grid replays it, and marks the file changed or not.
        /// </summary>
        private void ApplyHistoryEntry(ZALTARIA.GdxPage page, VALDAREN.GdxTableGrid.ValueChangeStep entry, GmsManager.UndoRedoEnum direction)
        {
            var values = new SymbolValues.SymbolValueTable();
            values.OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD, 0, 0, page.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC, 1, 1, true, null);
            values.ANBGLLFGHEJJFNKCFEJCLIFGKDGBAMJHLNKF(entry, direction);
            this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[page.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC].GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP = page.LGPCDDOPHCFHJHINIPPGJBPANCOPBABCIMCM();
            this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.FEFAKFFAPMEGGBCIKJBNMNIMKBLNACPFOMPK.Invalidate();
        }
    }
}
