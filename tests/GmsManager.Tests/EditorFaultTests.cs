extern alias gms;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Eto.Forms;
using Eto.StandIn;
using Xunit;
using Doc = TextEditing.DocumentTab;

namespace GmsManager.Tests
{
    public class EditorFaultTests
    {
        static T Ui<T>(Func<T> f) { T r = default; TestPlatform.Application.Invoke(() => r = f()); return r; }
        static void Ui(Action a) => TestPlatform.Application.Invoke(a);

        // painted false leaves the tab's canvas as it is before its first paint.
        internal static Doc Open(string text, bool painted = true)
        {
            TestPlatform.Ensure();
            var form = (AppShell.MainForm)TestPlatform.Application.MainForm;
            string dir = Path.Combine(Path.GetTempPath(), "editorfaults" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "model.gms");
            File.WriteAllText(path, text);
            for (string sys = AppDomain.CurrentDomain.BaseDirectory; sys != null; sys = Path.GetDirectoryName(sys))
                if (File.Exists(Path.Combine(sys, "stubs", "brateza", "brateza")))
                    Base.sysDir = Path.Combine(sys, "stubs", "brateza");
            Base.bratezaSystemPfad = Path.Combine(Base.sysDir, "brateza");
            BaseUni.SteuerungsDateiInformationen.SyntaxHighlightingFiles.Add(".gms");
            Ui(() =>
            {
                form.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.CreateProjectFromArguments(new[] { "GmsManager.exe", path });
                string project = form.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE;
                form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LBCAEDHOMBKOCDNEGHKKJMPODNOFIOLPEBBC(ref project);
                form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PPBFKKNNKPFMCHLHEKNPGJCBMLFBBHPLMDNP(new[] { path }, false);
            });
            Thread.Sleep(300);
            Doc doc = Ui(() => form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[path]);
            // The tab's canvas is laid out and painted, as on screen, once the file is analysed.
            var analysis = ((TextEditing.HighlightedDocumentTab)doc).FELINLCJIPNLJAHACIGMDFHBJDLFJONELAAG;
            for (int i = 0; i < 50 && Ui(() => analysis.IsBusy || doc.BJOMEHJPKNCLGDHLPHDPFEGPDGIIHCGJNHON.Count == 0); i++) Thread.Sleep(100);
            var canvas = doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM;
            if (!painted)
                return doc;
            Ui(() =>
            {
                canvas.Size = new Eto.Drawing.Size(400, 200);
                HandlerProxy.Of(canvas.Handler).Raise("OnSizeChanged", EventArgs.Empty);
                canvas.GIAIGFJINIDGELOLMLGOGJOJFJLLAIOHDJGK();
                StandInPlatform.Paint(canvas, new Eto.Drawing.Graphics(new Eto.Drawing.Bitmap(400, 200, Eto.Drawing.PixelFormat.Format32bppRgba)));
            });
            return doc;
        }

        internal static void Press(Doc doc, Keys keys) => Ui(() =>
        {
            var b = HandlerProxy.Of(doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Handler);
            b.Raise("OnKeyDown", new KeyEventArgs(keys, KeyEventType.KeyDown));
            b.Raise("OnKeyUp", new KeyEventArgs(keys, KeyEventType.KeyUp));
        });

        static void Type(Doc doc, string text)
        {
            // Typed at a person's pace: each key is handled before the next one comes.
            foreach (char c in text)
            {
                // A line break is the Enter key, which arrives as a key, not as typed text.
                if (c == '\n')
                    Press(doc, Keys.Enter);
                else
                    Ui(() => HandlerProxy.Of(doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Handler).Raise("OnTextInput", new TextInputEventArgs(c.ToString())));
                KeysHandled(doc);
            }
        }

        // The editor's queue of keys is empty and its worker idle.
        static void KeysHandled(Doc doc)
        {
            var keys = doc.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE;
            for (int i = 0; i < 100 && Ui(() => keys.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.Count > 0 || keys.Worker.IsBusy); i++) Thread.Sleep(10);
        }

        static string Text(Doc doc) => Ui(() => doc.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.FPENLHMNEKCDEPILIMLINICNLBGGIFDEKKDO("\n"));

        internal static CodeCompletion.CompletionPopup Popup(Doc doc) => Ui(() => ((TextEditing.HighlightedDocumentTab)doc).BOOKKLDNNILEGIPBPABOLOIGHMNAJLDJCGPB());

        // The instant compile's symbols visible at the caret, as completion reads them.
        static bool Offered(Doc doc, string symbol)
        {
            for (int i = 0; i < 100; i++, Thread.Sleep(50))
                if (Ui(() => doc.OGOIPMJFIKIJOOBIIBHDGMIFPKLDLEBPLJEF()?.OMDLAFEIKDGBNHOIOFFHLCGGEOEDOKJMJOON?.BGFOLAIMKMBFCEJAFODMACHJLHMNMLPFGNBN?.ContainsKey(symbol) == true))
                    return true;
            return false;
        }

