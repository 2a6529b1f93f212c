using System.Collections.Generic;
using System.Linq;
using Eto.Forms;
using Eto.StandIn;
using Xunit;
using Ed = WorkspaceCore.TextPassBase;

namespace GmsManager.Tests
{
    public class EditorHelperTests
    {
        [Fact]
        public void QuotedCharactersAndCommentLinesAreRecognised()
        {
            // The '=' inside the quotes does not count.
            Assert.Equal(-1, Ed.PEGGDBNGNPBBDDCDKCOAPFLACAKGIPNJPNML("a '=' b", '='));
            Assert.Equal(2, Ed.PEGGDBNGNPBBDDCDKCOAPFLACAKGIPNJPNML("a = 'b'", '='));
            var kommentare = new CommentsStruct('*', true, "!!", true, "/*", "*/", "Region", "EndRegion");
            Assert.True(Ed.OIONMGKCCFEHHENADHNCGLPNOLOILLCEBMEE(kommentare, "!! note"));
            Assert.True(Ed.OIONMGKCCFEHHENADHNCGLPNOLOILLCEBMEE(kommentare, "/* block"));
            Assert.False(Ed.OIONMGKCCFEHHENADHNCGLPNOLOILLCEBMEE(kommentare, "x = 1; !! note"));
        }

        [Fact]
        public void CollapsedFoldHidesItsBodyLines()
        {
            var folds = new List<CodeFoldingPositionStruct> { new CodeFoldingPositionStruct(CodeFoldingType.Region, 2, 5) };
            var leer = new List<CodeFoldingPositionStruct>();
            Assert.Equal(7, Ed.HOBCFLNAPCEMKJBPEKLELFGKDFPJDNHHPDFN(leer, folds, 10));
            Assert.Equal(5, Ed.OEFBAHIACAIDODNFHHCOODENPIBAHPMCJALD(leer, folds, 10, 8));
            Assert.Equal(8, Ed.FCDJLIGBDBIHCNPGBBCIFEAEELFCICAPNKEN(leer, folds, 10, 5, out int foldIndex));
            Assert.Equal(0, foldIndex);
            folds[0].ExtendedTrue = true;
            Assert.Equal(10, Ed.HOBCFLNAPCEMKJBPEKLELFGKDFPJDNHHPDFN(leer, folds, 10));
        }

        [Fact]
        public void LineStartsLocateAPosition()
        {
            List<int> starts = Ed.IGCJHEGLJKNIOAEICPDPCCLKAKPLFOFOFCAD(new List<string> { "ab", "", "cde" }, 0);
            Assert.Equal(new[] { 0, 3, 4 }, starts);
            Assert.Equal(1, Ed.LFBKDFOFPMIFJCOKPABNHCMEEDMNGEMBOLDE(3, starts));
            Assert.Equal(2, Ed.LFBKDFOFPMIFJCOKPABNHCMEEDMNGEMBOLDE(5, starts));
        }

        [Fact]
        public void TypedTextTakesPrintableCharactersTabsAndLineBreaksOnly()
        {
            Assert.True(TextEditing.DocumentTab.NBFEAMLNKLAFHEANLKKBIFAEPBLICLCCBLMD('a'));
            Assert.True(TextEditing.DocumentTab.NBFEAMLNKLAFHEANLKKBIFAEPBLICLCCBLMD('\t'));
            Assert.True(TextEditing.DocumentTab.NBFEAMLNKLAFHEANLKKBIFAEPBLICLCCBLMD('\r'));
            Assert.False(TextEditing.DocumentTab.NBFEAMLNKLAFHEANLKKBIFAEPBLICLCCBLMD((char)27));
        }

        [Fact]
        public void ListingLinesAreReadFromTheFileByTheirOffsets()
        {
            GmsManager.Base.TextFileFormatEncoding = System.Text.Encoding.GetEncoding(28591);
            string datei = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(datei, "eins\nzwei\ndrei");
            var zeilen = new TextEditing.ZeilenSpeicher(true, datei);
            Assert.Equal(3, zeilen.Count);
            Assert.Equal("zwei", zeilen[1].TrimEnd());
            // The last line has no break; the end of the file closes it.
            Assert.Equal("drei", zeilen[2]);
            System.IO.File.Delete(datei);
        }

