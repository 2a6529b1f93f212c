using Xunit;
using static GmsManager.Tests.GdxViewTests;
using static GmsManager.Tests.GdxEditTests;
using MainForm = AppShell.MainForm;

namespace GmsManager.Tests
{
    public class GdxCellEditorTests
    {
        // The editor of a value cell opens shown over that cell, as wide as its column (widened to
        // the editor's text when narrower) and at least as high as its row.
        [Fact]
        public void ValueCellEditorTakesTheSizeOfItsCell()
        {
            TestPlatform.Ensure();
            var main = (MainForm)TestPlatform.Application.MainForm;
            var page = ShowP(main, "place.gdx");
            string placed = TestPlatform.Application.Invoke(() =>
            {
                var grid = page.AJPLEFIMPIBILPEJPAJLDMMHJODJALNINCMF;
                // The size the window's layout gives the grid.
                grid.Size = new Eto.Drawing.Size(400, 300);
                int row = grid.EPCOFNAHGJHPKMCCADICOENLBLCJHLEGCGHP + 1, column = grid.IHECLGBMEMFFFENKCKFLENHAPDPDPNOBIHAE;
                grid.FPLOEMCJOGFMHLDHHMLKIJLEJKNJBIINCMML = new GDXZeilenUndSpaltenMarkierungsStruct(row, column, row, column);
                grid.KHELKMFEEMPCMMKLLHJGINLNHCOKBIKNJCDF();
                var editor = grid.FKAEPKMOLKOAHGMINEIDPBDHHONGAKJJNPEA;
                return editor.GetVisible() + " " + (editor.Size.Width == grid.BDBFGKLAGMNFAMOEIBBMKIOIBNEDGAIHPEKE[column] && editor.Size.Width > 1) + " " + (editor.Size.Height >= grid.FAACHGBGOBICKPHONCELBAAOPLPENMINFLII[row]);
            });
            Assert.Equal("True True True", placed);
        }
    }
}