        static bool Shown(Doc doc)
        {
            // The passes of the keys typed before the last one may still be pending.
            Thread.Sleep(300);
            for (int i = 0; i < 30; i++, Thread.Sleep(100))
                if (Ui(() => Popup(doc).GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE.Visible))
                    return true;
            return false;
        }

        // The program's start reads the settings anew, so auto-complete is turned on after it for
        // the body and off again.
        static void WithCompletion(Action body)
        {
            TestPlatform.Ensure();
            BaseUni.SteuerungsDateiInformationen.ShowAutoCompleteGMSTrue = true;
            try
            {
                body();
            }
            finally
            {
                BaseUni.SteuerungsDateiInformationen.ShowAutoCompleteGMSTrue = false;
            }
        }

        // The model of text opened with the caret at its end, once the instant compile offers symbol.
        static Doc OpenAtTheEnd(string text, string symbol)
        {
            Doc doc = Open(text);
            Press(doc, Keys.Control | Keys.End);
            Assert.True(Offered(doc, symbol));
            return doc;
        }

        // Typed on a new line after the declarations, the completion list opens; the canvas's
        // Down, Down on the focused list, Down again and Enter insert the second entry.
        [Fact]
        public void CompletionPopupAnswersTheEditorsKeys()
        {
            WithCompletion(() =>
            {
                Doc doc = OpenAtTheEnd("Set alpha / a1 /;\nParameter p;\n", "ALPHA");
                Type(doc, "\nDisplay al");
                Assert.True(Shown(doc));
                Press(doc, Keys.Escape);
                Assert.Empty(Ui(() => Popup(doc).JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE()));
                Type(doc, ", a");
                Assert.True(Shown(doc));
                var list = Popup(doc).AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM;
                Press(doc, Keys.Down);
                Ui(() => HandlerProxy.Of(list.Handler).Raise("OnKeyDown", new KeyEventArgs(Keys.Down, KeyEventType.KeyDown)));
                Press(doc, Keys.Down);
                string chosen = Ui(() => list.FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF());
                Press(doc, Keys.Enter);
                Thread.Sleep(300);
                Assert.EndsWith("Display al, " + chosen, Text(doc).TrimEnd('\n'));
            });
        }

        // A key as the platform hands it to the focused completion list.
        static void PressOnList(DrawnListBoxes.DrawableListBox list, Keys keys) => Ui(() =>
        {
            var b = HandlerProxy.Of(list.Handler);
            b.Raise("OnKeyDown", new KeyEventArgs(keys, KeyEventType.KeyDown));
            b.Raise("OnKeyUp", new KeyEventArgs(keys, KeyEventType.KeyUp));
        });

        // "Display al" typed on a new line after two sets whose names begin with "al": the
        // completion list opens with both.
        internal static Doc TypeDisplayAl()
        {
            Doc doc = OpenAtTheEnd("Set alpha / a1 /;\nSet alps / a2 /;\nParameter p;\n", "ALPS");
            Type(doc, "\nDisplay al");
            Assert.EndsWith("Parameter p;\nDisplay al", Text(doc));
            Assert.True(Shown(doc));
            Assert.Equal(new[] { "alpha", "alps" }, Ui(() => Popup(doc).JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE()));
            return doc;
        }

        // The list has closed and the entry ends the typed text.
        internal static bool Inserted(Doc doc, string typed)
        {
            for (int i = 0; i < 30; i++, Thread.Sleep(100))
                if (!Ui(() => Popup(doc).GMJKPHBPIDGANONGMNBDBIGIEFLJNKDHJJHE.Visible) && Text(doc).TrimEnd('\n').EndsWith(typed))
                    return true;
            return false;
        }

        // The editor's Down gives the open list the keys: its first Down takes the highlighted
        // entry as the user's choice, Down and Up then move the choice, and Enter inserts it and
        // starts a new line.
        [Fact]
        public void CompletionListsArrowKeysMoveTheChoiceAndEnterInsertsIt()
        {
            WithCompletion(() =>
            {
                Doc doc = TypeDisplayAl();
                var list = Popup(doc).AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM;
                Press(doc, Keys.Down);
                PressOnList(list, Keys.Down);
                PressOnList(list, Keys.Down);
                Assert.Equal("alps", Ui(() => list.FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF()));
                PressOnList(list, Keys.Up);
                Assert.Equal("alpha", Ui(() => list.FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF()));
                PressOnList(list, Keys.Down);
                PressOnList(list, Keys.Enter);
                Assert.True(Inserted(doc, "Display alps"));
                KeysHandled(doc);
                Assert.EndsWith("Display alps\n", Text(doc));
            });
        }

