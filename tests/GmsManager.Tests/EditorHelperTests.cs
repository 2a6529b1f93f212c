using System.Collections.Generic;
using Xunit;
using Ed = JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.DNFPBDADIJBCBDMIGOCBFAHDIICPBAOIBDJJ;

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
            Assert.True(IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA.GBFMCHGANMPHMGMPECHGCICOFJOBBJDIICOA.NBFEAMLNKLAFHEANLKKBIFAEPBLICLCCBLMD('a'));
            Assert.True(IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA.GBFMCHGANMPHMGMPECHGCICOFJOBBJDIICOA.NBFEAMLNKLAFHEANLKKBIFAEPBLICLCCBLMD('\t'));
            Assert.True(IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA.GBFMCHGANMPHMGMPECHGCICOFJOBBJDIICOA.NBFEAMLNKLAFHEANLKKBIFAEPBLICLCCBLMD('\r'));
            Assert.False(IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA.GBFMCHGANMPHMGMPECHGCICOFJOBBJDIICOA.NBFEAMLNKLAFHEANLKKBIFAEPBLICLCCBLMD((char)27));
        }

        [Fact]
        public void ListingLinesAreReadFromTheFileByTheirOffsets()
        {
            GmsManager.Base.TextFileFormatEncoding = System.Text.Encoding.GetEncoding(28591);
            string datei = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(datei, "eins\nzwei\ndrei");
            var zeilen = new IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA.ONCJKDBECJNPHHANDNFGGOKKBHGEHFAHDPAF(true, datei);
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
            var form = (HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE)TestPlatform.Application.MainForm;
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
    }
}
