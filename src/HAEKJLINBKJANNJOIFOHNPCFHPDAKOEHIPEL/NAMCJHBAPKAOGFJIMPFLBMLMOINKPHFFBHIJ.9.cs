namespace HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL
{
    internal partial class NAMCJHBAPKAOGFJIMPFLBMLMOINKPHFFBHIJ
    {
        /// <summary> Set when the user cancelled at a prompt of the last close of projects. </summary>
        internal bool closeCancelled;

        /// <summary>
        /// The file and project controller of mainForm, with the workspace it opens the files in.
        /// </summary>
        internal NAMCJHBAPKAOGFJIMPFLBMLMOINKPHFFBHIJ(KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE mainForm)
        {
            DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = mainForm;
            LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL = new JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI.IMKOJMLAHMKBDOAJMCAEANHDAHODIPGMFFHE { DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA = mainForm, KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH = this };
        }

        private bool OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB()
        {
            return true;
        }

        private bool EKABPGKJMDOAFLBFOJOHGMIDJONDLDPPHOGA()
        {
            return false;
        }

        /// <summary> Makes folder the current directory, which relative paths are taken from. </summary>
        internal void FOKFAKDNOBKOPJDJCGMPAEMFFKMIAAOPNJDN(string folder)
        {
            System.IO.Directory.SetCurrentDirectory(folder);
        }
    }
}
