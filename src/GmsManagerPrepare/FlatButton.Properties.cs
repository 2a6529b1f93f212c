namespace GmsManagerPrepare
{
  using Eto.Forms;
  using Eto.Drawing;

  internal partial class FlatButton
  {
    /// <summary> The image drawn centred on the button. </summary>
    internal Image Image { get; set; }

    /// <summary> The button look, kept in Style. </summary>
    internal FlatStyle ButtonStyle
    {
      get { return this.Style; }
      set { this.Style = value; this.Invalidate(); }
    }

    /// <summary> The fill colour while the mouse is over the button. </summary>
    internal Color MouseOverColor { get; set; }
  }
}
