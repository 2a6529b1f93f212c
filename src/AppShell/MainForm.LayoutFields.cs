namespace AppShell
{
    internal partial class MainForm
    {
        /// <summary>
        /// Set once the comment panel of the symbol bar has been sized; a later build of the panel
        /// adds only the spacings.
        /// </summary>
        internal bool CommentsPanelSized;

        /// <summary>The menu bar above the symbol bar, the main layout's first row off Linux.</summary>
        internal Eto.Forms.TableLayout MenuUndSymbolLayout;
        internal Eto.Forms.ContextMenu KontextMenu;
        internal Eto.Forms.SelectFolderDialog OrdnerDialog;
        System.ComponentModel.IContainer components;

        /// <summary>Project / Initialise: disabled while the chosen project is loaded.</summary>
        internal Eto.Forms.ButtonMenuItem ProjektInitialisierenMenuItem = new Eto.Forms.ButtonMenuItem();

        /// <summary>Leaves the Emacs prefix; enabled while the prefix is armed.</summary>
        internal Eto.Forms.ButtonMenuItem EmacsModusMenuItem = new Eto.Forms.ButtonMenuItem { Enabled = false };

        /// <summary>The tab row gets its height for the screen resolution before the first layout pass.</summary>
        void TabsInitialisieren()
        {
            HBFIPAOIPALOHABGBCCMJCHILEIGJIGPLHAE.Height = (int)(20 * Eto.Drawing.Fonts.ScreenResolutionFactor);
        }
    }
}
