using System;
using System.IO;
using System.Reflection;
using Eto.Forms;
using Eto.StandIn;
using GmsManagerPrepare;
using AppShell;
using KeyBindingSettings;
using AboutDialog = AppShell.AboutDialog;
using Xunit;

namespace GmsManager.Tests
{
    [Collection("Main form")]
    public class DialogTests : IDisposable
    {
        public DialogTests()
        {
            TestPlatform.Ensure();
        }

        public void Dispose()
        {
            StandInPlatform.MessageBoxAnswer = null;
            StandInPlatform.DialogShown = null;
            StandInPlatform.CommonDialogAnswer = null;
            KeyBindingTables.StandardSetzen();
        }

        internal static void Click(object form, string button) =>
            ((Button)form.GetType().GetField(button, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).PerformClick();

        static KeyEventRelEnum Press(Keys keys) => new KeyEventArgs(keys, KeyEventType.KeyDown).KeyEventRel;

        [Fact]
        public void WelcomeWindowFromTheMenuTakesTheSystemFolderAndANewProject()
        {
            string folder = MainFormUi.Start(), system = MainFormUi.StandInSystem(), project = Path.Combine(folder, "Welcome.gmp");
            Base.sysDir = null;
            MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PDNNPAPLLBECIHKDEOBALKJNIBNMAJMHKELI = folder;
            StandInPlatform.CommonDialogAnswer = dialog =>
            {
                if (dialog is SelectFolderDialog chooser) chooser.Directory = system;
                else if (dialog is FileDialog file && file.Title.Contains("Project")) file.FileName = project;
                else return DialogResult.Cancel;
                return DialogResult.Ok;
            };
            StandInPlatform.DialogShown = dialog =>
            {
                if (!(dialog is WelcomeDialog welcome)) return;
                Click(welcome, "changeBratezaFolderButton");
                Click(welcome, "newProjectButton");
                Click(welcome, "okButton");
            };
            MainFormUi.Click("Show Welcome Window");
            Assert.Equal(system, Base.sysDir);
            Assert.Equal(Path.Combine(system, "brateza"), Base.bratezaSystemPfad);
            Assert.Equal(project, MainFormUi.Form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF);
            Assert.Equal(project, BaseUni.SteuerungsDateiInformationen.LetzteProjektDateien[0]);
        }

        // Another project chosen in the welcome window, but the changed model of the open project
        // is not let go: the open project stays loaded and its file stays the one in effect.
        [Fact]
        public void WelcomeWindowProjectNotTakenWhenTheOpenProjectRefusesToCloseKeepsTheOpenProjectsFile()
        {
            string folder = MainFormUi.Start(), model = Path.Combine(folder, "m.gms"), chosen = Path.Combine(folder, "Chosen.gmp"), project = null;
            File.WriteAllText(model, "p = 1;\n");
            MainForm form = MainFormUi.Form;
            form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.PDNNPAPLLBECIHKDEOBALKJNIBNMAJMHKELI = folder;
            TestPlatform.Application.Invoke(() =>
            {
                form.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.CreateProjectFromArguments(new[] { "GmsManager.exe", model });
                project = form.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE;
                form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LBCAEDHOMBKOCDNEGHKKJMPODNOFIOLPEBBC(ref project);
            });
            var doc = form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HECKLIODIHBCBANDEOKOJGFPPDKCEBOIBKIJ[model];
            TestPlatform.Application.Invoke(() => HandlerProxy.Of(doc.DIGLMPPBFBJNEMMHOKLMJKMMDJBLIDPLBMMM.Handler).Raise("OnTextInput", new TextInputEventArgs("x")));
            bool busy = true;
            for (int i = 0; i < 100 && busy; i++)
            {
                System.Threading.Thread.Sleep(50);
                TestPlatform.Application.Invoke(() => busy = doc.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.Count > 0 || doc.NHDOHEEEGLDEJHIHCOLOHPMPLKIEOPBJELDE.Worker.IsBusy);
            }
            StandInPlatform.CommonDialogAnswer = dialog =>
            {
                if (!(dialog is FileDialog file) || !file.Title.Contains("Project")) return DialogResult.Cancel;
                file.FileName = chosen;
                return DialogResult.Ok;
            };
            StandInPlatform.DialogShown = dialog =>
            {
                if (dialog is MessageBoxRootNT prompt) prompt.YesNoAllCanceled = YesNoAllCancel.Cancel;
                if (!(dialog is WelcomeDialog welcome)) return;
                Click(welcome, "newProjectButton");
                Click(welcome, "okButton");
            };
            MainFormUi.Click("Show Welcome Window");
            Assert.Equal(project, form.KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.OBAMEEKHLLHKCCNIIBLHPDFMBKBOFCPAKIJF);
            Assert.Equal(project, form.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ELHGNCOKEDJFMFIMLMANBHCPOMNCDDPPNKOE);
            MainFormUi.DiscardChanges();
            MainFormUi.Click("Close Project");
        }

        [Fact]
        public void WelcomeWindowRefusesAFolderWithoutTheSystemAndKeepsItOpen()
        {
            string folder = MainFormUi.Start();
            Base.sysDir = folder;
            StandInPlatform.Messages.Clear();
            var welcome = new WelcomeDialog(MainFormUi.Form, null);
            TestPlatform.Application.Invoke(() => Click(welcome, "okButton"));
            Assert.Contains(StandInPlatform.Messages, m => m.Contains("A valid BRATEZA installation is required"));
            Assert.Equal(DialogResult.Cancel, welcome.Result);
            Base.sysDir = MainFormUi.StandInSystem();
        }

        [Fact]
        public void SystemFolderNeedsTheSystemAndTheGdxLibraryOfTheProgramsBitness()
        {
            string folder = MainFormUi.Start();
            Assert.Equal(ResultTrueFalseError.ResultError, WelcomeDialog.CheckBratezaFolder(""));
            Assert.Equal(ResultTrueFalseError.ResultError, WelcomeDialog.CheckBratezaFolder(folder));
            File.Copy(Path.Combine(MainFormUi.StandInSystem(), "brateza"), Path.Combine(folder, "brateza"));
            Assert.Equal(ResultTrueFalseError.ResultFalse, WelcomeDialog.CheckBratezaFolder(folder));
            Assert.Equal(ResultTrueFalseError.ResultTrue, WelcomeDialog.CheckBratezaFolder(MainFormUi.StandInSystem()));
        }

        [Fact]
        public void AboutFromTheMenuShowsTheVersion()
        {
            AboutDialog shown = null;
            StandInPlatform.DialogShown = dialog => shown = dialog as AboutDialog ?? shown;
            MainFormUi.Click("About");
            Assert.NotNull(shown);
            var version = (TextLabel)typeof(AboutDialog).GetField("versionValueLabel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(shown);
            Assert.Equal("1.3.90", version.MHHPMHJNDIMHIALAKGOHPLGHNDFDFPMFHPBK());
        }

        [Fact]
        public void KeywordHelpWithoutTheHelpFileOfTheSystemSaysSo()
        {
            MainFormUi.Start();
            StandInPlatform.Messages.Clear();
            MainFormUi.Click("BRATEZA User Guide (McCarl)");
            Assert.Contains(StandInPlatform.Messages, m => m.Contains("The help file could not be found"));
        }

        [Fact]
        public void LicenceInformationFromTheMenuShowsNoLicenseeWithoutAValidLicence()
        {
            JEIAJIPFDCDEKOAPPFPHKIAKGEALFBNLBHGI shown = null;
            StandInPlatform.DialogShown = dialog => shown = dialog as JEIAJIPFDCDEKOAPPFPHKIAKGEALFBNLBHGI ?? shown;
            MainFormUi.Click("GMS-Manager license");
            Assert.NotNull(shown);
            var name = (TextLabel)shown.GetType().GetField("licenseeNameLabel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(shown);
            Assert.Equal("Name: <none>", name.MHHPMHJNDIMHIALAKGOHPLGHNDFDFPMFHPBK());
        }

        [Fact]
        public void ResetAllOptionsFromTheMenuRestoresTheDefaultsAndSavesThem()
        {
            MainFormUi.Start();
            var saved = BaseUni.SteuerungsDateiInformationen;
            try
            {
                var changed = saved;
                changed.CompileWaitMillisecs = 5;
                BaseUni.SteuerungsDateiInformationen = changed;
                MainFormUi.Click("Reset all GMS-Manager options");
                Assert.Equal(700, BaseUni.SteuerungsDateiInformationen.CompileWaitMillisecs);
                string settings = Path.Combine(MainFormUi.Form.FOLFFEGMJEHOCCLAEPLMICIMPOHICAMHCNIO.ControlFolder, "ProjectControl.ini");
                Assert.Contains("GMS.CompileMillisec 700", File.ReadAllLines(settings));
            }
            finally
            {
                BaseUni.SteuerungsDateiInformationen = saved;
            }
        }

        [Fact]
        public void KeyBindingsEditorRebindsAKeyInTheBindingsInForce()
        {
            KeyBindingTables.StandardSetzen();
            var form = new KeyBindingsForm(null);
            StandInPlatform.MessageBoxAnswer = (text, caption) => caption == "Key combination found" ? DialogResult.Yes : (DialogResult?)null;
            form.KeyCombinationBox.Text = "Ctrl + S";
            form.CommandDropDown.SelectedValue = KeyEventRelEnum.SaveAllFiles.ToString();
            Click(form, "addButton");
            Assert.Equal(KeyEventRelEnum.SaveAllFiles, Press(Keys.Control | Keys.S));
            Assert.Contains("Ctrl + S", form.KeyNameToCommand.Keys);
        }

        [Fact]
        public void KeyBindingsEditorRefusesACombinationTheDefaultsDoNotHave()
        {
            KeyBindingTables.StandardSetzen();
            var form = new KeyBindingsForm(null);
            StandInPlatform.Messages.Clear();
            form.KeyCombinationBox.Text = "Ctrl + Alt + Shift + F9";
            form.CommandDropDown.SelectedValue = KeyEventRelEnum.SaveAllFiles.ToString();
            Click(form, "addButton");
            Assert.Contains(StandInPlatform.Messages, m => m.Contains("reserved for the GMS-Manager"));
            Assert.DoesNotContain("Ctrl + Alt + Shift + F9", form.KeyNameToCommand.Keys);
        }

        [Fact]
        public void KeyBindingsEditorSwitchesTheBindingsInForceToEmacsAndBack()
        {
            KeyBindingTables.StandardSetzen();
            // Opened as the menu opens it, for the main form, whose menus it updates.
            var form = new KeyBindingsForm(MainFormUi.Form);
            var sets = (DropDown)typeof(KeyBindingsForm).GetField("bindingSetDropDown", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            TestPlatform.Application.Invoke(() => sets.SelectedIndex = 2);
            Assert.Equal(KeyEventRelEnum.SearchOne, Press(Keys.Control | Keys.S));
            TestPlatform.Application.Invoke(() => sets.SelectedIndex = 1);
            Assert.Equal(KeyEventRelEnum.SaveFile, Press(Keys.Control | Keys.S));
        }

        [Fact]
        public void SyntaxHighlightingFromTheMenuShowsAndTakesTheExtensions()
        {
            var saved = BaseUni.SteuerungsDateiInformationen.SyntaxHighlightingFiles;
            string shown = null;
            StandInPlatform.DialogShown = dialog =>
            {
                var area = (TextArea)dialog.GetType().GetField("extensionsTextArea", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                shown = area.Text;
                area.Text = "*.inc;txt";
                Click(dialog, "okButton");
            };
            try
            {
                BaseUni.SteuerungsDateiInformationen.SyntaxHighlightingFiles = new System.Collections.Generic.HashSet<string> { ".gms" };
                MainFormUi.Click("Choose files for syntax highlighting...");
                Assert.Equal(".gms", shown);
                Assert.Equal(new[] { ".gms", ".inc", ".txt" }, System.Linq.Enumerable.OrderBy(BaseUni.SteuerungsDateiInformationen.SyntaxHighlightingFiles, x => x));
            }
            finally
            {
                BaseUni.SteuerungsDateiInformationen.SyntaxHighlightingFiles = saved;
            }
        }

        [Fact]
        public void DontAskAgainBoxKeepsTheButtonAndTheRememberChoice()
        {
            StandInPlatform.DialogShown = dialog =>
            {
                var box = (DontAskAgainMessageBox)dialog;
                box.RememberDecisionCheckBox.Checked = true;
                box.NoButton.PerformClick();
            };
            var asked = new DontAskAgainMessageBox(null, "Fix it?", "Abort-Error");
            asked.ShowModal();
            Assert.Equal(YesNoAllCancel.No, asked.Answer);
            Assert.True(asked.RememberDecisionCheckBox.Checked);
        }
    }
}