        // The keys land on the editor first: its first Down takes the highlighted entry as the
        // choice, and each key after it moves the choice by one, on the list or on the editor;
        // the editor's Enter inserts the chosen entry.
        [Fact]
        public void EachArrowKeyOnTheEditorOrTheListMovesTheChoiceByOne()
        {
            WithCompletion(() =>
            {
                Doc doc = TypeDisplayAl();
                var list = Popup(doc).AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM;
                Press(doc, Keys.Down);
                PressOnList(list, Keys.Down);
                Assert.Equal("alps", Ui(() => list.FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF()));
                Press(doc, Keys.Up);
                Assert.Equal("alpha", Ui(() => list.FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF()));
                Press(doc, Keys.Down);
                Press(doc, Keys.Enter);
                Assert.True(Inserted(doc, "Display alps"));
            });
        }

        // The editor's Down chooses the only entry of the list and its Enter inserts it.
        [Fact]
        public void DownAndEnterOnTheEditorInsertTheOnlyEntry()
        {
            WithCompletion(() =>
            {
                Doc doc = TypeDisplayAl();
                Type(doc, "ph");
                for (int i = 0; i < 30 && Ui(() => Popup(doc).JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE()?.Count != 1); i++) Thread.Sleep(100);
                Press(doc, Keys.Down);
                Press(doc, Keys.Enter);
                Assert.True(Inserted(doc, "Display alpha"));
            });
        }

        // A click on a row of the open list chooses that entry and a double click inserts it.
        [Fact]
        public void DoubleClickOnACompletionRowInsertsIt()
        {
            WithCompletion(() =>
            {
                Doc doc = TypeDisplayAl();
                var list = Popup(doc).AEMCDIDKEOBOMPHGAINPDMKGFMPMFGKJNIIM;
                Ui(() =>
                {
                    // On the second row.
                    var click = new MouseEventArgs(MouseButtons.Primary, Keys.None, new Eto.Drawing.PointF(5, list.Font.Height * 1.5f));
                    var b = HandlerProxy.Of(list.Handler);
                    b.Raise("OnMouseDown", click);
                    b.Raise("OnMouseUp", click);
                    b.Raise("OnMouseDoubleClick", click);
                });
                Assert.True(Inserted(doc, "Display alps"));
            });
        }

        // A click on the folding margin beside the $onText line collapses that block.
        [Fact]
        public void ClickOnTheFoldingMarginCollapsesTheBlock()
        {
            Doc doc = Open("$onText\nfoo\n$offText\nSet i / a /;\n");
            var canvas = doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM;
            for (int i = 0; i < 50 && Ui(() => canvas.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC == null || canvas.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC.Count == 0); i++) Thread.Sleep(100);
            var click = new MouseEventArgs(MouseButtons.Primary, Keys.None, new Eto.Drawing.PointF(5, 5));
            Ui(() =>
            {
                HandlerProxy.Of(canvas.KNECLHJOMMEDNABOCLMIKDCACLKNEOKMAHIA.Handler).Raise("OnMouseDown", click);
                HandlerProxy.Of(canvas.KNECLHJOMMEDNABOCLMIKDCACLKNEOKMAHIA.Handler).Raise("OnMouseUp", click);
            });
            Assert.False(Ui(() => canvas.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC[0].ExtendedTrue));
        }

        // The model of the fold tests: a $onText block with a block of three lines in it, then
        // declarations, opened once its folds are read.
        static Doc OpenFolds()
        {
            Doc doc = Open("Set i / a /;\n\n$onText\nx1\n\nb1\nb2\nb3\n\nc1\n\nd1\n$offText\n" + string.Concat(Enumerable.Range(0, 10).Select(k => "Scalar s" + k + ";\n")));
            var canvas = doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM;
            for (int i = 0; i < 50 && Ui(() => canvas.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC == null || canvas.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC.Count == 0); i++) Thread.Sleep(100);
            return doc;
        }

        // A click on a row of the canvas or of its folding margin, taken by the editor.
        static void Click(Doc doc, Control control, float row)
        {
            Ui(() =>
            {
                var at = new MouseEventArgs(MouseButtons.Primary, Keys.None, new Eto.Drawing.PointF(5, doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Font.Height * row));
                HandlerProxy.Of(control.Handler).Raise("OnMouseDown", at);
                HandlerProxy.Of(control.Handler).Raise("OnMouseUp", at);
            });
            KeysHandled(doc);
        }

        static void FormKey(Keys keys) => Ui(() => HandlerProxy.Of(TestPlatform.Application.MainForm.Handler).Raise("OnKeyDown", new KeyEventArgs(keys, KeyEventType.KeyDown)));

        // The view prepares its shown lines and paints, as its timer has it do: the lines shown.
        static System.Collections.Generic.List<string> Repaint(Doc doc) => Ui(() =>
        {
            var canvas = doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM;
            canvas.GIAIGFJINIDGELOLMLGOGJOJFJLLAIOHDJGK();
            StandInPlatform.Paint(canvas, new Eto.Drawing.Graphics(new Eto.Drawing.Bitmap(400, 200, Eto.Drawing.PixelFormat.Format32bppRgba)));
            return canvas.INLKKJEFBPMNKHMFFOFDGAIHOFAIIPCJINNO.ToList();
        });

