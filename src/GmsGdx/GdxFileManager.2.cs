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
            if (this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null || !this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.ContainsKey(this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
            {
                return;
            }
            ZALTARIA.PNOKHNNIJGMCPLNIKINOJMJECINBGBOGKPLD page = this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD];
            // The changes are kept per symbol, under the symbol of the values shown.
            if (page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD == null || !page.FPGFLGCAFPEDEJPPPAHBILPFAEJDLJGHHBHF.ContainsKey(page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK))
            {
                return;
            }
            var changes = page.FPGFLGCAFPEDEJPPPAHBILPFAEJDLJGHHBHF[page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK];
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
            if (this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() == null || !this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE.ContainsKey(this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD))
            {
                return;
            }
            ZALTARIA.PNOKHNNIJGMCPLNIKINOJMJECINBGBOGKPLD page = this.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD];
            if (page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD == null || !page.FPGFLGCAFPEDEJPPPAHBILPFAEJDLJGHHBHF.ContainsKey(page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK))
            {
                return;
            }
            var changes = page.FPGFLGCAFPEDEJPPPAHBILPFAEJDLJGHHBHF[page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD.IBJCEOHGPIHOGMHIGNJPNMMJBODPINNMBPNK];
            // Redo pushes the current state before it looks at the redo stack, so it runs only
            // when there is something to redo.
            if (changes.MBOCNLIMJCIKEONBNJOPHBDBDNGJBCCLOGEN())
            {
                changes.IGCEGGBMKKGBNDKBBMPNEHGFABBOMPJMMLCE();
                ApplyHistoryEntry(page, changes.GJOKBLLDDLGCKMKDIOJJDOCMJDJDPNIDGIPH, GmsManager.UndoRedoEnum.Redo);
            }
            page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF.Focus();
        }

        /// <summary>
        /// Writes the old (undo) or new (redo) values of a history entry back into the symbol
        /// shown, as the values grid replays it, and marks the file changed or not.
        /// </summary>
        private void ApplyHistoryEntry(ZALTARIA.PNOKHNNIJGMCPLNIKINOJMJECINBGBOGKPLD page, VALDAREN.LDOLAMKIDPBPCAKPIDFPPBDJOJPANJCLGGBB.JEABGCCIECLDPOPFJIOECPGGKEGCDBCKFLCM entry, GmsManager.UndoRedoEnum direction)
        {
            var values = new BFPFBIABKOIJNGGIPFGNCNJCLGAIMJGMHIGB.DAHHKHGOLAKKGOIKDPPHEKHPPPEAEAKKDEMO();
            values.OAMCIOBGFDFHFCDCDHLOJLPHNGLJPACJAOFP(page.ALMNHPAODOEHAECBMMNPEKACLPDHOAJOOKLD, 0, 0, page.IBOHODOBOJAFIHMPFFPPLLOJONAFANECONCC, 1, 1, true, null);
            values.ANBGLLFGHEJJFNKCFEJCLIFGKDGBAMJHLNKF(entry, direction);
            this.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[page.LMIBBPGICPCIPAFACDDCDEFNPFPMNAEMPLJC].GNEBJOEJMNLKKGOAFIKHBIHIHGBFPDHAMOFP = page.LGPCDDOPHCFHJHINIPPGJBPANCOPBABCIMCM();
        }
    }
}
