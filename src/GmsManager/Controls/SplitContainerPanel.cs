/*
 * Lays out two panels and a draggable splitter bar in an Eto TableLayout, either side by side
 * (Vertical, three columns) or stacked (Horizontal, three rows), and keeps their pixel geometry
 * consistent. Almost every change (orientation, splitter width, minimum sizes, collapsing,
 * resizing) ends by reassigning SplitterPosition with the stored splitterDistance. That setter
 * clamps the value and moves and resizes Panel1, Splitter and Panel2. OnSizeChanged either keeps a
 * fixed panel's size through fixedPanelSize or scales the splitter in proportion, using
 * previousSize. InitializeLayout has to run before the other members, since they dereference
 * Panel1, Panel2, Splitter and layout.
 */
namespace AppShell {
    using System;
    using Eto.Forms;
    using Eto.Drawing;
    using GmsPrepare;
    internal partial class SplitContainerPanel : Panel {
        /// <summary>
        /// Read for SizeChangingTrue on every SplitterPosition set, including the one inside
        /// InitializeLayout, so it must be assigned before InitializeLayout runs.
        /// </summary>
        internal MainForm OwnerForm;
        TableLayout layout;
        public Panel Panel1, Panel2;
        public SplitterBar Splitter;
        /// <summary>
        /// Nonzero while OnSizeChanged is running; a nested size change seen during that time
        /// returns at once instead of recomputing the layout.
        /// </summary>
        int resizeDepth;
        /// <summary>
        /// Own size at the end of the last completed OnSizeChanged; it is the divisor for
        /// proportional splitter scaling and stays zero until one pass completes.
        /// </summary>
        Size previousSize;
        Orientation orientation;
        GmsManager.FixedPanel fixedPanel;
        /// <summary>
        /// Pixel offset of the splitter from the top (Horizontal) or left (Vertical) edge, which is
        /// also Panel1's extent; once SplitterPosition has run it holds the clamped value.
        /// </summary>
        internal int splitterDistance;
        int splitterWidth;
        int panel1MinSize, panel2MinSize;
        /// <summary>
        /// Last accepted extent of the fixed panel, reapplied by OnSizeChanged so that panel keeps
        /// its size while the other panel absorbs the change.
        /// </summary>
        internal int fixedPanelSize;
        Control panel1Control, panel2Control;
        /// <summary>
        /// When true, SplitterPosition stores the requested value unclamped, ignoring both minimum
        /// sizes and the container extent.
        /// </summary>
        internal bool SkipDistanceLimits;
        bool panel1Collapsed, panel2Collapsed;
        internal EventHandler<GmsManager.SplitterCancelEventArgs> SplitterMoving;
        internal EventHandler<GmsManager.SplitterEventArgs> SplitterMoved;

        internal Color SplitterColor {
            get { return Splitter.BackgroundColor; }
            set { Splitter.BackgroundColor = value; }
        }

        /// <summary>
        /// Builds the three-column layout and gives each panel half the width minus half the
        /// splitter.
        /// </summary>
        internal void InitializeLayout() {
            Panel1 = new Panel();
            Panel2 = new Panel();
            Splitter = new SplitterBar(this);
            layout = new TableLayout(3, 1);
            layout.Add(Panel1, 0, 0);
            layout.Add(Splitter, 1, 0);
            layout.Add(Panel2, 2, 0);
            GmsManager.ThreadingExtensions.AddControlSync(this, layout);
            // Runs while splitterWidth and both minimum sizes are still zero, so here the clamp
            // only bounds the value to the current extent.
            SplitterPosition = splitterDistance;
            Panel1.MoveTo(new Point(0, 0));
            splitterWidth = 6;
            // Example: Width 400 and a splitter width of 6 give Splitter.Left 197, Panel2.Left 203
            // and splitterDistance 197, with each panel 197 wide.
            Panel2.Left = Size.Width / 2 + splitterWidth / 2;
            Splitter.Left = Size.Width / 2 - splitterWidth / 2;
            splitterDistance = Splitter.Left;
            // When the container is too narrow for two halves (Width below 8 with a 6-pixel
            // splitter) or the height is negative, only the splitter width is set and the panels
            // keep their current sizes.
            if (Size.Width / 2 - splitterWidth / 2 <= 0 || Size.Height < 0) {
                Splitter.Width = splitterWidth;
            } else {
                Panel1.Size = new Size(Size.Width / 2 - splitterWidth / 2, Size.Height);
                Panel2.Size = new Size(Size.Width / 2 - splitterWidth / 2, Size.Height);
                Splitter.Size = new Size(splitterWidth, Size.Height);
            }
            // Each of these setters reruns SplitterPosition, so the distance is clamped again
            // against the real minimums and splitter width.
            Panel1MinSize = 10;
            Panel2MinSize = 10;
        }

