namespace DrawnListBoxes
{
    internal partial class DrawableListBox
    {
        /// <summary>Idle count of the list; scroll and key input on its scroll bar set it back to 0.</summary>
        internal int IdleCounter;
    }
}
