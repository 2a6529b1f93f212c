using System;
using System.Collections.Generic;
using System.Reflection;
using Eto.Forms;
using Eto.StandIn;
using GmsManager.Dialogs;
using SolverGrids;
using Xunit;

namespace GmsManager.Tests
{
    [Collection("Main form")]
    public class SolverTests : IDisposable
    {
        readonly Dictionary<string, string> stored = BaseUni.SteuerungsDateiInformationen.SelectedSubSystemPerComponent;

        public SolverTests()
        {
            MainFormUi.Start();
            BaseUni.SteuerungsDateiInformationen.SelectedSubSystemPerComponent = new Dictionary<string, string> { { "LP", "ALPHA" } };
        }

        public void Dispose()
        {
            StandInPlatform.DialogShown = null;
            StandInPlatform.MessageBoxAnswer = null;
            BaseUni.SteuerungsDateiInformationen.SelectedSubSystemPerComponent = stored;
        }

        static T Field<T>(object dialog, string name) =>
            (T)dialog.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);

        // Opens the dialog from the Options menu and hands it, filled as the system's solver list fills it, to the step.
        static void FromMenu(Action<StandardSolverDialog> step)
        {
            StandInPlatform.DialogShown = shown =>
            {
                if (!(shown is StandardSolverDialog dialog)) return;
                dialog.Solvers = new[] { "ALPHA", "BETA", "GAMMA" };
                dialog.ModelTypes = new[] { "LP" };
                dialog.SolverModelTypeMatrix = new[] { new[] { true, true, false } };
                dialog.licensedSubSystems = new HashSet<string> { "ALPHA" };
                dialog.freeSolvers = new HashSet<string> { "BETA", "GAMMA" };
                step(dialog);
            };
            MainFormUi.Click("Choose Standard Solvers...");
        }

        // The grid marks licensed solvers "Full", free ones "Demo", unavailable cells empty;
        // OK stores the choice in the settings.
        [Fact]
        public void GridShowsLicenceKindAndOkStoresTheChoice()
        {
            string[] cells = null;
            FromMenu(dialog =>
            {
                SolverSelectionGrid grid = Field<SolverSelectionGrid>(dialog, "solverGrid");
                cells = new[] { grid.GetCellText(0, 0), grid.GetCellText(0, 1), grid.GetCellText(0, 2) };
                dialog.SelectedSolvers["LP"] = "BETA";
                Field<Button>(dialog, "okButton").PerformClick();
            });
            Assert.Equal(new[] { "Full", "Demo", "" }, cells);
            Assert.Equal("BETA", BaseUni.SteuerungsDateiInformationen.SelectedSubSystemPerComponent["LP"]);
        }

        // The dialog edits a copy: closing it with changes asks, and "No" leaves the settings alone.
        [Fact]
        public void ClosingWithChangesAsksAndNoKeepsTheStoredChoice()
        {
            string asked = null;
            StandInPlatform.MessageBoxAnswer = (text, caption) => { asked = text; return DialogResult.No; };
            FromMenu(dialog =>
            {
                dialog.SelectedSolvers["LP"] = "BETA";
                dialog.HasChanges = true;
                dialog.Close();
            });
            Assert.Equal("Do you want to save the changes?", asked);
            Assert.Equal("ALPHA", BaseUni.SteuerungsDateiInformationen.SelectedSubSystemPerComponent["LP"]);
        }
    }
}