        /// <summary>
        /// Records the fixed panel's extent implied by a proposed distance: the distance itself for
        /// Panel1, or the remainder after the splitter for Panel2. Example: Height 300, distance
        /// 100, splitter 6 and Panel2 fixed give 194. A result at or below that panel's minimum is
        /// ignored, and the previous fixedPanelSize stays.
        /// </summary>
        void UpdateFixedPanelSize(int distance) {
            int size;
            if (Orientation == Orientation.Horizontal)
                size = fixedPanel == GmsManager.FixedPanel.Panel1 ? distance : Height - distance - splitterWidth;
            else
                size = fixedPanel == GmsManager.FixedPanel.Panel1 ? distance : Width - distance - splitterWidth;
            if (size <= (fixedPanel == GmsManager.FixedPanel.Panel1 ? Panel1MinSize : Panel2MinSize))
                return;
            fixedPanelSize = size;
        }

        /// <summary>
        /// Setting the same value does nothing. Otherwise the table is emptied and replaced, the
        /// children get a half-and-half placement, and SplitterPosition then reapplies the stored
        /// distance along the new axis.
        /// </summary>
        internal Orientation Orientation {
            get { return orientation; }
            set {
                if (orientation == value)
                    return;
                orientation = value;
                if (value == Orientation.Horizontal) {
                    layout.RemoveAll();
                    layout = new TableLayout(1, 3);
                    layout.Add(Panel1, 0, 0);
                    layout.Add(Splitter, 0, 1);
                    layout.Add(Panel2, 0, 2);
                    GmsManager.ThreadingExtensions.AddControlSync(this, layout);
                    Panel1.MoveTo(new Point(0, 0));
                    Panel1.Size = new Size(Width, Height / 2 - splitterWidth / 2);
                    Panel2.MoveTo(new Point(0, Height / 2 + splitterWidth / 2));
                    Panel2.Size = new Size(Width, Height / 2 - splitterWidth / 2);
                    Splitter.MoveTo(new Point(0, Height / 2 - splitterWidth / 2));
                    Splitter.Size = new Size(Width, splitterWidth);
                } else if (value == Orientation.Vertical) {
                    layout.RemoveAll();
                    layout = new TableLayout(3, 1);
                    layout.Add(Panel1, 0, 0);
                    layout.Add(Splitter, 1, 0);
                    layout.Add(Panel2, 2, 0);
                    GmsManager.ThreadingExtensions.AddControlSync(this, layout);
                    Panel1.MoveTo(new Point(0, 0));
                    Panel1.Size = new Size(Width / 2 - splitterWidth / 2, Height);
                    Panel2.MoveTo(new Point(Height / 2 + splitterWidth / 2, 0));
                    Panel2.Size = new Size(Width / 2 - splitterWidth / 2, Height);
                    Splitter.MoveTo(new Point(Height / 2 - splitterWidth / 2, 0));
                    Splitter.Size = new Size(splitterWidth, Height);
                }
                SplitterPosition = splitterDistance;
                // Raised with null arguments, so SplitterMoved handlers must accept a null
                // SplitterEventArgs.
                OnSplitterMoved(null);
            }
        }

        /// <summary>
        /// Setting Panel1 or Panel2 captures that panel's current extent into fixedPanelSize so
        /// later resizes preserve it; None only stores the value and leaves fixedPanelSize as it
        /// was.
        /// </summary>
        internal GmsManager.FixedPanel FixedPanel {
            get { return fixedPanel; }
            set {
                fixedPanel = value;
                if (value == GmsManager.FixedPanel.None)
                    return;
                UpdateFixedPanelSize(splitterDistance);
            }
        }

        internal int SplitterDistance {
            get { return SplitterPosition; }
            set { SplitterPosition = value; }
        }

