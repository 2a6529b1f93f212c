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

        /// <summary>
        /// "Copy file name": only the last path segment of the selected node's file.
        /// </summary>
        private void EKGKBFLJNPKKMJANOKPNCGNPMACDEDCMAOMG(object sender, System.EventArgs e)
        {
            try
            {
                new Eto.Forms.Clipboard().Text = System.IO.Path.GetFileName(FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF().DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD);
            }
            catch (System.Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error copying file name", GmsManager.Severity.Normal, true);
            }
        }

        /// <summary>
        /// "Copy folder name" / "Copy folder and file name": the selected node's stored path as it is.
        /// </summary>
        private void JENFEIHCMNPKPBGKDHAJDMHCODANPPNEIODM(object sender, System.EventArgs e)
        {
            try
            {
                new Eto.Forms.Clipboard().Text = FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF().DKPHHMONFIGKNJDPFHNJDMNNECIOBILADJDD;
            }
            catch (System.Exception ex)
            {
                HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL.GPGNANKMKDEFEPLGICBPDPJNANFLKIBMFCHK.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error copying folder and file name", GmsManager.Severity.Normal, true);
            }
        }
    }
}
