namespace ZALTARIA
{
    internal partial class CopyValuesModeDialog
    {
        internal CopyValuesModeDialog()
        {
            InitializeComponent();
        }
    }
}