        /// <summary>
        /// It snapshots the current geometry, clamps the new distance, and computes target
        /// positions and sizes for the collapsed case or the normal one. It then applies only the
        /// values that differ from the current ones.
        /// </summary>
        internal int SplitterPosition {
            get { return splitterDistance; }
            set {
                int panel1Height = Panel1.Height;
                int panel1Width = Panel1.Width;
                int panel2Height = Panel2.Height;
                int panel2Width = Panel2.Width;
                int splitterLeft = Splitter.Left;
                int splitterTop = Splitter.Top;
                int panel2Left = Panel2.Left;
                int panel2Top = Panel2.Top;
                int extent = Orientation == Orientation.Horizontal ? Height : Width;
                // Uses the unclamped value, so a request beyond the limits can still update
                // fixedPanelSize as long as it clears the fixed panel's minimum.
                if (FixedPanel != GmsManager.FixedPanel.None)
                    UpdateFixedPanelSize(value);
                // Clamps into the range from Panel1MinSize to extent - Panel2MinSize -
                // SplitterWidth. Example: Width 400, both minimums 10 and splitter 6 give 10..384,
                // so 500 becomes 384 and 5 becomes 10. When the range is empty the lower bound
                // wins: an extent of 20 gives min(4, value) and then 10.
                splitterDistance = SkipDistanceLimits ? value : GmsManager.MathBase.Max(GmsManager.MathBase.Min(extent - Panel2MinSize - SplitterWidth, value), Panel1MinSize);
                // A collapsed panel gets zero extent, and the other panel fills the container. The
                // splitter is pushed to the far edge, at Height or Width. When Panel1 is
                // collapsed, Panel2 also moves to the origin.
                if (Panel1Collapsed) {
                    panel2Height = Height;
                    panel2Width = Width;
                    if (Orientation == Orientation.Horizontal) {
                        panel1Height = 0;
                        panel2Top = 0;
                        splitterTop = Height;
                    } else {
                        panel1Width = 0;
                        panel2Left = 0;
                        splitterLeft = Width;
                    }
                } else if (Panel2Collapsed) {
                    panel1Height = Height;
                    panel1Width = Width;
                    if (Orientation == Orientation.Horizontal) {
                        panel2Height = 0;
                        splitterTop = Height;
                    } else {
                        panel2Width = 0;
                        splitterLeft = Width;
                    }
                } else if (orientation == Orientation.Horizontal) {
                    if (panel1Height != splitterDistance || FixedPanel == GmsManager.FixedPanel.Panel1) {
                        panel1Height = splitterDistance;
                        splitterTop = splitterDistance;
                        panel2Top = splitterDistance + SplitterWidth;
                        panel2Height = Height - panel2Top;
                    }
                } else {
                    if (panel1Width != splitterDistance || FixedPanel == GmsManager.FixedPanel.Panel1) {
                        panel1Width = splitterDistance;
                        splitterLeft = splitterDistance;
                        panel2Left = splitterDistance + SplitterWidth;
                        panel2Width = Width - panel2Left;
                    }
                }

                // While the owner form reports a resize in progress and Base.FileSystem is not
                // FileSystemEnum.OS, both panels are hidden during the moves and resizes and shown
                // again at the end of this setter.
                bool sizeChanging = OwnerForm.SizeChangingTrue;
                bool isOs = GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.OS;
                if (sizeChanging && !isOs) {
                    Panel1.Visible = false;
                    Panel2.Visible = false;
                }
                if (Panel2.Left != panel2Left || Panel2.Top != panel2Top)
                    Panel2.MoveTo(new Point(panel2Left, panel2Top));
                if (Splitter.Left != splitterLeft || Splitter.Top != splitterTop)
                    Splitter.MoveTo(new Point(splitterLeft, splitterTop));
                // The cross axis always spans the whole container, overriding any values the
                // branches above set for it.
                if (Orientation == Orientation.Horizontal) {
                    panel1Width = Width;
                    panel2Width = Width;
                } else {
                    panel1Height = Height;
                    panel2Height = Height;
                }
                // In the OS mode a collapsed panel is left at its current size. After a resize in
                // that mode, the contents get a size of -1, which in Eto means no explicit size,
                // so they follow their panel.
                if ((Panel1.Width != panel1Width || Panel1.Height != panel1Height) && (!isOs || !Panel1Collapsed)) {
                    Panel1.Size = new Size(panel1Width, panel1Height);
                    if (isOs && Panel1.Content != null)
                        Panel1.Content.Size = new Size(-1, -1);
                    if (isOs && Panel2.Content != null)
                        Panel2.Content.Size = new Size(-1, -1);
                }
                if ((Panel2.Width != panel2Width || Panel2.Height != panel2Height) && (!isOs || !Panel2Collapsed)) {
                    Panel2.Size = new Size(panel2Width, panel2Height);
                    if (isOs && Panel2.Content != null)
                        Panel2.Content.Size = new Size(-1, -1);
                }
                if (sizeChanging && !isOs) {
                    Panel1.Visible = true;
                    Panel2.Visible = true;
                }
            }
        }

