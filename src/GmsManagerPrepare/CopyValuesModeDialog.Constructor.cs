namespace ZALTARIA
{
    internal partial class GNCFMKBPPLAKBIALNMFPDLHHDPFPHHMLKLJJ
    {
        internal GNCFMKBPPLAKBIALNMFPDLHHDPFPHHMLKLJJ()
        {
            InitializeComponent();
        }
    }
}
