using System.Collections.Generic;
using System.IO;
using GmsManager;

namespace ZALTARIA
{
    /// <summary>
    /// Writes the element names (UELs) edited in the UEL editor into a gdx file opened for writing.
    /// </summary>
    internal class KEOMOLDHNIEIPBBIAOPGKMMGCCFFNBNILDHE
    {
        // The file the names are written to, opened for writing by the caller.
        internal HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.KBFPMNCDJFODAJOOPBMBIMNBGCECIIFHNFKD HCHDFEBDFBNKDPONBAFNCICEMNNMBCOFBFAL;

        /// <summary>
        /// The path, without extension, of the file "name" in the folder that belongs to the gdx
        /// file of owner: the folder is named like the gdx file and lies beside it, e.g.
        /// C:\w\res.gdx and "UEL" give C:\w\res\UEL.
        /// </summary>
        internal static string bdy(PNOKHNNIJGMCPLNIKINOJMJECINBGBOGKPLD owner, string name)
        {
            string gdxPath = owner.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM;
            return Path.Combine(Path.GetDirectoryName(gdxPath), Path.GetFileNameWithoutExtension(gdxPath), name);
        }

        /// <summary>
        /// Writes elementNames as labels 1 to n and the added names after them. The labels are
        /// written through a stream of their own, so the file's write stream is closed first; the
        /// caller closes and frees the file afterwards.
        /// </summary>
        internal ErrorType ADDAFJJALKOCBKAEPIAEOGFEBPDEBGDLNBIA(List<string> elementNames, List<string> addedNames)
        {
            KGPOGAAJKAEDEBLEHEKNJDEHLEPDKDFPHDOM.MFMHPBDDICMCAMHOLBBIPILINEEDKAMPGEFD gdx = HCHDFEBDFBNKDPONBAFNCICEMNNMBCOFBFAL.Gdx;
            List<string> labels = new List<string>(elementNames);
            if (addedNames != null) labels.AddRange(addedNames);
            HCHDFEBDFBNKDPONBAFNCICEMNNMBCOFBFAL.Close();
            using (FileStream stream = new FileStream(gdx.JBDJGIMBLBBPCCKBKKIJOODCONEIIICHDNLM, FileMode.Open, FileAccess.ReadWrite, FileShare.None, gdx.FPGDDBNCBADGEDDOONBAMDPFPACBPCCNHFIH))
            {
                ErrorType result = gdx.UpdateUels(stream, labels, true, true);
                // The labels move the sections behind them; the header with the moved pointers is
                // written last.
                return result != ErrorType.none ? result : gdx.UpdatePointers(stream, PointerPositionEnum.DataPointer, 0L, true);
            }
        }
    }
}