        // A click on the $onText line's margin closes the block with a hidden block in it and
        // Ctrl+Point opens it again: the view shows as many lines as fit, and a click on a line low
        // in it puts the caret on that line.
        [Fact]
        public void BlockClosedOnTheMarginAndOpenedByKeyTakesAClickOnItsLowerLines()
        {
            Doc doc = OpenFolds();
            var canvas = doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM;
            // Ctrl+H on "b2" hides its block.
            Click(doc, canvas, 6.5f);
            FormKey(Keys.Control | Keys.H);
            Click(doc, canvas.KNECLHJOMMEDNABOCLMIKDCACLKNEOKMAHIA, 2.5f);
            Assert.False(Ui(() => canvas.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC[0].ExtendedTrue));
            FormKey(Keys.Control | Keys.Period);
            Assert.True(Ui(() => canvas.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC[0].ExtendedTrue));
            var shown = Repaint(doc);
            Assert.Contains("Scalar s1;", shown);
            Click(doc, canvas, shown.IndexOf("Scalar s1;") + 0.5f);
            Assert.Equal("Scalar s1;", Ui(() => doc.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[doc.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA]));
        }

        // The $onText block closed on the margin is opened by a jump to a search hit in it (Enter
        // on the hit in the results list): the view shows as many lines as fit, and a click on a
        // line low in it puts the caret on that line.
        [Fact]
        public void BlockClosedOnTheMarginAndOpenedByAJumpToAHitTakesAClickOnItsLowerLines()
        {
            Doc doc = OpenFolds();
            var canvas = doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM;
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            var bar = main.OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB;
            var panel = main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.IFMJOKDGNIEKMOHAFFPHPKIDKANPCLEIDDOG;
            // Search folding, which folds the file anew for the hits, is off.
            bool folding = Ui(() => bar.searchFoldingButton.AIBACHBKONGGJNJGLLLMCAGFDPDIDMPIMDBP());
            if (folding) Ui(() => bar.searchFoldingButton.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE());
            try
            {
                Ui(() =>
                {
                    bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN.Text = "b2";
                    ((Control.ICallback)((Eto.ICallbackSource)bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN).Callback).OnKeyDown(bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN, new KeyEventArgs(Keys.Enter, KeyEventType.KeyDown));
                });
                for (int i = 0; i < 50 && Ui(() => bar.GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.IsBusy || panel.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL?.Count != 1); i++) Thread.Sleep(100);
                Click(doc, canvas.KNECLHJOMMEDNABOCLMIKDCACLKNEOKMAHIA, 2.5f);
                Assert.False(Ui(() => canvas.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC[0].ExtendedTrue));
                Ui(() =>
                {
                    panel.KDGOGBBCPLILFOKHMKIGJFCBPAAMJCONOKMI = new System.Collections.Generic.List<GDXZeilenUndSpaltenMarkierungsStruct> { new GDXZeilenUndSpaltenMarkierungsStruct(1, 0, 1, 5) };
                    ((Control.ICallback)((Eto.ICallbackSource)panel).Callback).OnTextInput(panel, new TextInputEventArgs("\r"));
                });
                Assert.True(Ui(() => canvas.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC[0].ExtendedTrue));
                var shown = Repaint(doc);
                Assert.Contains("Scalar s1;", shown);
                Click(doc, canvas, shown.IndexOf("Scalar s1;") + 0.5f);
                Assert.Equal("Scalar s1;", Ui(() => doc.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC[doc.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA]));
            }
            finally
            {
                if (folding) Ui(() => bar.searchFoldingButton.KDBFPPBHLJHKPDDALICDHCEOCJHBPPCLPODE());
            }
        }

        // Ctrl+Point on the $onText line closes the block with a hidden block in it: the lines
        // after the block follow it at once; opened again by key, the hidden block stays hidden.
        [Fact]
        public void BlockWithAHiddenBlockInItClosedAndOpenedByKeyShowsTheRightLines()
        {
            Doc doc = OpenFolds();
            var canvas = doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM;
            // Ctrl+H on "b2" hides its block.
            Click(doc, canvas, 6.5f);
            FormKey(Keys.Control | Keys.H);
            Click(doc, canvas, 2.5f);
            FormKey(Keys.Control | Keys.Period);
            Assert.Equal(new[] { "$onText", "Scalar s0;" }, Repaint(doc).Skip(2).Take(2));
            FormKey(Keys.Control | Keys.Period);
            Assert.Equal(new[] { "$onText", "x1", "", "", "c1" }, Repaint(doc).Skip(2).Take(5));
        }

        // With the caret on the empty last line, Shift+Alt+U moves its block up and Shift+Alt+D
        // moves it back: the text is as before, with its empty last line and the caret on it.
        [Fact]
        public void BlockMovedUpAndDownFromTheEmptyLastLineKeepsThatLine()
        {
            Doc doc = Open("Set i / a /;\n\nParameter p;\n\n");
            foreach (Keys key in new[] { Keys.Control | Keys.End, Keys.Shift | Keys.Alt | Keys.U, Keys.Shift | Keys.Alt | Keys.D })
            {
                Press(doc, key);
                KeysHandled(doc);
            }
            Assert.Equal("Set i / a /;\n\nParameter p;\n", Text(doc));
            Assert.Equal(3, Ui(() => doc.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA));
        }

