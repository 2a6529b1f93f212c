using System;
using System.IO;
using System.Threading;
using Eto.Forms;
using Eto.StandIn;
using Xunit;
using Doc = TextEditing.DocumentTab;

namespace GmsManager.Tests
{
    public class EmacsKeyTests
    {
        static T Ui<T>(Func<T> f) { T r = default; TestPlatform.Application.Invoke(() => r = f()); return r; }
        static void Ui(Action a) => TestPlatform.Application.Invoke(a);

        // As the program opens a model named on its command line, laid out and painted.
        static Doc Open(string text) => EditorFaultTests.Open(text);

        static string PressAndRead(Doc doc, Keys keys)
        {
            Ui(() =>
            {
                var b = HandlerProxy.Of(doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Handler);
                b.Raise("OnKeyDown", new KeyEventArgs(keys, KeyEventType.KeyDown));
                b.Raise("OnKeyUp", new KeyEventArgs(keys, KeyEventType.KeyUp));
            });
            var input = doc.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE;
            for (int i = 0; i < 100 && Ui(() => input.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.Count > 0 || input.Worker.IsBusy); i++) Thread.Sleep(50);
            Thread.Sleep(100);
            return Ui(() => doc.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.FPENLHMNEKCDEPILIMLINICNLBGGIFDEKKDO("\n"));
        }

        static void Caret(Doc doc, int line, int column) => Ui(() =>
        {
            doc.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = doc.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = line;
            doc.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = doc.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = doc.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = column;
        });

        // The Emacs set's transpose and delete keys edit the text at the caret (Ctrl+T, Alt+T,
        // Ctrl+Alt+T, Ctrl+Delete, Ctrl+Shift+K).
        [Fact]
        public void EmacsTransposeAndDeleteKeysEditAtTheCaret()
        {
            Doc doc = Open("ab cd\nline2\n");
            try
            {
                KeyBindingTables.EmacsSetzen();
                Caret(doc, 0, 1);
                Assert.Equal("ba cd\nline2", PressAndRead(doc, Keys.Control | Keys.T));
                Assert.Equal("cd ba\nline2", PressAndRead(doc, Keys.Alt | Keys.T));
                Caret(doc, 1, 0);
                Assert.Equal("line2\ncd ba", PressAndRead(doc, Keys.Control | Keys.Alt | Keys.T));
                Caret(doc, 1, 2);
                Assert.Equal("line2\ncd", PressAndRead(doc, Keys.Control | Keys.Delete));
                Assert.Equal("line2\n", PressAndRead(doc, Keys.Control | Keys.Shift | Keys.K));
            }
            finally
            {
                KeyBindingTables.StandardSetzen();
            }
        }
    }
}
