namespace TextEditing
{
    /// <summary>
    /// The editor's vertical scroll bar; the canvas handles its Scroll event and the mouse wheel
    /// over the canvas moves it.
    /// </summary>
    internal class EditorVerticalScrollBar : AppShell .PanelScrollBar
    {
        internal EditorVerticalScrollBar (EditorViews .EditorCanvas a ) : base (a )
        {
        }
    }
}