        // With the caret inside a statement spread over three lines, the right-click menu offers
        // "Hide current statement" and Ctrl+Shift+H hides the lines after its first one.
        [Fact]
        public void HideCurrentStatementHidesTheStatementsLines()
        {
            Doc doc = Open("Set i / a, b /;\nParameter p(i) /\n   a 1\n   b 2 /;\nDisplay p;\n");
            var canvas = doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM;
            Ui(() =>
            {
                doc.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = doc.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = 2;
                doc.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = doc.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = doc.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = 3;
                canvas.Size = new Eto.Drawing.Size(400, 200);
                HandlerProxy.Of(canvas.Handler).Raise("OnSizeChanged", EventArgs.Empty);
                var right = new MouseEventArgs(MouseButtons.Alternate, Keys.None, new Eto.Drawing.PointF(60, 25));
                HandlerProxy.Of(canvas.Handler).Raise("OnMouseDown", right);
                HandlerProxy.Of(canvas.Handler).Raise("OnMouseUp", right);
            });
            Assert.Contains(Ui(() => canvas.ContextMenu.Items.Select(m => m.Text).ToList()), t => t.StartsWith("Hide current statement"));
            Ui(() => HandlerProxy.Of(TestPlatform.Application.MainForm.Handler).Raise("OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Shift | Keys.H, KeyEventType.KeyDown)));
            var fold = Ui(() => canvas.MEFHNCIPMCAEMKIKINIPEIHCALFPMCFKKGHC.Single());
            Assert.Equal((1, 3, false), (fold.ZeilenNrStart, fold.ZeilenNrEnde, fold.ExtendedTrue));
        }

        // A declaration typed into the model is analysed and filed with its symbol.
        [Fact]
        public void TypedDeclarationIsAnalysedAndFiled()
        {
            Doc doc = Open("Set i / a, b /;\nDisplay i;\n");
            var model = (TextEditing.HighlightedDocumentTab)doc;
            Assert.True(Offered(doc, "*"));
            Press(doc, Keys.Control | Keys.End);
            Type(doc, "\nScalar s / 1 /;\n");
            string filed = "";
            for (int i = 0; i < 50 && filed == ""; i++, Thread.Sleep(100))
                filed = Ui(() => string.Join(";", model.HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.Select(d => d.SystemName + ":" + string.Join(",", d.DeklarationsInformationenListe.Select(x => x.DeklarationsSymbolName)))));
            Assert.Equal("SCALAR:s", filed);
        }

        // Ctrl+Shift+X as the first edit of an opened model cuts the line, and the analysis takes
        // the cut without an error.
        [Fact]
        public void LineCutAsTheFirstEditIsAnalysedWithoutError()
        {
            Doc doc = Open("Set i / a, b /;\nScalar s;\nDisplay i;\n");
            string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".GMS-Manager", "GMS-Manager.log");
            int before = File.Exists(log) ? File.ReadAllText(log).Length : 0;
            Press(doc, Keys.Down);
            KeysHandled(doc);
            Press(doc, Keys.Control | Keys.Shift | Keys.X);
            KeysHandled(doc);
            Assert.Equal("Set i / a, b /;\nDisplay i;", Text(doc));
            Thread.Sleep(300);
            Assert.DoesNotContain("Error", File.Exists(log) ? File.ReadAllText(log).Substring(before) : "");
        }

        // A key typed into a model whose view is not yet prepared for painting, as just after it
        // opened, leaves the preview of the key to the prepared view, with no error.
        [Fact]
        public void KeyTypedBeforeTheFirstPaintIsTakenWithoutError()
        {
            Doc doc = Open("Set i / a /;\n", false);
            string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".GMS-Manager", "GMS-Manager.log");
            int before = File.Exists(log) ? File.ReadAllText(log).Length : 0;
            Type(doc, "x");
            var timer = (gms::Eto.Forms.UITimer)typeof(TextEditing.KeyInputProcessor).GetField("_timer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(doc.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE);
            Ui(() => timer.HandleTick(EventArgs.Empty));
            string logged = File.Exists(log) ? File.ReadAllText(log).Substring(before) : "";
            Assert.DoesNotContain("Error EA1083", logged);
        }

        // A typed declaration whose symbol name ends its line, its values on the next, is
        // analysed and filed with its symbol.
        [Fact]
        public void TypedDeclarationWithItsNameAtTheLineEndIsFiled()
        {
            Doc doc = Open("Set i / a, b /;\nDisplay i;\n");
            var model = (TextEditing.HighlightedDocumentTab)doc;
            Assert.True(Offered(doc, "*"));
            Press(doc, Keys.Control | Keys.End);
            Type(doc, "\nScalar s\n/ 1 /;\n");
            bool filed = false;
            for (int i = 0; i < 50 && !filed; i++, Thread.Sleep(100))
                filed = Ui(() => model.HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.Any(d => d.SystemName == "SCALAR" && d.DeklarationsInformationenListe.Any(x => x.DeklarationsSymbolName == "s")));
            Assert.True(filed);
        }

        // A declaration typed without its semicolon, then an indented line that begins with a
        // statement keyword (with or without more after it): the declaration ends before that
        // line, as it does when the line is not indented.
        [Theory]
        [InlineData("Set i / a, b /;\nDisplay i;\n", "\nSet j / c /\n  display j;\n", "j", "(1, 2)")]
        [InlineData("Set i / a, b /;\nAlias (i,j);\n", "\nTable t(i,j)\n     a  b\n  a  1  2\n  display\n    t;\n", "t", "(3, 2)")]
        public void DeclarationEndsBeforeAnIndentedLineBeginningWithAKeyword(string model, string typed, string symbol, string expected)
        {
            Doc doc = Open(model);
            var tab = (TextEditing.HighlightedDocumentTab)doc;
            Assert.True(Offered(doc, "*"));
            Press(doc, Keys.Control | Keys.End);
            Type(doc, typed);
            string end = "";
            for (int i = 0; i < 50 && end != expected; i++, Thread.Sleep(100))
                end = Ui(() => tab.HBFFKFFLIMGLAOOCFPCJIOCFGMDMAHHEHHGF.Where(d => d.DeklarationsInformationenListe.Any(x => x.DeklarationsSymbolName == symbol)).Select(d => d.PositionDeklarationsEnde.ToString()).FirstOrDefault());
            Assert.Equal(expected, end);
        }

        // The instant compile's symbols and set elements are offered: the domain set inside the
        // brackets of p, the set's elements after a quote.
        [Fact]
        public void CompletionOffersTheModelsSetsAndElements()
        {
            WithCompletion(() =>
            {
                Doc doc = OpenAtTheEnd("Set city / apple, banana /;\nParameter p(city);\n", "CITY");
                Type(doc, "\np(");
                Assert.True(Shown(doc));
                Assert.Contains("city", Ui(() => Popup(doc).JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE()));
                Type(doc, "'");
                Assert.True(Shown(doc));
                Assert.Equal(new[] { "'apple'", "'banana'" }, Ui(() => Popup(doc).JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE()));
            });
        }

        // A word typed alone on a new line is matched against the model's symbols.
        [Fact]
        public void AWordAloneOnANewLineIsOfferedTheModelsSymbols()
        {
            WithCompletion(() =>
            {
                Doc doc = OpenAtTheEnd("Set alpha / a1 /;\nParameter alps;\n", "ALPS");
                Type(doc, "\nal");
                Assert.True(Shown(doc));
                Assert.Contains("alpha", Ui(() => Popup(doc).JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE()));
                Assert.Contains("alps", Ui(() => Popup(doc).JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE()));
            });
        }

        // In an assignment, text typed unquoted in p's brackets is matched with its first letter
        // against the set's elements, offered quoted; the bracket alone after the set offers all.
        [Fact]
        public void ElementsOfferedForUnquotedTextMatchItsFirstLetter()
        {
            WithCompletion(() =>
            {
                string model = "Set city / apple, banana /;\nParameter p(city);\nScalar x;\n";
                Doc doc = OpenAtTheEnd(model, "CITY");
                Type(doc, "\nx = p(ba");
                Assert.True(Shown(doc));
                Assert.Equal(new[] { "\"banana\"" }, Ui(() => Popup(doc).JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE()));
                doc = OpenAtTheEnd(model, "CITY");
                Type(doc, "\ncity(");
                Assert.True(Shown(doc));
                Assert.Equal(new[] { "\"apple\"", "\"banana\"" }, Ui(() => Popup(doc).JNBEFFNKIJJABLAEHGFAMABGKJNPEJICBHOE()));
            });
        }
    
        // Replace Next of "p(i)" by "qq" in a declaration, then Undo: the line comes back and the
        // analysis of the declaration takes the undo without an error.
        [Fact]
        public void UndoOfAReplaceInADeclarationIsAnalysedWithoutError()
        {
            Doc doc = Open("set i /a,b/;\nparameter p(i);\n");
            var main = (AppShell.MainForm)TestPlatform.Application.MainForm;
            var bar = main.OEOMPCGPJDNLCOBBLEPJLJNJPBPGAPJAAJLB;
            var box = bar.BBOBPLONNFDJLKAKGGLIPFACJAFDJNEBCFCN;
            Action enter = () => ((Control.ICallback)((Eto.ICallbackSource)box).Callback).OnKeyDown(box, new KeyEventArgs(Keys.Enter, KeyEventType.KeyDown));
            Ui(() => { box.Text = "p(i)"; enter(); });
            for (int i = 0; i < 50 && Ui(() => bar.GJIDCGFKAFHMJFHBIHJNDGPONPBOKCFCFGHI.IsBusy || bar.FJNNDCCGDGCIJPBIMCCNPBMDKBKKFFHKIPJL.Count == 0); i++) Thread.Sleep(100);
            // Enter again selects the hit, which Replace Next replaces.
            Ui(() => { enter(); bar.ALFGGOKKEJPPCGDFIEEKOLOBNEPKLBDEHJLP.Text = "qq"; bar.ReplaceNextRegExOrPlainText(null, EventArgs.Empty); });
            KeysHandled(doc);
            Assert.Equal("set i /a,b/;\nparameter qq;", Text(doc));
            string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".GMS-Manager", "GMS-Manager.log");
            int before = File.Exists(log) ? File.ReadAllText(log).Length : 0;
            Ui(() => main.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.NJDFIICHJBOFIBHNNEPPCBBPFAOANMNKMMKO());
            KeysHandled(doc);
            Assert.Equal("set i /a,b/;\nparameter p(i);", Text(doc));
            Thread.Sleep(300);
            Assert.DoesNotContain("Error 13", File.Exists(log) ? File.ReadAllText(log).Substring(before) : "");
        }

