namespace TalroDor
{
    internal partial class MergeStatusForm
    {
        /// <summary>
        /// Merges inputFilePaths into outputFilePath once the form is shown; fileLabels[k] is the
        /// element that marks the records of inputFilePaths[k] in the merged file.
        /// </summary>
        internal MergeStatusForm(AppShell.MainForm mainForm, ZALTARIA.MergeForm mergeDialog,
            string[] inputFilePaths, string[] fileLabels, string outputFilePath)
        {
            this.mainForm = mainForm;
            this.mergeDialog = mergeDialog;
            this.inputFilePaths = inputFilePaths;
            this.fileLabels = fileLabels;
            this.outputFilePath = outputFilePath;
            InitializeComponent();
        }
    }
}
