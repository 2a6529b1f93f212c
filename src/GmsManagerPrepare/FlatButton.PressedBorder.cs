namespace GmsManagerPrepare
{
  using Eto.Drawing;

  internal partial class FlatButton
  {
    /// <summary> The border colour of a pressed toggle button; Transparent keeps the dark grey border. </summary>
    internal Color PressedBorderColor = Colors.Transparent;
  }
}
