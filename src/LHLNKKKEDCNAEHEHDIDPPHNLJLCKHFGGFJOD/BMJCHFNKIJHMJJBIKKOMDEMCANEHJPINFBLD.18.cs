namespace LHLNKKKEDCNAEHEHDIDPPHNLJLCKHFGGFJOD
{
    internal partial class BMJCHFNKIJHMJJBIKKOMDEMCANEHJPINFBLD
    {
        // Cursor row kept across key presses by the shared key scroll helper.
        internal int ALCKKNFOEIBAIFDCLFKKHLLGNMKNLHEHGAEO;

        /// <summary>
        /// The selected node of the tree.
        /// </summary>
        internal MLGCNJNHPHPLMLJLPMODKLKODFJACHPKAMCD FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF()
        {
            return HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN()];
        }
    }
}
