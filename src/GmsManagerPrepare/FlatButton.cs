/*
 * Self-drawn clickable button with a light bevelled look. The mouse handlers record hover and
 * press state and repaint on each change. OnPaint uses that state and Enabled to pick the fill
 * colour. A click reaches Clicked from a mouse release inside the bounds or from PerformClick.
 */
namespace GmsManagerPrepare
{
  using System;
  using System.Runtime.CompilerServices;
  using Eto.Forms;
  using Eto.Drawing;
  using GmsManager;

  internal partial class FlatButton : Drawable
  {
    internal FlatStyle Style;
    internal Color backgroundColor;
    internal bool enabled;
    internal bool isMouseOver;
    internal bool isMouseDown;
    internal Color AccentColor;
    internal string Caption;
    /// <summary>
    /// Subscribers get this control as sender and a null EventArgs, since every call path passes
    /// null to OnClick.
    /// </summary>
    internal EventHandler<EventArgs> Clicked;

    public override Color BackgroundColor
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.backgroundColor;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.backgroundColor = value;
      }
    }

    public override bool Enabled
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return this.enabled;
      }
      // Repaints at once because OnPaint draws a disabled button grey; the BackgroundColor setter
      // does not repaint.
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        this.enabled = value;
        this.Invalidate();
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnMouseEnter(MouseEventArgs e)
    {
      this.isMouseOver = true;
      this.Invalidate();
      base.OnMouseEnter(e);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnMouseLeave(MouseEventArgs e)
    {
      this.isMouseOver = false;
      this.Invalidate();
      base.OnMouseLeave(e);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnMouseDown(MouseEventArgs e)
    {
      this.isMouseDown = true;
      this.Invalidate();
      base.OnMouseDown(e);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnMouseUp(MouseEventArgs e)
    {
      this.isMouseDown = false;
      this.Invalidate();
      // The click fires only if the pointer is released inside the control, so pressing and then
      // dragging off cancels it.
      Rectangle rectangle = new Rectangle(this.Size);
      if (rectangle.Contains((Eto.Drawing.Point)e.Location))
        this.OnClick(null);
      base.OnMouseUp(e);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void PerformClick()
    {
      this.OnClick(null);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnPaint(PaintEventArgs e)
    {
      SizeF sizeF = (SizeF) this.Size;
      // Eight points trace a rectangle with 2px corners cut off; for a 100x30 control they run
      // (2,0), (97,0), (99,2), (99,27), (97,29), (2,29), (0,27), (0,2).
      PointF[] pointFs = new PointF[8]
      {
        new PointF(2f, 0.0f),
        new PointF(sizeF.Width - 3f, 0.0f),
        new PointF(sizeF.Width - 1f, 2f),
        new PointF(sizeF.Width - 1f, sizeF.Height - 3f),
        new PointF(sizeF.Width - 3f, sizeF.Height - 1f),
        new PointF(2f, sizeF.Height - 1f),
        new PointF(0.0f, sizeF.Height - 3f),
        new PointF(0.0f, 2f)
      };
      if (!this.Enabled)
      {
        e.Graphics.FillPolygon(Colors.LightGray, pointFs);
      }
      else
      {
        // Hovered and pressed gives the darkened colour, hovered alone the lightened one, and
        // otherwise the plain background.
        e.Graphics.FillPolygon(this.isMouseOver ? (this.isMouseDown ? PaintLight.Dark(this.BackgroundColor) : PaintLight.Light(this.BackgroundColor)) : this.BackgroundColor, pointFs);
        // A 2px lighter line one pixel below the top edge draws the highlight of the raised look.
        e.Graphics.DrawLine(new Pen(PaintLight.Light(this.BackgroundColor), 2f), new PointF(2f, 1f), new PointF((float) (this.Width - 3), 1f));
      }
      e.Graphics.DrawPolygon(Colors.DarkGray, pointFs);
      // Centres the image with integer division, so odd size differences shift it half a pixel
      // left or up.
      if (this.Image != null)
        e.Graphics.DrawImage(this.Image, (float) (this.Width / 2 - this.Image.Width / 2), (float) (this.Height / 2 - this.Image.Height / 2));
      // The caption is centred horizontally only and starts at the top of the control.
      if (!string.IsNullOrEmpty(this.Caption))
        e.Graphics.DrawText(this.Caption, this.Font, Colors.Black, new RectangleF((SizeF) this.Size), HorizontalAlignment.Center);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void OnClick(EventArgs e)
    {
      if (this.Clicked == null)
        return;
      this.Clicked(this, e);
    }
  }
}
