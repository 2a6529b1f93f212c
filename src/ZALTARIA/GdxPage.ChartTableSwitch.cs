namespace ZALTARIA
{
    using GmsManager;

    internal partial class GdxPage
    {
        /// <summary>
        /// The switch between the chart and the table of the symbol shown: in chart mode the chart
        /// takes the tool panel's chart splitter in place of the tables and is drawn for its size
        /// while the GDX side is shown; back in table mode the tables return and the chart lets go
        /// of its values.
        /// </summary>
        internal void SwitchChartTable()
        {
            AppShell.SplitContainerPanel split = HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().PCKFPBGMECDKJDJGBMHCJJHPPCEKKLBNBBJJ;
            ECMKOKFNMNJIGJKAPHPNOFHAKAHGDPPHBBHJ = !ECMKOKFNMNJIGJKAPHPNOFHAKAHGDPPHBBHJ;
            KHBEIHPABLEANGLCILLPJLJPABGPKIGNOELE.Visible = !ECMKOKFNMNJIGJKAPHPNOFHAKAHGDPPHBBHJ;
            if (ECMKOKFNMNJIGJKAPHPNOFHAKAHGDPPHBBHJ)
            {
                split.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Content = FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.OBBBBOHMNBNGFNAHOIANBFJBCIIONBMLKJDB;
                if (IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PONMKKHEFCAPOCPHMFJMGBHMEHMBOOFDIBCO)
                {
                    FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.IKMMIBMGLAGBGIMGCOFPKCBFKPOHFFGCENED(OPKOAEMHIFCNJIOADBBAJJMANPFEMDMPBGDL ? ChartSkalaCreateMoveUpEnum.moveUp : ChartSkalaCreateMoveUpEnum.none, split.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Size);
                }
            }
            else
            {
                FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.EJDIICEONNINEKMKEKFFKNPPPMOGDFMFNMNE = null;
                FDHIGDOCMKMEIAOGNHDJCGDEFJAGIOPLOBAK.FFCLGEDNCPHNLCEJCDHKGIHGAMDHLDHJCCKK = null;
                split.MAEBHJEHLJHHIEGFPNPBECGPGBJDMKCJIBCB.Content = HKKFANCENNDGELMBHGEDHFEPLIGFBLCDBDNK().DMBLKIGBBOCAOCOOOKCJGNPJMLIAFCBOJFFC;
            }
        }
    }
}