        /// <summary>
        /// Changing the width reruns SplitterPosition, which reclamps the stored distance against
        /// the new width and repositions Panel2.
        /// </summary>
        internal int SplitterWidth {
            get { return splitterWidth; }
            set {
                splitterWidth = value;
                SplitterPosition = splitterDistance;
            }
        }

        /// <summary>
        /// Raising a minimum reclamps the stored distance at once. Lowering one does not restore an
        /// earlier, larger request, because only the clamped distance is kept.
        /// </summary>
        internal int Panel1MinSize {
            get { return panel1MinSize; }
            set {
                panel1MinSize = value;
                SplitterPosition = splitterDistance;
            }
        }

        /// <summary>
        /// Works like Panel1MinSize, but bounds the distance from the far end.
        /// </summary>
        internal int Panel2MinSize {
            get { return panel2MinSize; }
            set {
                panel2MinSize = value;
                SplitterPosition = splitterDistance;
            }
        }

        /// <summary>
        /// Collapsing hides Panel1 and clears its cell and the splitter's cell in the table.
        /// Expanding puts both back into the cells for the current orientation and resets the
        /// explicit sizes of both contents. Either way, SplitterPosition then redoes the geometry
        /// through its collapsed branch or its normal branch.
        /// </summary>
        internal bool Panel1Collapsed {
            get { return panel1Collapsed; }
            set {
                if (panel1Collapsed == value)
                    return;
                panel1Collapsed = value;
                Panel1.Visible = !value;
                if (Panel1.Visible) {
                    if (Orientation == Orientation.Horizontal) {
                        layout.Add(Panel1, 0, 0);
                        layout.Add(Splitter, 0, 1);
                    } else {
                        layout.Add(Panel1, 0, 0);
                        layout.Add(Splitter, 1, 0);
                    }
                    if (Panel1.Content != null)
                        Panel1.Content.Size = new Size(-1, -1);
                    if (Panel2.Content != null)
                        Panel2.Content.Size = new Size(-1, -1);
                } else {
                    if (Orientation == Orientation.Horizontal) {
                        layout.Add(null, 0, 0);
                        layout.Add(null, 0, 1);
                    } else {
                        layout.Add(null, 0, 0);
                        layout.Add(null, 1, 0);
                    }
                }
                SplitterPosition = splitterDistance;
            }
        }

        /// <summary>
        /// Mirror of Panel1Collapsed for the last cell of the table; the splitter's cell is cleared
        /// or refilled as well.
        /// </summary>
        internal bool Panel2Collapsed {
            get { return panel2Collapsed; }
            set {
                if (panel2Collapsed == value)
                    return;
                panel2Collapsed = value;
                Panel2.Visible = !value;
                if (Panel2.Visible) {
                    if (Orientation == Orientation.Horizontal) {
                        layout.Add(Panel2, 0, 2);
                        layout.Add(Splitter, 0, 1);
                    } else {
                        layout.Add(Panel2, 2, 0);
                        layout.Add(Splitter, 1, 0);
                    }
                    if (Panel1.Content != null)
                        Panel1.Content.Size = new Size(-1, -1);
                    if (Panel2.Content != null)
                        Panel2.Content.Size = new Size(-1, -1);
                } else {
                    if (Orientation == Orientation.Horizontal) {
                        layout.Add(null, 0, 2);
                        layout.Add(null, 0, 1);
                    } else {
                        layout.Add(null, 2, 0);
                        layout.Add(null, 1, 0);
                    }
                }
                SplitterPosition = splitterDistance;
            }
        }

