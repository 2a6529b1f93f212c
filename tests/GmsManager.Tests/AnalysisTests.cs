using System.Linq;
using System.Threading;
using Eto.Forms;
using Eto.StandIn;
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

        // Declarations typed after a model's lines are analysed and filed: each ends on its own
        // line, and the scalar declared on the next line is filed after it. The domain of p is
        // closed by the semicolon; the element a has a text of two quoted parts.
        [Theory]
        [InlineData("\nParameter p(i;\nScalar s;\n", "PARAMETER:p(0, 14);SCALAR:s(0, 8)")]
        [InlineData("\nSet j / a 'x' 'y' /;\nScalar s;\n", "SET:j(0, 18);SCALAR:s(0, 8)")]
        public void TypedDeclarationsEndOnTheirLineAndTheNextIsFiled(string typed, string expected)
        {
            var doc = EditorFaultTests.Open("Set i / a, b /;\nDisplay i;\n");
            var model = (TextEditing.HighlightedDocumentTab)doc;
            EditorFaultTests.Press(doc, Keys.Control | Keys.End);
            var keys = doc.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE;
            foreach (char c in typed)
            {
                if (c == '\n')
                    EditorFaultTests.Press(doc, Keys.Enter);
                else
                    TestPlatform.Application.Invoke(() => HandlerProxy.Of(doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Handler).Raise("OnTextInput", new TextInputEventArgs(c.ToString())));
                for (int i = 0; i < 100 && TestPlatform.Application.Invoke(() => keys.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.Count > 0 || keys.Worker.IsBusy); i++) Thread.Sleep(10);
            }
            string filed = "";
            for (int i = 0; i < 50 && filed != expected; i++, Thread.Sleep(100))
                filed = TestPlatform.Application.Invoke(() => string.Join(";", model.HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.SelectMany(d => d.DeklarationsInformationenListe.Where(x => x.DeklarationsSymbolName != "i").Select(x => d.SystemName + ":" + x.DeklarationsSymbolName + x.PositionEndeDeklaration))));
            Assert.Equal(expected, filed);
        }
    }
}
