namespace AppShell
{
    using Eto.Drawing;

    /// <summary>
    /// What the splitter bar asks of its split panel: whether the split may be dragged, the bar
    /// width, the drag marker and the move to a dragged position with its events.
    /// </summary>
    internal partial class SplitContainerPanel
    {
        /// <summary> True when the splitter may not be dragged. </summary>
        internal bool IsFixed;
        Rectangle? dragMarker;

        internal int GetSplitterWidth() => SplitterWidth;

        internal void SetDragMarker(Rectangle? marker)
        {
            dragMarker = marker;
            Invalidate();
        }

        /// <summary> Moves the split to a dragged position, raising SplitterMoving before and SplitterMoved after. </summary>
        internal void SetSplitterPosition(int position)
        {
            bool horizontal = Orientation == Eto.Forms.Orientation.Horizontal;
            OnSplitterMoving(new GmsManager.SplitterCancelEventArgs { SplitX = horizontal ? 0 : position, SplitY = horizontal ? position : 0 });
            SplitterPosition = position;
            OnSplitterMoved(new GmsManager.SplitterEventArgs { SplitX = horizontal ? 0 : position, SplitY = horizontal ? position : 0 });
        }
    }
}
