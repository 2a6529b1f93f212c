using Xunit;
using Scanner = SourceAnalysis.SourceScanner;

namespace GmsManager.Tests
{
    public class AnalysisTests
    {
        [Fact]
        public void FirstCharOutsideQuotesIsFoundElseLengthPlusOne()
        {
            // The '=' inside the quotes is skipped; the completion popup tests ">= Length" for "none".
            Assert.Equal(6, Scanner.PALNDHIKIJODCEAGLBLFFMAPKDNLCNGFJCMM("a '=' = b", '='));
            Assert.Equal(8, Scanner.PALNDHIKIJODCEAGLBLFFMAPKDNLCNGFJCMM("a '=' b", '='));
        }

        [Fact]
        public void LastCommentUpToALineAboveEveryCommentIsNone()
        {
            // The view's line preparation asks for the last comment up to the end of its last shown
            // line; with the only comment further down the answer is none (-1).
            var comments = new System.Collections.Generic.List<CommentPositionenStruct> { new CommentPositionenStruct { ZeilenNrStart = 5, ZeilenNrEnde = 7, commentTypStart = CommentTyp.Ontext } };
            Assert.Equal(-1, GmsManager.BaseStatic.LibFunctions.FindCommentIndex(comments, new CommentsStruct(), "Set i;", 0, 6, 0, 0, true));
        }

        [Fact]
        public void LoopIndexListIsReadBetweenTheBracketsSplitAtCommasAndBrackets()
        {
            // The loop builder (NBGLPHFA...) reads its loop variables this way from the bracket it found.
            var scanner = new Scanner
            {
                HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC = new TextEditing.ZeilenSpeicher(false, new System.Collections.Generic.List<string> { "x", "loop((i, j)," }),
                NMAGBKLCIDEDPAMALPOFFOMBGEPNLPKEOABO = new System.Collections.Generic.List<CommentPositionenStruct>(),
                DJCNLIOLEBIJFFEHHIOEINECIIFNELNECFCO = new CommentsStruct(),
            };
            scanner.ReadSetElements(1, System.Tuple.Create(0, 4), System.Tuple.Create(0, 11));
            Assert.Equal(new[] { "i", "j" }, scanner.SetElements);
        }
    }
}
