namespace FEKEHKHPBGJJDALIICBBDGMEKOGNMPKGLLAE
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Base of the option toolboxes: a settings page that builds its content from the current
    /// settings.
    /// </summary>
    internal abstract class DLNPCLEAPKPAKKJCOHCKMDFBMBKCLNNIOHEA : AGMOMHAANALNCONMJHCMMHLFJIFIBIMPFNOK.CHMHGLPNEEIHLIAMIIDJKDFJGIDAKFEBEJAN
    {
        /// <summary>
        /// The settings the controls start from.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GmsManager.SteuerungsDateiInformationenStruct FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN()
        {
            return GmsManager.BaseUni.SteuerungsDateiInformationen;
        }

        /// <summary>
        /// Builds the toolbox's panels into its content layout and panel.
        /// </summary>
        internal abstract void OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH();
    }
}
