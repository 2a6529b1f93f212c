namespace AppShell
{
    using System;

    internal partial class MainForm
    {
        /// <summary>
        /// Diagram: the GDX view shown switches between the chart of its symbol and its table.
        /// </summary>
        internal void DiagramItem_Click(object sender, EventArgs e)
        {
            try
            {
                GmsGdx.GdxFileManager gdx = KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.IKLLHHIIOEJLIKLLEKBEHIAKNFHJJPMLDPOP;
                if (gdx.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO() != null)
                {
                    gdx.JKNHOGBMDKHKHBAKNJGPADCDNMGMOJECBBAE[gdx.JLGDLFEBJCNALGHMLGNOIALNCDCDHMOJKIIK.IMFIKLMPKGLFEKEGEFNOJOIHPAGHIBPCEBGO().GDLLODPLOAMJKAPJPIDJJNFGEKPEPCHDNKMD].SwitchChartTable();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error 12200", GmsManager.Severity.Normal, true);
            }
        }
    }
}