        // The caret put at a line and column, each key pressed and handled in turn.
        static void PressAt(Doc doc, int line, int column, params Keys[] keys)
        {
            Ui(() =>
            {
                doc.POPFDOJLIALGBJKEEHDNHLPJHNJIOMINIALK = doc.GCFFGNLIGFIDJMCPCMEIJJFKGGOOFKODPOAA = line;
                doc.MBCDNCLCIOJKBHBNEJBDGPOKKDEJMHCPLJEM = doc.KDJJMPMOHMBBNGDAIHCDBFAIEFMEKKPHCFJD = doc.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC = column;
            });
            foreach (Keys key in keys)
            {
                Press(doc, key);
                KeysHandled(doc);
            }
        }

        static string Clipboard() => Ui(() => new Clipboard().Text);

        // Ctrl+Right jumps to the next word, Ctrl+Left back to its start, Ctrl+Shift+Right selects
        // the word.
        [Fact]
        public void CtrlRightAndLeftJumpOverAWord()
        {
            Doc doc = Open("Parameter p(i);\n");
            PressAt(doc, 0, 0, Keys.Control | Keys.Right);
            Assert.Equal(10, Ui(() => doc.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC));
            PressAt(doc, 0, 10, Keys.Control | Keys.Left);
            Assert.Equal(0, Ui(() => doc.EFOKIFIECLPEIKLEGBHGLBFFNNKFNOEKHHGC));
            PressAt(doc, 0, 0, Keys.Control | Keys.Shift | Keys.Right, Keys.Control | Keys.C);
            Assert.Equal("Parameter ", Clipboard());
        }

