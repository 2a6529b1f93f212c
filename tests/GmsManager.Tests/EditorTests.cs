using System.Collections.Generic;
using Xunit;
using Ed = JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.DNFPBDADIJBCBDMIGOCBFAHDIICPBAOIBDJJ;

namespace GmsManager.Tests
{
    public class EditorTests
    {
        [Fact]
        public void BackwardBracketWalkFindsPartnerAndSkipsQuotes()
        {
            // The ')' inside the quotes does not count.
            int pos = Ed.HIGJLKOLACJNJIFEDIDFCNGPLLHOOKJEGALI("sum(i, x(i) + \")\")", out int ebene, out List<KlammerPositionUndEbeneStruct> klammern, out char auf, out char zu, out int max);
            Assert.Equal(3, pos);
            Assert.Equal(0, ebene);
            Assert.Equal('(', auf);
            Assert.Equal(2, max);
            Assert.Equal(4, klammern.Count);
            Assert.Equal(-1, Ed.HIGJLKOLACJNJIFEDIDFCNGPLLHOOKJEGALI("x + y", out _, out _, out _, out _, out _));
            Assert.Equal(-1, Ed.PEGGDBNGNPBBDDCDKCOAPFLACAKGIPNJPNML("a '=' b", '='));
            Assert.Equal(7, Ed.BAPGHPCANFCOBKCCJOMCNOGMLOANFANIKPAO("e(\"..\").. x", ".."));
        }

        [Fact]
        public void CollapsedFoldHidesItsBodyLines()
        {
            var folds = new List<CodeFoldingPositionStruct> { new CodeFoldingPositionStruct { ZeilenNrStart = 2, ZeilenNrEnde = 5 } };
            var leer = new List<CodeFoldingPositionStruct>();
            Assert.Equal(7, Ed.HOBCFLNAPCEMKJBPEKLELFGKDFPJDNHHPDFN(leer, folds, 10));
            Assert.Equal(6, Ed.FCDJLIGBDBIHCNPGBBCIFEAEELFCICAPNKEN(leer, folds, 10, 3, out int y));
            Assert.Equal(3, y);
            Assert.Equal(2, Ed.OEFBAHIACAIDODNFHHCOODENPIBAHPMCJALD(leer, folds, 10, 4));
            Assert.Equal(3, Ed.OEFBAHIACAIDODNFHHCOODENPIBAHPMCJALD(leer, folds, 10, 6));
            folds[0].ExtendedTrue = true;
            Assert.Equal(10, Ed.HOBCFLNAPCEMKJBPEKLELFGKDFPJDNHHPDFN(leer, folds, 10));
        }

        [Fact]
        public void CommentRangesAreBlankedKeepingColumns()
        {
            var kommentare = new List<CommentPositionenStruct> { new CommentPositionenStruct { ZeilenNrStart = 1, ZeilenNrEnde = 3, PositionInZeileStart = 4, PositionInZeileEnde = 1 } };
            int index = 0;
            Assert.Equal("x =", Ed.IPFGJBBNLPNDJIIKOPKCCICFBDLODIOCCCNP(kommentare, null, ref index, "x = /* a", 1).TrimEnd());
            Assert.Equal("   y", Ed.IPFGJBBNLPNDJIIKOPKCCICFBDLODIOCCCNP(kommentare, null, ref index, "*/ y", 3));
            Assert.Equal(1, index);
            Assert.Equal(0, IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA.IOCCEPMOMDFCJODCOBGHOJCAFJCHBDNPHLCJ.HOOPJKGKDGPIBMLBDDHPHKHLKJHHFOANIOEG(kommentare, null, "x", 2, 0, 0, 0, false));
            Assert.Equal(1, IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA.IOCCEPMOMDFCJODCOBGHOJCAFJCHBDNPHLCJ.HOOPJKGKDGPIBMLBDDHPHKHLKJHHFOANIOEG(kommentare, null, "", 4, 0, 0, 0, false));
            List<int> starts = Ed.IGCJHEGLJKNIOAEICPDPCCLKAKPLFOFOFCAD(new List<string> { "ab", "", "cde" }, 0);
            Assert.Equal(new[] { 0, 3, 4 }, starts);
            Assert.Equal(2, Ed.LFBKDFOFPMIFJCOKPABNHCMEEDMNGEMBOLDE(5, starts));
        }

        [Fact]
        public void EditShiftMovesLaterPositionsAndDeletesCoveredOnes()
        {
            // "abcXYdef": "XY" (columns 3..5) replaced by "Q" on line 0; no lines added.
            ErhoehenLoeschenEnum r = Ed.FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO(0, 0, 0, 0, 3, 5, 0, 0, 1, 2, 1, 2, false, false, 0, 6, 7, out int dz, out int ds);
            Assert.Equal(ErhoehenLoeschenEnum.ErhoeheZeileSpalte, r);
            Assert.Equal(0, dz);
            Assert.Equal(-1, ds);
            Assert.Equal(ErhoehenLoeschenEnum.Loeschen, Ed.FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO(0, 0, 0, 0, 3, 5, 0, 0, 1, 2, 1, 2, false, false, 0, 4, 4, out _, out _));
            Assert.Equal(ErhoehenLoeschenEnum.none, Ed.FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO(0, 0, 0, 0, 3, 5, 0, 0, 1, 2, 1, 2, false, false, 0, 0, 2, out _, out _));
            // Two new lines inserted at line 1: a later line moves down by 2.
            Assert.Equal(ErhoehenLoeschenEnum.ErhoeheZeileSpalte, Ed.FEGINCHPAPIHBHDOOPIBFFADLHCOMLPIACNO(1, 1, 0, 0, 0, 0, 0, 2, 0, 0, 0, 0, false, false, 4, 0, 1, out dz, out _));
            Assert.Equal(2, dz);
        }
    }
}
