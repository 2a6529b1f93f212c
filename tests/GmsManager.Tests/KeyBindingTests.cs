extern alias gms;
using System;
using Eto.Forms;
using Xunit;

namespace GmsManager.Tests
{
    public class KeyBindingTests
    {
        static KeyEventRelEnum Press(Keys keys) => new KeyEventArgs(keys, KeyEventType.KeyDown).KeyEventRel;

        [Fact]
        public void BoundKeyGivesItsCommandInTheDefaultAndInTheEmacsSet()
        {
            try
            {
                KeyBindingTables.StandardSetzen();
                Assert.Equal(KeyEventRelEnum.SaveFile, Press(Keys.Control | Keys.S));
                KeyBindingTables.EmacsSetzen();
                Assert.Equal(KeyEventRelEnum.SearchOne, Press(Keys.Control | Keys.S));
            }
            finally
            {
                KeyBindingTables.StandardSetzen();
            }
        }

        [Fact]
        public void ChoosingTheEmacsSetInTheEditorShowsItsKeysInTheMenus()
        {
            TestPlatform.Ensure();
            var form = (gms::AppShell.MainForm)TestPlatform.Application.MainForm;
            try
            {
                TestPlatform.Application.Invoke(() =>
                {
                    var editor = new gms::KeyBindingSettings.KeyBindingsForm(form);
                    var sets = (DropDown)typeof(gms::KeyBindingSettings.KeyBindingsForm).GetField("bindingSetDropDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(editor);
                    sets.SelectedIndex = 2;
                });
                Assert.Equal(KeyEventRelEnum.SearchOne, Press(Keys.Control | Keys.S));
                Assert.DoesNotContain("Ctrl + C", form.copyMenuItem.Text);
            }
            finally
            {
                KeyBindingTables.StandardSetzen();
                TestPlatform.Application.Invoke(() => form.UpdateKeyBindingTexts());
            }
        }

        [Fact]
        public void EmacsChordTakesTheSecondKeyFromTheChordTable()
        {
            try
            {
                KeyBindingTables.EmacsSetzen();
                Assert.Equal(KeyEventRelEnum.None, Press(Keys.Control | Keys.X));
                Assert.Equal(KeyEventRelEnum.SaveFile, Press(Keys.Control | Keys.S));
            }
            finally
            {
                Base.EmacsXPressed = false;
                KeyBindingTables.StandardSetzen();
            }
        }

        // Ctrl + Z pressed on the main form after typing takes the typed text back, as the Edit
        // menu's Undo does: the form's key handler runs the command of the bound key.
        [Fact]
        public void BoundKeyOnTheMainFormRunsItsCommand()
        {
            TestPlatform.Ensure();
            var form = (AppShell.MainForm)TestPlatform.Application.MainForm;
            KeyBindingTables.StandardSetzen();
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "keytests" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            string path = System.IO.Path.Combine(dir, "model.gms");
            System.IO.File.WriteAllText(path, "Set i;\n");
            for (string sys = AppDomain.CurrentDomain.BaseDirectory; sys != null; sys = System.IO.Path.GetDirectoryName(sys))
                if (System.IO.File.Exists(System.IO.Path.Combine(sys, "stubs", "brateza", "brateza")))
                    Base.sysDir = System.IO.Path.Combine(sys, "stubs", "brateza");
            Base.bratezaSystemPfad = System.IO.Path.Combine(Base.sysDir, "brateza");
            var files = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH;
            TestPlatform.Application.Invoke(() =>
            {
                form.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.CreateProjectFromArguments(new[] { "GmsManager.exe", path });
                string project = form.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE;
                files.LBCAEDHOMBKOCDNEGHKKJMPODNOFIOLPEBBC(ref project);
                files.PPBFKKNNKPFMCHLHEKNPGJCBMLFBBHPLMDNP(new[] { path }, false);
            });
            System.Threading.Thread.Sleep(300);
            var doc = files.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[path];
            Func<string> text = () => { string t = null; TestPlatform.Application.Invoke(() => t = doc.HMANMPMNOCFDBGMGJNFLFBAGHIHIHPLGJBGC.FPENLHMNEKCDEPILIMLINICNLBGGIFDEKKDO("\n")); return t; };
            Action idle = () => { for (int i = 0; i < 100 && doc.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.Count + (doc.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.Worker.IsBusy ? 1 : 0) > 0; i++) System.Threading.Thread.Sleep(50); System.Threading.Thread.Sleep(100); };
            // F6 brings the editor side to the front (a GDX view may be in front from before).
            TestPlatform.Application.Invoke(() => Eto.StandIn.HandlerProxy.Of(form.Handler).Raise("OnKeyDown", new KeyEventArgs(Keys.F6, KeyEventType.KeyDown)));
            TestPlatform.Application.Invoke(() => Eto.StandIn.HandlerProxy.Of(doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Handler).Raise("OnTextInput", new TextInputEventArgs("x")));
            idle();
            Assert.Equal("xSet i;", text());
            TestPlatform.Application.Invoke(() => Eto.StandIn.HandlerProxy.Of(form.Handler).Raise("OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Z, KeyEventType.KeyDown)));
            idle();
            Assert.Equal("Set i;", text());
        }

        [Fact]
        public void MenuEntryShowsTheKeyOfItsCommand()
        {
            KeyBindingTables.StandardSetzen();
            Assert.Contains("Ctrl + S", EmacsSpecifics.KeyBindingStringErstellen(KeyEventRelEnum.SaveFile));
        }
    }

    public class UITimerTests
    {
        [Fact]
        public void ElapsedFiresOnTheTickAfterCounterReachesMaximumCounter()
        {
            TestPlatform.Ensure();
            var timer = new gms::Eto.Forms.UITimer { MaximumCounter = 2 };
            int fired = 0;
            timer.Elapsed += (sender, e) => fired++;
            for (int tick = 1; tick <= 9; tick++)
            {
                timer.HandleTick(EventArgs.Empty);
                Assert.Equal(tick / 3, fired);
            }
        }
    }
}