        // Tab over lines selected with Shift+Down indents each of them and keeps their text.
        [Fact]
        public void TabOverSelectedLinesIndentsThem()
        {
            Doc doc = Open("Set i / a /;\nScalar x;\nScalar y;\n");
            PressAt(doc, 0, 0, Keys.Shift | Keys.Down, Keys.Tab);
            Assert.Equal("    Set i / a /;\n    Scalar x;\nScalar y;", Text(doc));
        }

        // Tab over two lines, selected with Shift+Down or as a column block (Ctrl+B): Ctrl+Z
        // takes the indent back and Ctrl+Shift+Z puts it again once.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void UndoOfTabOverTwoLinesTakesTheIndentBackAndRedoPutsItOnce(bool block)
        {
            Doc doc = Open("ab1\ncd2\nxx\n");
            PressAt(doc, 0, 0, block ? new[] { Keys.Control | Keys.B, Keys.Shift | Keys.Down, Keys.Shift | Keys.Right, Keys.Tab } : new[] { Keys.Shift | Keys.Down, Keys.Tab });
            FormKey(Keys.Control | Keys.Z);
            Assert.Equal("ab1\ncd2\nxx", Text(doc));
            FormKey(Keys.Control | Keys.Shift | Keys.Z);
            Assert.Equal("    ab1\n    cd2\nxx", Text(doc));
        }

        // Lines selected from inside a line, Tab, Ctrl+Z, Ctrl+Shift+Z: the indent goes back at
        // the start of each line, and Ctrl+Z takes it back again.
        [Fact]
        public void RedoOfTabOverLinesSelectedFromInsideALinePutsTheIndentAtTheLineStart()
        {
            Doc doc = Open("Set i / a /;\nScalar x;\n");
            PressAt(doc, 0, 2, Keys.Shift | Keys.Down, Keys.Tab);
            FormKey(Keys.Control | Keys.Z);
            FormKey(Keys.Control | Keys.Shift | Keys.Z);
            Assert.Equal("    Set i / a /;\n    Scalar x;", Text(doc));
            FormKey(Keys.Control | Keys.Z);
            Assert.Equal("Set i / a /;\nScalar x;", Text(doc));
        }

