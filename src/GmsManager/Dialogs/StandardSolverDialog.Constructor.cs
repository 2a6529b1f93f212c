namespace GmsManager.Dialogs
{
    using System.Collections.Generic;
    using Eto.Forms;

    internal partial class StandardSolverDialog
    {
        // Menu "Standard solvers": shows the solver per model type grid over the current choice
        // and keeps it until OK stores it in the settings.
        internal StandardSolverDialog(AppShell.MainForm owner, AppShell.FileController options)
        {
            mainForm = owner;
            solverOptions = options;
            Title = "Standard solvers";
            Resizable = true;
            if (BaseUni.SteuerungsDateiInformationen.SelectedSubSystemPerComponent != null)
                SelectedSolvers = new Dictionary<string, string>(BaseUni.SteuerungsDateiInformationen.SelectedSubSystemPerComponent);
            MainLayout = new TableLayout(1, 2);
            MainLayout.SetRowScale(0, true);
            MainLayout.SetColumnScale(0, true);
            solverGrid = new SolverGrids.SolverSelectionGrid { Context = mainForm, Selection = this };
            solverGrid.Initialize();
            okButton = new Button { Text = "OK" };
            cancelButton = new Button { Text = "Cancel" };
            okButton.Click += OnOkClick;
            cancelButton.Click += OnCancelClick;
            MainLayout.Add(new StackLayout(okButton, cancelButton) { Orientation = Orientation.Horizontal, Spacing = 5 }, 0, 1);
            Content = MainLayout;
            DefaultButton = okButton;
            AbortButton = cancelButton;
            ShowModal(mainForm);
        }
    }
}
