namespace HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL
{
    internal partial class KKOPDBNGMHLLBHHKDMOFCGEOABDPBHIGLKCE
    {
        /// <summary>
        /// Set once the comment panel of the symbol bar has been sized; a later build of the panel
        /// adds only the spacings.
        /// </summary>
        internal bool CommentsPanelSized;
    }
}