        // Bringing a model's tab to the front selects its symbol type filter in the workspace's symbol pane.
        [Fact]
        public void ModelTabShowsItsSymbolTypeFilter()
        {
            TestPlatform.Ensure();
            var form = (AppShell.MainForm)TestPlatform.Application.MainForm;
            string model = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "symbolpane" + System.Guid.NewGuid().ToString("N") + ".gms");
            System.IO.File.WriteAllText(model, "Set i / a /;\n");
            string shown = null;
            TestPlatform.Application.Invoke(() =>
            {
                // As the program opens a file named on its command line: a project of its own, loaded.
                var files = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH;
                form.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.CreateProjectFromArguments(new[] { "GmsManager.exe", model });
                string project = form.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE;
                files.LBCAEDHOMBKOCDNEGHKKJMPODNOFIOLPEBBC(ref project);
                files.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NKDNJIHBCJFHFJKMKFMKBDHAHHKPJDPDNGJJ(null, System.EventArgs.Empty);
                var strip = files.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HFFOOCPPBLGHMJKCJLHHDEPPBHCKFPPKEJEP.DBJHGFPFKHJIHHGBHKKDCPKIAHECFFOBFECN;
                shown = strip.JCDKHFJLJPGIEEIHPLLKMBIAKCJCBMEGBLAE[strip.PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN()].KEPDOHJHDHDMPFIAMCGKOMBONLNMDPIEAJKN;
            });
            Assert.Equal("All", shown);
        }

        // "Scalar x;" typed before "Parameter p(i);", Enter, then Undo of the Edit menu: the
        // declarations of the line joined again are both kept once on it, and no error is logged.
        [Fact]
        public void UndoOfEnterAfterATypedDeclarationKeepsBothDeclarations()
        {
            string log = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), ".GMS-Manager", "GMS-Manager.log");
            int before = System.IO.File.Exists(log) ? System.IO.File.ReadAllText(log).Length : 0;
            Assert.Equal("SCALAR@1:x;PARAMETER@1:p", DeclarationsAfterEntersUndone(1, "SCALAR@1:x;PARAMETER@1:p"));
            Assert.DoesNotContain("Error 1314b", System.IO.File.Exists(log) ? System.IO.File.ReadAllText(log).Substring(before) : "");
        }

        // "Scalar x;" typed before "Parameter p(i);", Enter twice, then Undo of the Edit menu:
        // the empty line goes again and each declaration stays once on its own line.
        [Fact]
        public void UndoOfASecondEnterKeepsTheDeclarationsOnTheirLines()
        {
            Assert.Equal("SCALAR@1:x;PARAMETER@2:p", DeclarationsAfterEntersUndone(2, "SCALAR@1:x;PARAMETER@2:p"));
        }

        // Types "Scalar x;" at the start of the second line at a person's pace (each key handled
        // before the next one comes), presses Enter the given times, undoes the last edit through
        // the Edit menu and gives the declarations filed (waiting a while for the expected ones).
        static string DeclarationsAfterEntersUndone(int enters, string expected)
        {
            var doc = EditorFaultTests.Open("Set i / a /;\nParameter p(i);\n");
            var model = (TextEditing.HighlightedDocumentTab)doc;
            var keys = doc.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE;
            System.Action handled = () => { for (int i = 0; i < 100 && TestPlatform.Application.Invoke(() => keys.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.Count > 0 || keys.Worker.IsBusy); i++) System.Threading.Thread.Sleep(10); };
            EditorFaultTests.Press(doc, Keys.Down);
            foreach (char c in "Scalar x;")
            {
                TestPlatform.Application.Invoke(() => HandlerProxy.Of(doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Handler).Raise("OnTextInput", new TextInputEventArgs(c.ToString())));
                handled();
            }
            for (int n = 0; n < enters; n++)
            {
                EditorFaultTests.Press(doc, Keys.Enter);
                handled();
            }
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            TestPlatform.Application.Invoke(() => main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NJDFIICHJBOFIBHNNEPPCBBPFAOANMNKMMKO());
            string filed = "";
            for (int i = 0; i < 50 && filed != expected; i++, System.Threading.Thread.Sleep(100))
                filed = TestPlatform.Application.Invoke(() => string.Join(";", model.HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.Select(d => d.SystemName + "@" + d.ZeileSystemNameAbs + ":" + string.Join(",", d.DeklarationsInformationenListe.Select(x => x.DeklarationsSymbolName)))));
            return filed;
        }
    }
}
