namespace OptionToolboxes
{
    using System.Runtime.CompilerServices;
    using ZALTARIA;

    /// <summary>
    /// Base of the option toolboxes: a settings page that builds its content from the current
    /// settings.
    /// </summary>
    internal abstract partial class OptionToolbox : GmsManagerPrepare.GmsManagerElementAccess
    {
        /// <summary>
        /// The option tabs of the GDX side this toolbox sits on.
        /// </summary>
        internal GdxToolPanel DLOPEADPEHBPDMIJJCALECBBJEIPBJJNHNPN { get => OptionsHost; set => OptionsHost = value; }

        /// <summary>
        /// The tab page the toolbox is shown on: the toolbox is itself the tab page of the strip.
        /// </summary>
        internal TabStrips.TabStrip.StripTab JKLAKENLMNDNAAFCHKJLPJMMLJHEAOGBOGPG => this;

        /// <summary>
        /// The view of the GDX file selected in the file tabs of the GDX side this toolbox sits on;
        /// null while no GDX file is selected (the toolboxes are built before any is opened).
        /// </summary>
        internal GdxPage MMAPABANFOGDOGODAOGOJDHODOGIHBLFIKFJ() => GetCurrentFileVariables();

        /// <summary>
        /// The settings the controls start from.
        /// </summary>
        internal GmsManager.SteuerungsDateiInformationenStruct FNGEJPODBBKKGCELMEBBBADGLKLFFGLAOIPN() => GetControlFileInformation();

        /// <summary>
        /// Builds the toolbox's panels into its content layout and panel.
        /// </summary>
        internal abstract void OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH();

        internal override void RebuildContent() => OHJEBKOHHFMEPMJGEPKIPAKAHGLNMCPKDMLH();
    }
}
