using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Eto.Forms;
using Eto.StandIn;
using IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO;
using InternalTools;
using QLicense;
using Xunit;
using LicenseCheck = IBIKHENGPKKMDFPNNKAPGHIAPKOBGDIMJBHO.DAIEGHMIADBCHLFNOGKCAIHKIEOEKKLMDLKN;

namespace GmsManager.Tests
{
    public class LicenceTests
    {
        const string NoLicenceMessage = "No valid license file.\nTherefore your changed files will not be saved";

        static AppShell.MainForm Main()
        {
            TestPlatform.Ensure();
            return (AppShell.MainForm)TestPlatform.Application.MainForm;
        }

        [Fact]
        public void ChosenUnsignedLicenceFileIsRefusedAndSaveAndRunStayLocked()
        {
            var main = Main();
            // Checked once the start-up is through: no licence, so the save and run gate stays shut.
            for (int i = 0; i < 50 && !LicenseCheck.LicenseChecked; i++) System.Threading.Thread.Sleep(100);
            Assert.True(LicenseCheck.LicenseChecked);
            Assert.False(EtoModal.Main.RefreshRequired);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".lic");
            File.WriteAllText(file, "<MyLicense><Type>PermanentLicense</Type><Minimum_x0020_Date>2030-01-01T00:00:00</Minimum_x0020_Date></MyLicense>");
            List<string> files = BaseUni.SteuerungsDateiInformationen.LicenceFiles;
            string current = BaseUni.SteuerungsDateiInformationen.GmsManagerLicense;
            var dialogs = new List<CommonDialog>();
            StandInPlatform.CommonDialogAnswer = d => { dialogs.Add(d); return DialogResult.Cancel; };
            try
            {
                BaseUni.SteuerungsDateiInformationen.LicenceFiles = new List<string> { file };
                TestPlatform.Application.Invoke(() =>
                {
                    StandInPlatform.Messages.Clear();
                    main.CDHIIFPADOIPOACAAHPKIDKPCNANBMNMBCHH();
                    ProjectTreeTests.FindMenuItem(main.Menu.Items, file).PerformClick();
                });
                Assert.Equal(file, BaseUni.SteuerungsDateiInformationen.GmsManagerLicense);
                Assert.Equal(LicenseTypes.Unknown, LicenseInfo.Type);
                Assert.Contains(StandInPlatform.Messages, m => m.StartsWith(NoLicenceMessage));
                // The licence file dialog was offered again after the refusal.
                Assert.Contains(dialogs, d => d is OpenFileDialog open && open.Title == "Choose GMS-Manager license file");

                dialogs.Clear();
                TestPlatform.Application.Invoke(() =>
                {
                    StandInPlatform.Messages.Clear();
                    ProjectTreeTests.FindMenuItem(main.Menu.Items, "Save As...").PerformClick();
                    ProjectTreeTests.FindMenuItem(main.Menu.Items, "Debug and run Project File").PerformClick();
                });
                Assert.Equal(2, StandInPlatform.Messages.Count(m => m.StartsWith(NoLicenceMessage)));
                // The licence information dialog from the View menu.
                Dialog shown = null;
                StandInPlatform.DialogShown = d => shown = d;
                TestPlatform.Application.Invoke(() => ProjectTreeTests.FindMenuItem(main.Menu.Items, "GMS-Manager license").PerformClick());
                Assert.IsType<AppShell.JEIAJIPFDCDEKOAPPFPHKIAKGEALFBNLBHGI>(shown);
                Assert.DoesNotContain(dialogs, d => d is SaveFileDialog);
                Assert.False(EtoModal.Main.RefreshRequired);
            }
            finally
            {
                StandInPlatform.CommonDialogAnswer = null;
                StandInPlatform.DialogShown = null;
                BaseUni.SteuerungsDateiInformationen.LicenceFiles = files;
                BaseUni.SteuerungsDateiInformationen.GmsManagerLicense = current;
                File.Delete(file);
            }
        }

        [Fact]
        public void PermanentLicenceIsValidForBuildsWithinTwoYearsOfItsStart()
        {
            DateTime build = EtoModal.Main.BuildDate;
            LicenseInfo.Type = LicenseTypes.PermanentLicense;
            try
            {
                LicenseInfo.MinimumDate = build.AddYears(-2);
                Assert.True(LicenseCheck.IsLicenseValid());
                LicenseInfo.MinimumDate = build.AddYears(-2).AddDays(-1);
                Assert.False(LicenseCheck.IsLicenseValid());
            }
            finally
            {
                LicenseInfo.Type = LicenseTypes.Unknown;
                LicenseInfo.MinimumDate = DateTime.MinValue;
            }
        }

        [Fact]
        public void TemporaryLicenceIsValidFromItsStartToItsExpiry()
        {
            DateTime today = DateTime.Now.Date;
            LicenseInfo.Type = LicenseTypes.OneYearLicense;
            LicenseInfo.FeatureBool2 = true;
            try
            {
                LicenseInfo.MinimumDate = today.AddDays(-10);
                LicenseInfo.FinalDate = today;
                Assert.True(LicenseCheck.IsLicenseValid());
                LicenseInfo.FinalDate = today.AddDays(-1);
                Assert.False(LicenseCheck.IsLicenseValid());
                LicenseInfo.FinalDate = today.AddDays(10);
                LicenseInfo.MinimumDate = today.AddDays(1);
                Assert.False(LicenseCheck.IsLicenseValid());
            }
            finally
            {
                LicenseInfo.Type = LicenseTypes.Unknown;
                LicenseInfo.FeatureBool2 = false;
                LicenseInfo.MinimumDate = LicenseInfo.FinalDate = DateTime.MinValue;
            }
        }
    }
}