        // A column block copied in block mode (Ctrl+B) is pasted as a block at the caret.
        [Fact]
        public void CopiedColumnBlockIsPastedAsABlock()
        {
            Doc doc = Open("ab1\ncd2\nxx\nyy\n");
            PressAt(doc, 0, 0, Keys.Control | Keys.B, Keys.Shift | Keys.Down, Keys.Shift | Keys.Right,
                Keys.Shift | Keys.Right, Keys.Control | Keys.C, Keys.Control | Keys.B);
            PressAt(doc, 2, 1, Keys.Control | Keys.V);
            Assert.Equal("ab1\ncd2\nxabx\nycdy", Text(doc));
        }

        // Ctrl+Shift+X with the caret inside a line puts that line on the clipboard, nothing of
        // the next one.
        [Fact]
        public void CutLinePutsOnlyTheLineOnTheClipboard()
        {
            Doc doc = Open("Set i / a /;\nScalar x;\nDisplay x;\n");
            PressAt(doc, 0, 3, Keys.Control | Keys.Shift | Keys.X);
            Assert.Equal("Scalar x;\nDisplay x;", Text(doc));
            Assert.Equal("Set i / a /;" + Environment.NewLine, Clipboard());
        }

        // Ctrl+Shift+X pressed while an earlier Down is still waiting in the editor's queue: the
        // Down moves the caret first, and the line it reaches is cut.
        [Fact]
        public void CutLineAfterAQueuedDownCutsTheNextLine()
        {
            Doc doc = Open("Set i / a /;\nScalar x;\nDisplay x;\n");
            PressAt(doc, 0, 3);
            Ui(() =>
            {
                doc.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.Add(new EventPositionUndKeyOderChar(EventType.KeyDown, new KeyEventArgs(Keys.Down, KeyEventType.KeyDown)));
                HandlerProxy.Of(doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Handler).Raise("OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Shift | Keys.X, KeyEventType.KeyDown));
            });
            KeysHandled(doc);
            Assert.Equal("Set i / a /;\nDisplay x;", Text(doc));
        }

        // A closing quote typed while the list of the set's elements is open, no entry chosen,
        // is typed as it is: p('a') stays as typed.
        [Fact]
        public void ClosingQuoteTypedWithTheElementListOpenIsKept()
        {
            WithCompletion(() =>
            {
                Doc doc = OpenAtTheEnd("Set i / a, b /;\nParameter p(i);\n", "I");
                Type(doc, "\np('a");
                Assert.True(Shown(doc));
                Type(doc, "')");
                Assert.EndsWith("p('a')", Text(doc));
            });
        }

        // A column block pasted over a column selection on the last line, the block taller than
        // the lines left, replaces the selection and adds the rows it needs below.
        [Fact]
        public void ColumnBlockPastedOverASelectionOnTheLastLineAddsItsRows()
        {
            Doc doc = Open("ab1\ncd2\nxx\nyy\n");
            PressAt(doc, 0, 0, Keys.Control | Keys.B, Keys.Shift | Keys.Down, Keys.Shift | Keys.Right,
                Keys.Shift | Keys.Right, Keys.Control | Keys.C, Keys.Control | Keys.B);
            PressAt(doc, 3, 0, Keys.Control | Keys.B, Keys.Shift | Keys.Right, Keys.Control | Keys.V);
            Assert.Equal("ab1\ncd2\nxx\naby\ncd", Text(doc));
        }

        // Three Backspaces, or three Deletes, that wait in the editor's queue together remove
        // three characters across the line break, which counts as one of them.
        [Theory]
        [InlineData("abcd\nef\n", 1, 1, Keys.Backspace, "abcf")]
        [InlineData("ab\ncdef\n", 0, 1, Keys.Delete, "adef")]
        public void QueuedDeletionsOverALineBreakRemoveAsManyCharactersAsKeys(string model, int line, int column, Keys key, string expected)
        {
            Doc doc = Open(model);
            PressAt(doc, line, column);
            Ui(() =>
            {
                var canvas = HandlerProxy.Of(doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Handler);
                for (int i = 0; i < 3; i++)
                    canvas.Raise("OnKeyDown", new KeyEventArgs(key, KeyEventType.KeyDown));
            });
            KeysHandled(doc);
            Assert.Equal(expected, Text(doc));
        }

        // A Delete and a Ctrl+Shift+X waiting in the editor's queue together: the Delete removes
        // one character and the line it leaves is cut.
        [Fact]
        public void QueuedDeleteFollowedByCutLineDeletesOnceAndCutsTheLine()
        {
            Doc doc = Open("ab\ncd\n");
            PressAt(doc, 0, 0);
            Ui(() =>
            {
                var canvas = HandlerProxy.Of(doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Handler);
                canvas.Raise("OnKeyDown", new KeyEventArgs(Keys.Delete, KeyEventType.KeyDown));
                canvas.Raise("OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Shift | Keys.X, KeyEventType.KeyDown));
            });
            KeysHandled(doc);
            Assert.Equal("cd", Text(doc));
        }
}
}