        /// <summary>
        /// Stretches the children across the new cross-axis size, then restores the splitter: a
        /// fixed panel keeps fixedPanelSize, otherwise the distance scales with the main-axis
        /// extent. A zero width or a nested call returns early without updating previousSize or
        /// calling the base handler.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e) {
            bool entered = false, sizeChanging = false;
            try {
                sizeChanging = OwnerForm.SizeChangingTrue;
                if (Width == 0 || resizeDepth > 0)
                    return;
                resizeDepth++;
                entered = true;
                // The container and both panels stay hidden until the children have been stretched
                // to the new size.
                if (sizeChanging) {
                    Visible = false;
                    Panel1.Visible = false;
                    Panel2.Visible = false;
                }
                Orientation currentOrientation = Orientation;
                if (currentOrientation == Orientation.Horizontal) {
                    if (Panel1.Width != Width) {
                        Panel1.Width = Width;
                        Panel2.Width = Width;
                        Splitter.Width = Width;
                    }
                } else if (currentOrientation == Orientation.Vertical) {
                    if (Panel1.Height != Height) {
                        Panel1.Height = Height;
                        Panel2.Height = Height;
                        Splitter.Height = Height;
                    }
                }
                if (sizeChanging) {
                    Visible = true;
                    Panel1.Visible = true;
                    Panel2.Visible = true;
                }
                if (FixedPanel == GmsManager.FixedPanel.Panel1) {
                    SplitterPosition = fixedPanelSize;
                } else if (FixedPanel == GmsManager.FixedPanel.Panel2) {
                    if (Orientation == Orientation.Horizontal)
                        SplitterPosition = Height - fixedPanelSize - splitterWidth;
                    else
                        SplitterPosition = Width - fixedPanelSize - splitterWidth;
                } else if (Orientation == Orientation.Horizontal) {
                    // Keeps the splitter at the same fraction of the height. It goes through
                    // SplitterPosition, so the usual clamping still applies. A previous height of
                    // 0 keeps the current distance and avoids a division by zero.
                    SplitterPosition = previousSize.Height == 0 ? splitterDistance : (int)((double)splitterDistance / (double)previousSize.Height * Height);
                } else {
                    // Example: a distance of 100 with a previous width of 400 and a new width of
                    // 600 gives 150.
                    SplitterPosition = previousSize.Width == 0 ? splitterDistance : (int)((double)splitterDistance / (double)previousSize.Width * Width);
                }
                // Recorded only after a full pass, so the next resize scales from this size.
                previousSize = new Size(Size.Width, Size.Height);
                base.OnSizeChanged(e);
                resizeDepth--;
            } catch (Exception) {
                if (entered)
                    resizeDepth--;
                if (entered && sizeChanging) {
                    Visible = true;
                    Panel1.Visible = !Panel1Collapsed;
                    Panel2.Visible = !Panel2Collapsed;
                }
            }
        }

        /// <summary>
        /// Detaches Splitter.OnDragTimerTick from the drag timer's Elapsed event; a new delegate
        /// with the same target and method removes the existing subscription. Does nothing if the
        /// splitter or its timer is null.
        /// </summary>
        public void ReleaseSplitterTimer() {
            if (Splitter != null && Splitter.dragTimer != null)
                Splitter.dragTimer.Elapsed -= new System.EventHandler<System.EventArgs>(Splitter.OnDragTimerTick);
        }

        /// <summary>
        /// Invokes the SplitterMoving handlers with this container as sender; any exception a
        /// handler throws is swallowed and never reaches the caller.
        /// </summary>
        internal void OnSplitterMoving(GmsManager.SplitterCancelEventArgs e) {
            try {
                if (SplitterMoving != null)
                    SplitterMoving.Invoke(this, e);
            } catch (Exception) { }
        }

        /// <summary>
        /// Same pattern for SplitterMoved: handler exceptions are swallowed.
        /// </summary>
        internal void OnSplitterMoved(GmsManager.SplitterEventArgs e) {
            try {
                if (SplitterMoved != null)
                    SplitterMoved.Invoke(this, e);
            } catch (Exception) { }
        }
    }
}
