namespace WorkspaceTrees
{
    internal partial class WorkspaceTree
    {
        /// <summary>
        /// Stops the hover timer and hides the hint shown over the tree, if any.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DOGJBGCCKJPOBFCCFIHLNDPJPAKFCHJPKNNM()
        {
            this.hoverTimer.Enabled = false;
            if (this.dragImage != null)
            {
                this.dragImage.KNBLJJIKILNACCEEGOAONHCPCHKAMOKIKDLM();
            }
        }
    }
}
