namespace WorkspaceTrees
{
    internal partial class WorkspaceTree
    {
        // The cursor row the shared key scroll helper moves: the selected row.
        internal ref int ALCKKNFOEIBAIFDCLFKKHLLGNMKNLHEHGAEO => ref selectedIndex;

        /// <summary>
        /// The selected node of the tree.
        /// </summary>
        internal WorkspaceTreeNode FLGGICAPDEFMALCINJAIBIJDBAKGCCMINDIF()
        {
            return HDJHDNOFFPKAHFFLCEAPPOILLEDKMLMLDOCB[PACHLHBBBLKJBIMDFBAJLAJKCCNMPJBFPMPN()];
        }
    }
}
