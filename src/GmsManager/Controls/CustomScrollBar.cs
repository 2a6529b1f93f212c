/*
 * Draws a scroll bar on an Eto Drawable and keeps a value from 0 up to Maximum. LargeChange is the
 * page size, and it sets how long the thumb is. OnMouseDown works out which part was hit (an arrow
 * button, the thumb or the track). While the button is held, MouseTimer repeats the step, page or
 * drag. Wheel input from the bar or from an attached source control adds up in wheelDelta and is
 * applied when WheelTimer fires. The Value, Maximum and LargeChange setters recompute the pixel
 * geometry (buttonSize, trackEnd, thumbSize, pixelsPerValue, thumbPosition) and ask for a repaint
 * through RepaintTimer instead of invalidating at once. Scroll carries the value as X for
 * horizontal bars and as Y for vertical ones.
 */
using System;
using System.Runtime.CompilerServices;
using GmsManager;
using Eto.Drawing;
using System.Linq;
using Eto.Forms;
using Path = System.IO.Path;

namespace AppShell {
    /// <summary>
    /// Scroll bar.
    /// </summary>
    internal class CustomScrollBar : Drawable {
        /// <summary>
        /// Part of the scroll bar that was pressed.
        /// </summary>
        internal enum ScrollPart {
            DecreaseButton = 0,
            IncreaseButton = 1,
            Thumb = 2,
            Track = 3
        }
        internal static int Revision = 9;
        private Control wheelSource;
        internal Orientation ScrollOrientation;
        internal UITimer RepaintTimer;
        /// <summary>
        /// Returns the same timer object as RepaintTimer.
        /// </summary>
        internal UITimer FMFEHDPKKLOMHGJJIHNGBCPEEMFLBBPGOPDF => RepaintTimer;
        internal UITimer MouseTimer;
        internal UITimer WheelTimer;
        internal bool IsDisposed;
        internal bool IsMouseDown;
        internal bool IsDragging;
        private bool isHovered;
        private bool thumbVisible;
        internal ScrollPart PressedPart;
        private int wheelDelta;
        internal int EOOGJBNGJKOPKDDEGMMHPOOLHPFNFMGBMCKE;
        private int thumbPosition;
        /// <summary>
        /// Backing field of Value; the Value setter keeps it between 0 and Maximum - LargeChange.
        /// </summary>
        internal int CurrentValue;
        internal int MaximumValue;
        private int largeChange;
        private int thumbSize;
        private int buttonSize;
        private int trackEnd;
        private int dragOffset;
        private int mousePosition;
        private int lastHeight;
        private int lastWidth;
        /// <summary>
        /// Track pixels per unit of value, used both ways: value to thumb pixel in
        /// UpdateThumbPosition and pointer pixel to value while dragging.
        /// </summary>
        private float pixelsPerValue;
        internal int Value {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return CurrentValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                // The test compares the requested value, not the clamped one. So requesting 95
                // while already at 90 (Maximum 100, LargeChange 10) still raises Scroll with 90.
                if (value != CurrentValue) {
                    // The upper bound is the last full page. With Maximum 100 and LargeChange 10,
                    // 95 becomes 90 and -5 becomes 0. With Maximum 0, LargeChange is 1, the upper
                    // bound is -1 and the outer Max still gives 0.
                    CurrentValue = MathBase.Max(MathBase.Min(value, Maximum - LargeChange), 0);
                    RaiseScroll(new ScrollEventArgs(ScrollOrientation == Orientation.Horizontal ? new Point(CurrentValue, 0) : new Point(0, CurrentValue)));
                }
                // Runs even when the value is unchanged, so thumb placement and a repaint request
                // follow every assignment.
                UpdateThumbPosition();
                RepaintTimer.Enabled = true;
            }
        }
        internal int Maximum {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return MaximumValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                MaximumValue = value;
                // Re-assigning LargeChange re-clamps the page size against the new maximum and
                // recomputes the thumb length. OnSizeChanged(null) then refreshes buttonSize,
                // trackEnd and thumb visibility.
                LargeChange = largeChange;
                OnSizeChanged(null);
            }
        }
        internal int LargeChange {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return largeChange;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                // Page size is kept in [1, MaximumValue]. With Maximum 100, 250 becomes 100 and 0
                // becomes 1; with Maximum 0 it is always 1.
                largeChange = MathBase.Max(MathBase.Min(MaximumValue, value), 1);
                UpdateThumbMetrics();
            }
        }
        /// <summary>
        /// A vertical bar whose wheel input comes from the given control (none when null).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CustomScrollBar(Control a) {
            // Orientation is set before Initialize, because Initialize assigns Value and that
            // builds the Scroll point from ScrollOrientation.
            ScrollOrientation = Orientation.Vertical;
            Initialize(a);
        }
        /// <summary>
        /// The page size (LargeChange), read and set by the grids and the editor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int FJLCNOCDIKHAGEPNELLOPLKNBBHNBCCNIFIE() {
            return LargeChange;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void EAGANLCNJHAFOEOIEAKBNIEHCKKELEMBAJDB(int a) {
            LargeChange = a;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        ~CustomScrollBar() {
            // Passes false, so the finalizer does not touch the timers or the source control.
            Dispose(false);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Release() {
            // Managed cleanup runs, then the finalizer is cancelled so cleanup is not repeated.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Detaches the timer and mouse wheel handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void Dispose(bool a) {
            // A second call returns here, so handlers are removed at most once.
            if (IsDisposed) {
                return;
            }
            if (a) {
                if (RepaintTimer != null) {
                    RepaintTimer.Elapsed -= RepaintTimer_Elapsed;
                }
                if (WheelTimer != null) {
                    WheelTimer.Elapsed -= WheelTimer_Elapsed;
                }
                if (MouseTimer != null) {
                    MouseTimer.Elapsed -= MouseTimer_Elapsed;
                }
                if (wheelSource != null) {
                    wheelSource.MouseWheel -= WheelSource_MouseWheel;
                }
            }
            IsDisposed = true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WheelSource_MouseWheel(object h, MouseEventArgs EA) {
            // Forwards wheel events from the source control, so turning the wheel over that
            // control moves this bar.
            OnMouseWheel(EA);
        }
        /// <summary>
        /// Occurs when the value changes.
        /// </summary>
        internal virtual event EventHandler<ScrollEventArgs> Scroll;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void RaiseScroll(ScrollEventArgs a) {
            // Exceptions thrown by subscribers are swallowed here. A repaint is requested only
            // when someone is subscribed.
            try {
                if (Scroll != null) {
                    Scroll(this, a);
                    RepaintTimer.Enabled = true;
                }
            }
            catch (Exception) {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Initialize(Control a) {
            // RepaintTimer must exist before Value = 0 below, because the Value setter enables it.
            RepaintTimer = new UITimer();
            // Writing the fields directly keeps the Maximum and LargeChange setters, and their
            // geometry recomputation, from running here.
            MaximumValue = 100;
            largeChange = 10;
            Value = 0;
            // One-millisecond intervals make these timers act as deferred callbacks on the UI
            // thread rather than periodic ticks.
            RepaintTimer.Interval = 1d;
            RepaintTimer.Elapsed += RepaintTimer_Elapsed;
            MouseTimer = new UITimer();
            MouseTimer.Interval = 1d;
            MouseTimer.Elapsed += MouseTimer_Elapsed;
            // WheelTimer is created only when a wheel source is given.
            if (a != null) {
                WheelTimer = new UITimer();
                WheelTimer.Elapsed += WheelTimer_Elapsed;
                WheelTimer.Interval = 1d;
                wheelSource = a;
                a.MouseWheel += WheelSource_MouseWheel;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RepaintTimer_Elapsed(object h, EventArgs EA) {
            try {
                // Disabling first makes the timer one-shot, so several repaint requests made
                // before it fires merge into one Invalidate.
                RepaintTimer.Enabled = false;
                UpdateThumbPosition();
                Invalidate();
            }
            catch (Exception) {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ScrollEventArgs CreateScrollArgs(Orientation a, int b) {
            // Horizontal bars report the value as X, vertical ones as Y.
            return new ScrollEventArgs(a == Orientation.Horizontal ? new Point(b, 0) : new Point(0, b));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WheelTimer_Elapsed(object h, EventArgs EA) {
            try {
                WheelTimer.Enabled = false;
                // The summed delta is subtracted, so a positive delta lowers the value. For
                // example, Value 20 with wheelDelta 3 becomes 17; the Value setter then also caps
                // it at Maximum - LargeChange.
                Value = MathBase.Max(MathBase.Min(Value - wheelDelta, MaximumValue), 0);
                // The sum is cleared after being applied, so the next wheel burst starts from
                // zero.
                wheelDelta = 0;
                RaiseScroll(CreateScrollArgs(ScrollOrientation, Value));
            }
            catch (Exception) {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateThumbMetrics() {
            // The size is recorded so OnPaint can tell when the control was resized and rebuild
            // the geometry.
            lastHeight = Height;
            lastWidth = Width;
            // Track length in pixels, between the two square buttons.
            int j = (ScrollOrientation == Orientation.Horizontal ? Width : Height) - 2 * buttonSize;
            // The thumb is the page share of the track, at least 6 px. For example, height 200
            // with buttonSize 16 gives 168; 10/100 × 168 = 16.8, so 16. When Maximum ≤ 0 the thumb
            // fills the track.
            thumbSize = (int)(MaximumValue <= 0 ? j : MathBase.Max(MathBase.Min((double)LargeChange / MaximumValue, 1d) * j, 6d));
            // With the numbers above, 168/100 = 1.68 px per unit. When the thumb fills the track
            // the scale is fixed at 1.
            pixelsPerValue = thumbSize == j ? 1f : (float)j / MaximumValue;
            UpdateThumbPosition();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateThumbPosition() {
            // For example, Value 50 gives ceil(1.68 × 50 + 16) = 100, bounded by trackEnd -
            // thumbSize (184 - 16 = 168), so the thumb never runs past the increase button.
            thumbPosition = MathBase.Min(MathBase.Ceiling(pixelsPerValue * Value + buttonSize), trackEnd - thumbSize);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FFKFEODFOCCELAKMIGCLHIOBLJKBIFBJAEIC(MouseEventArgs a) {
            // Feeds wheel input straight into OnMouseWheel.
            OnMouseWheel(a);
        }
        /// <summary>
        /// Raises the mouse move event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseMove(MouseEventArgs a) {
            try {
                base.OnMouseMove(a);
                // Moves count only while the button is held. Any such move marks a drag and wakes
                // MouseTimer, which reads the new mousePosition.
                if (!IsMouseDown) {
                    return;
                }
                IsDragging = true;
                mousePosition = ScrollOrientation == Orientation.Horizontal ? (int)a.Location.X : (int)a.Location.Y;
                MouseTimer.Enabled = true;
            }
            catch (Exception) {
            }
        }
        /// <summary>
        /// Raises the mouse double click event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseDoubleClick(MouseEventArgs a) {
            try {
                base.OnMouseDoubleClick(a);
                mousePosition = ScrollOrientation == Orientation.Horizontal ? (int)a.Location.X : (int)a.Location.Y;
                // Outside the thumb, a double click runs one timer tick at once with the current
                // PressedPart and then a full OnMouseDown. On the thumb it only re-arms dragging
                // with the grab offset.
                if (mousePosition < thumbPosition || mousePosition > thumbPosition + thumbSize) {
                    MouseTimer_Elapsed(this, null);
                    IsMouseDown = true;
                    OnMouseDown(a);
                }
                else {
                    IsMouseDown = true;
                    dragOffset = mousePosition - thumbPosition;
                }
            }
            catch (Exception) {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseWheel(MouseEventArgs a) {
            try {
                base.OnMouseWheel(a);
                // A hidden bar ignores the wheel.
                if (!Visible) {
                    return;
                }
                // Only the axis that matches the orientation counts. Deltas add up until
                // WheelTimer fires, so a quick series of notches is applied as one change.
                if (ScrollOrientation == Orientation.Horizontal && a.Delta.Width != 0f) {
                    wheelDelta += (int)a.Delta.Width;
                    WheelTimer.Enabled = true;
                }
                else if (ScrollOrientation == Orientation.Vertical && a.Delta.Height != 0f) {
                    wheelDelta += (int)a.Delta.Height;
                    WheelTimer.Enabled = true;
                }
            }
            catch (Exception) {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StepBackward() {
            // Scroll can fire twice for one step: once from the Value setter and again here when
            // the value really changed.
            int a = CurrentValue;
            Value = MathBase.Max(CurrentValue - 1, 0);
            if (a != CurrentValue && Scroll != null) {
                RaiseScroll(CreateScrollArgs(ScrollOrientation, Value));
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StepForward() {
            int a = CurrentValue;
            // The bound here is MaximumValue, but the Value setter lowers it further to Maximum -
            // LargeChange.
            Value = MathBase.Min(CurrentValue + 1, MaximumValue);
            if (a != CurrentValue && Scroll != null) {
                RaiseScroll(CreateScrollArgs(ScrollOrientation, Value));
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ScrollToStart() {
            int a = CurrentValue;
            Value = 0;
            if (a != CurrentValue && Scroll != null) {
                RaiseScroll(CreateScrollArgs(ScrollOrientation, Value));
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ScrollToEnd() {
            int a = CurrentValue;
            // The Value setter clamps this to the last full page; with Maximum 100 and LargeChange
            // 10 the result is 90.
            Value = MaximumValue;
            if (a != CurrentValue && Scroll != null) {
                RaiseScroll(CreateScrollArgs(ScrollOrientation, Value));
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void PageStep(bool a) {
            int d = CurrentValue;
            if (a) {
                Value = MathBase.Min(CurrentValue + LargeChange, Maximum);
            }
            else {
                Value = MathBase.Max(CurrentValue - LargeChange, 0);
            }
            if (d != CurrentValue && Scroll != null) {
                RaiseScroll(CreateScrollArgs(ScrollOrientation, Value));
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MouseTimer_Elapsed(object h, EventArgs EA) {
            try {
                // Once the button is released the timer turns itself off, but this tick still runs
                // the switch one more time.
                if (!IsMouseDown) {
                    MouseTimer.Enabled = false;
                }
                switch (PressedPart) {
                    case ScrollPart.DecreaseButton:
                        StepBackward();
                        break;
                    case ScrollPart.IncreaseButton:
                        StepForward();
                        break;
                    case ScrollPart.Thumb:
                        if (IsDragging) {
                            // Converts the pointer pixel back to a value. For example,
                            // mousePosition 120, dragOffset 4 and buttonSize 16 give 100 / 1.68 ≈
                            // 59.5, rounded up to 60, then bounded to [0, MaximumValue] and by the
                            // Value setter.
                            Value = MathBase.Min(MathBase.Max(MathBase.Ceiling((mousePosition - dragOffset - buttonSize) / pixelsPerValue), 0), MaximumValue);
                            if (Scroll != null) {
                                RaiseScroll(CreateScrollArgs(ScrollOrientation, Value));
                            }
                        }
                        break;
                    case ScrollPart.Track:
                        // Paging repeats only while the pointer is outside the thumb, so it stops
                        // once the thumb reaches the pointer.
                        if (mousePosition < thumbPosition) {
                            PageStep(false);
                        }
                        else if (mousePosition > thumbPosition + thumbSize) {
                            PageStep(true);
                        }
                        break;
                }
                // Raised on every tick, even when the value did not change, and outside
                // RaiseScroll, so no repaint is requested from here.
                if (Scroll != null) {
                    Scroll(this, new ScrollEventArgs(ScrollOrientation == Orientation.Horizontal ? new Point(Value, 0) : new Point(0, Value)));
                }
            }
            catch (Exception) {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseDown(MouseEventArgs a) {
            try {
                base.OnMouseDown(a);
                Focus();
                mousePosition = ScrollOrientation == Orientation.Horizontal ? (int)a.Location.X : (int)a.Location.Y;
                IsMouseDown = true;
                // Hit test order: the decrease button before buttonSize, the increase button past
                // trackEnd, then the thumb span, else the track.
                if (mousePosition < buttonSize) {
                    PressedPart = ScrollPart.DecreaseButton;
                    StepBackward();
                    // Arrow and track holds repeat every 20 ms. The thumb uses 1 ms so the drag
                    // follows the pointer closely.
                    MouseTimer.Interval = 20d;
                }
                else if (mousePosition > trackEnd) {
                    PressedPart = ScrollPart.IncreaseButton;
                    StepForward();
                    MouseTimer.Interval = 20d;
                }
                else if (mousePosition >= thumbPosition && mousePosition <= thumbPosition + thumbSize) {
                    dragOffset = mousePosition - thumbPosition;
                    PressedPart = ScrollPart.Thumb;
                    // Stays false until the first move, so a press on the thumb without moving
                    // does not change the value.
                    IsDragging = false;
                    MouseTimer.Interval = 1d;
                }
                else {
                    PressedPart = ScrollPart.Track;
                    int c = CurrentValue;
                    if (mousePosition < thumbPosition) {
                        PageStep(false);
                    }
                    else if (mousePosition > thumbPosition + thumbSize) {
                        PageStep(true);
                    }
                    if (c != CurrentValue && Scroll != null) {
                        RaiseScroll(CreateScrollArgs(ScrollOrientation, Value));
                    }
                    MouseTimer.Interval = 20d;
                }
                MouseTimer.Enabled = true;
            }
            catch (Exception) {
            }
        }
        /// <summary>
        /// Raises the mouse up event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseUp(MouseEventArgs a) {
            try {
                base.OnMouseUp(a);
                // For the thumb the timer keeps running. Its next tick sees IsMouseDown false and
                // turns itself off, applying the last pointer position once more.
                if (PressedPart != ScrollPart.Thumb) {
                    MouseTimer.Enabled = false;
                }
                IsMouseDown = false;
            }
            catch (Exception) {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnSizeChanged(EventArgs a) {
            try {
                // Buttons are square, with a side equal to the bar's thickness.
                buttonSize = ScrollOrientation == Orientation.Horizontal ? Height : Width;
                trackEnd = MathBase.Max(ScrollOrientation == Orientation.Horizontal ? Width - buttonSize : Height - buttonSize, 0);
                UpdateThumbPosition();
                // The thumb is hidden when it would sit before the track or when the track is
                // shorter than the thumb. For example, a vertical bar 16 wide and 20 high gives
                // trackEnd 4, and 4 - 16 < thumbSize. The buttons then shrink to min(20/2, 16) =
                // 10 and trackEnd becomes 10.
                thumbVisible = thumbPosition >= buttonSize && !(trackEnd - buttonSize < thumbSize);
                if (!thumbVisible) {
                    buttonSize = MathBase.Min((ScrollOrientation == Orientation.Horizontal ? Width : Height) / 2, buttonSize);
                    trackEnd = MathBase.Max(ScrollOrientation == Orientation.Horizontal ? Width - buttonSize : Height - buttonSize, 0);
                }
                base.OnSizeChanged(a);
            }
            catch (Exception) {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseEnter(MouseEventArgs a) {
            try {
                isHovered = true;
                base.OnMouseEnter(a);
                RepaintTimer.Enabled = true;
            }
            catch (Exception) {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseLeave(MouseEventArgs a) {
            try {
                isHovered = false;
                base.OnMouseLeave(a);
                RepaintTimer.Enabled = true;
            }
            catch (Exception) {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPaint(PaintEventArgs a) {
            base.OnPaint(a);
            // A resize is caught at paint time. Re-assigning Maximum reruns the LargeChange and
            // OnSizeChanged recomputation before drawing.
            if (lastHeight != Height || lastWidth != Width) {
                Maximum = MaximumValue;
            }
            // b is the arrow's full height (2 × c) and c its half-size; both are used to centre
            // the triangles inside a button square.
            int b = 6;
            int c = 3;
            Graphics e = a.Graphics;
            Brush f = new SolidBrush(isHovered ? PaintLight.DarkDark(SystemColors.ControlDark) : PaintLight.Dark(SystemColors.ControlDark));
            Brush g = new SolidBrush(isHovered ? PaintLight.DarkDark(SystemColors.ControlDark) : PaintLight.Dark(SystemColors.ControlDark));
            RectangleF i = a.ClipRectangle;
            // The background uses the clip origin with the full control size.
            RectangleF k = new RectangleF(i.X, i.Y, Width, Height);
            e.FillRectangle(new SolidBrush(SystemColors.ControlLight), k);
            if (isHovered) {
                // When hovered, the decrease button square is highlighted; the increase button is
                // highlighted in the branches below.
                e.FillRectangle(new SolidBrush(SystemColors.Control), 0f, 0f, buttonSize, buttonSize);
            }
            if (ScrollOrientation == Orientation.Horizontal) {
                int m = (buttonSize - b) / 2;
                int o = buttonSize / 2 - c / 2;
                if (isHovered) {
                    e.FillRectangle(SystemColors.Control, trackEnd, 0f, buttonSize, buttonSize);
                }
                // The left-pointing arrow has its tip at (o, m + c). The next polygon mirrors it
                // at trackEnd so it points right.
                e.FillPolygon(f, new PointF[] { new PointF(o + c, m), new PointF(o, m + c), new PointF(o + c, m + c * 2) });
                e.FillPolygon(f, new PointF[] { new PointF(trackEnd + o, m), new PointF(trackEnd + o + c, m + c), new PointF(trackEnd + o, m + c * 2) });
                if (thumbVisible) {
                    e.FillRectangle(g, thumbPosition, 0f, thumbSize, Height);
                }
            }
            else {
                int p = buttonSize / 2 - c / 2;
                int r = (buttonSize - b) / 2;
                if (isHovered) {
                    e.FillRectangle(SystemColors.Control, 0f, trackEnd, buttonSize, buttonSize);
                }
                // The upward arrow sits in the top button. The next polygon is the downward arrow,
                // offset by trackEnd into the bottom button.
                e.FillPolygon(f, new PointF[] { new PointF(r, p + c), new PointF(r + c, p - 1), new PointF(r + c * 2, p + c) });
                e.FillPolygon(f, new PointF[] { new PointF(r, trackEnd + p), new PointF(r + c, trackEnd + p + c), new PointF(r + c * 2, p + trackEnd) });
                if (thumbVisible) {
                    // The thumb spans the full width at thumbPosition and is drawn only while
                    // thumbVisible holds.
                    e.FillRectangle(g, 0f, thumbPosition, Width, thumbSize);
                }
            }
        }
    }
}
