/*
 * Custom-painted Eto controls: a toggle button built on FlatButton, a text box, and two further
 * Drawable subclasses. ToggleButton flips IsPressed when the mouse is released over it. It
 * repaints as a bevelled shape whose fill and edge lines depend on the enabled, pressed and hover
 * states. DrawnTextBox keeps its text, colors, alignment and enabled flag in its own fields, and
 * its BackgroundColor and Enabled overrides read and write those fields. It resizes itself to fit
 * measured text until its size is set explicitly, which SizeModified tracks, and its paint handler
 * only fills, writes the text and draws an optional border.
 */
namespace GmsManagerPrepare.Controls
{
    /// <summary>
    ///     A button that toggles its pressed state when clicked
    /// </summary>
    internal class ToggleButton : FlatButton
    {
        /// <summary>
        ///     The fill color when pressed
        /// </summary>
        internal Eto.Drawing.Color PressedColor;

        /// <summary>
        ///     Is the button pressed
        /// </summary>
        private bool pressed;

        /// <summary>
        ///     Is the button pressed
        /// </summary>
        internal bool IsPressed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
                .NoInlining)
            ]
            get => pressed;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
                .NoInlining)
            ]
            set
            {
                pressed = value;
                // Invalidate makes the next paint show the new state; assigning the same value
                // still forces a repaint.
                Invalidate();
            }
        }

        /// <summary>
        ///     The Mouse is up
        /// </summary>
        /// <param name="e" />
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
            .NoInlining)
        ]
        protected override void OnMouseUp(Eto.Forms.MouseEventArgs e)
        {
            // The bounds start at the origin because mouse locations are in control coordinates;
            // releasing outside the control, for example after dragging off it, leaves the state
            // unchanged.
            var bounds = new Eto.Drawing.Rectangle(Size);
            if (bounds.Contains((Eto.Drawing.Point)e.Location)) IsPressed = !IsPressed;

            // The toggle happens before the base handler runs, so anything the base raises already
            // sees the new pressed state.
            base.OnMouseUp(e);
        }

        /// <summary>
        ///     Paint the button
        /// </summary>
        /// <param name="e" />
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
            .NoInlining)
        ]
        protected override void OnPaint(Eto.Forms.PaintEventArgs e)
        {
            var size = (Eto.Drawing.SizeF) Size;
            // The outline is the control rectangle with its right and bottom edges pulled in by
            // one pixel and its corners trimmed, so fill and border stay inside a Width by Height
            // area.
            var outline = new[]
            {
                new Eto.Drawing.PointF(1f, 0.0f),
                new Eto.Drawing.PointF(size.Width - 2f, 0.0f),
                new Eto.Drawing.PointF(size.Width - 1f, 1f),
                new Eto.Drawing.PointF(size.Width - 1f, size.Height - 2f),
                new Eto.Drawing.PointF(size.Width - 2f, size.Height - 1f),
                new Eto.Drawing.PointF(1f, size.Height - 1f),
                new Eto.Drawing.PointF(0.0f, size.Height - 2f),
                new Eto.Drawing.PointF(0.0f, 2f)
            };

            if (Enabled)
            {
                Eto.Drawing.Color fill;
                // Fill choice: background when released, PressedColor when pressed, or a darkened
                // background when pressed and PressedColor is Transparent.
                if (!IsPressed) fill = BackgroundColor;
                else if (PressedColor == Eto.Drawing.Colors.Transparent)
                    fill = GmsManager.PaintLight.Dark(BackgroundColor);
                else fill = PressedColor;

                // Hovering lightens whichever fill was chosen, so a pressed button under the mouse
                // still looks different from one that is not.
                e.Graphics.FillPolygon(isMouseOver ? GmsManager.PaintLight.Light(fill) : fill, outline);

                if (IsPressed)
                {
                    // Shadow runs up the left edge and along the top, inset by one pixel, so the
                    // pressed button looks sunken.
                    var shadow = new[]
                    {
                        new Eto.Drawing.PointF(1f, this.Height - 2),
                        new Eto.Drawing.PointF(1f, 2f),
                        new Eto.Drawing.PointF(2f, 1f),
                        new Eto.Drawing.PointF(this.Width - 2, 1f)
                    };

                    // A 2-pixel darkest line goes down first and a 1-pixel dark line is drawn over
                    // it, leaving a two-tone edge.
                    e.Graphics.DrawLines(new Eto.Drawing.Pen(
                        GmsManager.PaintLight.DarkDark(BackgroundColor), 2f
                    ), shadow);
                    e.Graphics.DrawLines(
                        new Eto.Drawing.Pen(GmsManager.PaintLight.Dark(BackgroundColor), 1f), shadow
                    );
                }
                else
                {
                    // Highlight runs along the bottom and up the right edge for the released look,
                    // mirroring the pressed shadow's corners.
                    var highlight = new[]
                    {
                        new Eto.Drawing.PointF(2f, this.Height - 2),
                        new Eto.Drawing.PointF(this.Width - 3, this.Height - 2),
                        new Eto.Drawing.PointF(this.Width - 2, this.Height - 3),
                        new Eto.Drawing.PointF(this.Width - 2, 1f)
                    };

                    e.Graphics.DrawLines(new Eto.Drawing.Pen(
                        GmsManager.PaintLight.LightLight(BackgroundColor), 2f
                    ), highlight);
                    e.Graphics.DrawLines(
                        new Eto.Drawing.Pen(GmsManager.PaintLight.Dark(BackgroundColor),
                            1f
                        ), highlight
                    );
                }
            }
            else
            {
                // A disabled button gets a flat light gray fill with no shadow or highlight lines,
                // whatever its pressed or hover state.
                e.Graphics.FillPolygon(Eto.Drawing.Colors.LightGray, outline);
            }

            // The border uses PressedBorderColor only while pressed and when it is not
            // Transparent; otherwise it is dark gray.
            e.Graphics.DrawPolygon(IsPressed &&
                                   PressedBorderColor != Eto
                                       .Drawing.Colors.Transparent
                    ? PressedBorderColor
                    : Eto.Drawing.Colors.DarkGray, outline
            );

            // Integer division centers the image: a 50-pixel-wide control with a 16-pixel image
            // draws it at x = 25 - 8 = 17.
            if (Image != null)
                e.Graphics.DrawImage(Image, this.Width / 2 - Image.Width / 2,
                    this.Height / 2 - Image.Height / 2
                );

            // The caption is always black, centered horizontally in the full control bounds, and
            // skipped when null or empty.
            if (!string.IsNullOrEmpty(Caption))
                e.Graphics.DrawText(Caption, this.Font,
                    Eto.Drawing.Colors.Black,
                    new Eto.Drawing.RectangleF((Eto.Drawing.SizeF) Size),
                    Eto.Forms.HorizontalAlignment.Center
                );
        }
    }

    /// <summary>
    ///     A textbox
    /// </summary>
    internal class DrawnTextBox : Eto.Forms.Drawable
    {
        /// <summary>
        ///     The text's background color
        /// </summary>
        internal Eto.Drawing.Color TextBackgroundColor;

        /// <summary>
        ///     If the control is enabled
        /// </summary>
        internal bool IsEnabled;

        /// <summary>
        ///     A mousebutton is pressed
        /// </summary>
        internal bool IsMouseDown;

        /// <summary>
        ///     One of the main properties has been changed
        /// </summary>
        internal bool SizeModified;

        /// <summary>
        ///     The text Alignment
        /// </summary>
        internal Eto.Forms.TextAlignment Alignment;

        /// <summary>
        ///     The Text's Color
        /// </summary>
        internal Eto.Drawing.Color TextColor;

        /// <summary>
        ///     The text of the textbox
        /// </summary>
        private string text;

        public override Eto.Drawing.Size Size
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
                .NoInlining)
            ]
            get => base.Size;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
                .NoInlining)
            ]
            set
            {
                // Only sizes larger than 1 by 1 count as explicit; a 0 or 1 pixel dimension leaves
                // SizeModified as it was, so auto-sizing from Text and Font stays active.
                if (value.Width > 1 && value.Height > 1) SizeModified = true;

                base.Size = value;
            }
        }

        internal Eto.Drawing.Font Font
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
                .NoInlining)
            ]
            get => ((Eto.Forms.Control)this).Font;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
                .NoInlining)
            ]
            set
            {
                // The control is refitted to the current text under the new font only while no
                // explicit size was set; with empty Text only the font is stored.
                if (!string.IsNullOrEmpty(Text) && !SizeModified)
                {
                    using (var graphics = new Eto.Drawing.Graphics(new Eto.Drawing.Bitmap(400, 80,
                               Eto.Drawing.PixelFormat.Format24bppRgb
                           )))
                    {
                        var textSize = graphics.MeasureString(Text, value);
                        // Width gets 20 pixels of padding here, against 10 in the Text setter, and
                        // height is scaled by 1.4 when FileSystem is OS: text of 80 by 15 gives
                        // 100 by 23, or 100 by 17 otherwise. This Size assignment goes through the
                        // override above, so SizeModified ends up true.
                        Size = new Eto.Drawing.Size((int) (textSize.Width + 20f),
                            (int) (textSize.Height * (GmsManager.Base.FileSystem ==
                                                      GmsManager.FileSystemEnum.OS
                                ? 1.4
                                : 1.0) + 2.0)
                        );
                    }
                }

                ((Eto.Forms.Control)this).Font = value;
            }
        }

        public override int Height
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
                .NoInlining)
            ]
            get => base.Height;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
                .NoInlining)
            ]
            set
            {
                // Any height assignment counts as explicit, even 0 or 1, unlike the Size setter.
                SizeModified = true;
                base.Height = value;
            }
        }

        /// <summary>
        /// Reads and writes TextBackgroundColor, so the base control's own background is not set
        /// through this property; OnPaint fills with this value.
        /// </summary>
        public override Eto.Drawing.Color BackgroundColor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
                .NoInlining)
            ]
            get => TextBackgroundColor;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
                .NoInlining)
            ]
            set => TextBackgroundColor = value;
        }

        /// <summary>
        /// Reads and writes IsEnabled, so setting Enabled here does not reach the base control.
        /// </summary>
        public override bool Enabled
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
                .NoInlining)
            ]
            get => IsEnabled;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
                .NoInlining)
            ]
            set => IsEnabled = value;
        }

        /// <summary>
        ///     a mousebutton is down
        /// </summary>
        /// <param name="e" />
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
            .NoInlining)
        ]
        protected override void OnMouseDown(Eto.Forms.MouseEventArgs e)
        {
            // The flag is set and a repaint requested before the base handler runs, so handlers it
            // raises see IsMouseDown as true.
            IsMouseDown = true;
            Invalidate();
            base.OnMouseDown(e);
        }

        /// <summary>
        ///     A mousebutton is up
        /// </summary>
        /// <param name="e" />
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
            .NoInlining)
        ]
        protected override void OnMouseUp(Eto.Forms.MouseEventArgs e)
        {
            // Cleared before the base handler runs, mirroring OnMouseDown.
            IsMouseDown = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        /// <summary>
        ///     The text of the control
        /// </summary>
        internal string Text
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
                .NoInlining)
            ]
            get => text;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
                .NoInlining)
            ]
            set
            {
                // Measuring needs a font; with a null Font or an empty value the text is stored
                // without any resizing.
                if (!string.IsNullOrEmpty(value) && Font != null)
                {
                    using (var graphics = new Eto.Drawing.Graphics(new Eto.Drawing.Bitmap(400, 80,
                               Eto.Drawing.PixelFormat.Format24bppRgb
                           )))
                    {
                        var textSize = graphics.MeasureString(value, Font);
                        if (SizeModified)
                        {
                            // With an explicit size, Width becomes MathBase.Max of the current
                            // width and the measured width plus 10, and the height is left as it
                            // is.
                            Width = GmsManager.MathBase.Max(Width, (int) (textSize.Width + 10f));
                        }
                        else
                        {
                            // Auto-fit: text measuring 80 by 15 gives 90 by 23 when FileSystem is
                            // OS, or 90 by 17 otherwise.
                            Size = new Eto.Drawing.Size((int) (textSize.Width + 10f),
                                (int) (textSize.Height * (GmsManager.Base.FileSystem ==
                                                          GmsManager.FileSystemEnum.OS
                                    ? 1.4
                                    : 1.0) + 2.0)
                            );
                            // The Size assignment just above marks the size as explicit through
                            // the override; this reset keeps an auto-fitted size counted as
                            // automatic, so the next Text change can fit the control again.
                            SizeModified = false;
                        }
                    }
                }

                // The text is stored only after any resizing, and Invalidate then repaints with
                // both the new text and the new size.
                text = value;
                Invalidate();
            }
        }

        /// <summary>
        ///     Paint the control
        /// </summary>
        /// <param name="e" />
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
            .NoInlining)
        ]
        protected override void OnPaint(Eto.Forms.PaintEventArgs e)
        {
            Eto.Forms.HorizontalAlignment horizontal;
            var alignment = Alignment;
            // Left and Right map directly; every other TextAlignment value is drawn centered.
            if (alignment == Eto.Forms.TextAlignment.Left) horizontal = Eto.Forms.HorizontalAlignment.Left;
            else if (alignment == Eto.Forms.TextAlignment.Right) horizontal = Eto.Forms.HorizontalAlignment.Right;
            else horizontal = Eto.Forms.HorizontalAlignment.Center;

            // The whole control is filled first with BackgroundColor, which is
            // TextBackgroundColor, so the text is drawn on top of it.
            e.Graphics.FillRectangle(BackgroundColor,
                new Eto.Drawing.RectangleF((Eto.Drawing.SizeF) Size)
            );

            if (!string.IsNullOrEmpty(Text))
                e.Graphics.DrawText(Text, Font,
                    TextColor,
                    new Eto.Drawing.RectangleF((Eto.Drawing.SizeF) Size), horizontal
                );

            // The border is drawn as a single rectangle in the darkest shade of the background,
            // and only when BorderType is not None.
            if (this.BorderType != Eto.Forms.BorderType.None)
                e.Graphics.DrawRectangle(GmsManager.PaintLight.DarkDark(BackgroundColor),
                    new Eto.Drawing.RectangleF((Eto.Drawing.SizeF) Size)
                );
        }
    }

    /// <summary>
    ///     A label
    /// </summary>
    internal class DrawnLabel
        : Eto.Forms.Drawable
    {
        /// <summary>
        /// Adds no fields or paint code; apart from the single static call in this constructor, all
        /// behavior comes from Drawable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
            .NoInlining)
        ]
        internal DrawnLabel() =>
            IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();
    }

    /// <summary>
    ///     A group box
    /// </summary>
    internal class DrawnGroupBox
        : Eto.Forms.Drawable
    {
        /// <summary>
        /// Like DrawnLabel, it adds no members and relies on Drawable for everything beyond this
        /// constructor's single static call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
            .NoInlining)
        ]
        internal DrawnGroupBox() =>
            IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();
    }
}
