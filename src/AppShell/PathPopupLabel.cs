using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml.Linq;

using Eto.Drawing;
using Eto.Forms;

using GmsManager;

namespace AppShell
{
  /// <summary>
  /// Label shown in a borderless popup form; at most one popup per owner, tracked in the owner's
  /// list.
  /// </summary>
  internal class PathPopupLabel : TextLabel
  {
    private MainForm owner;
    private Eto.Forms.Form popupForm;
    private Eto.Forms.Control attachedControl;
    private float textWidth;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ClosePopup()
    {
      // Safe to call repeatedly; does nothing once the popup is gone.
      if (popupForm != null)
      {
        if (owner.BJMCFNBCBOPGNFMJLJBOGDJJCJENNBFGALGB.Contains(popupForm))
        {
          owner.BJMCFNBCBOPGNFMJLJBOGDJJCJENNBFGALGB.Remove(popupForm);
        }
        popupForm.Close();
        popupForm = null;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ShowPopup(MainForm popupOwner, string path, Panel anchor, int offsetX, int offsetY)
    {
      owner = popupOwner;
      // Any popup already registered with the owner blocks a new one, so only one shows at a time.
      if (owner.BJMCFNBCBOPGNFMJLJBOGDJJCJENNBFGALGB.Count > 0)
      {
        return;
      }

      popupForm = new Eto.Forms.Form();
      popupForm.ShowInTaskbar = false;
      popupForm.BorderType = Eto.Forms.BorderType.None;
      popupForm.WindowStyle = Eto.Forms.WindowStyle.None;

      int maxLineLength = 50;
      // Width estimate is characters times a per-character width, used when the path fits on one
      // line.
      textWidth = path.Length * EditorViews.EditorFontStyles.CKJIKHFJHIFKHIEELHNBMPCHKDFCCPIOPMPC;

      System.Text.StringBuilder text;
      if (path.Length > maxLineLength)
      {
        textWidth = 0f;
        text = new System.Text.StringBuilder();
        // Paths over 50 characters wrap after a separator once a line passes 50; the last part
        // never wraps.
        string[] parts = path.Split(new char[] { System.IO.Path.DirectorySeparatorChar });
        int lineLength = 0;
        int partCount = parts.Length;
        for (int index = 0; index < partCount; index++)
        {
          string part = parts[index];
          text.Append(part);
          if (index < partCount - 1)
          {
            text.Append(System.IO.Path.DirectorySeparatorChar);
          }
          // The +1 counts the separator, also added for the last part.
          lineLength += part.Length + 1;
          if (lineLength > maxLineLength && index < partCount - 1)
          {
            // Two spaces start the next line, so its count restarts at 2, not 0. Example: 52
            // characters so far wraps, and the next 10-character part makes the line 13.
            text.AppendLine("  ");
            // Width follows the longest line, measured before the wrap.
            textWidth = GmsManager.MathBase.Max(textWidth, lineLength * EditorViews.EditorFontStyles.CKJIKHFJHIFKHIEELHNBMPCHKDFCCPIOPMPC);
            lineLength = 2;
          }
          if (index == partCount - 1)
          {
            textWidth = GmsManager.MathBase.Max(textWidth, lineLength * EditorViews.EditorFontStyles.CKJIKHFJHIFKHIEELHNBMPCHKDFCCPIOPMPC);
          }
        }
      }
      else
      {
        text = new System.Text.StringBuilder(path);
      }

      IOLJIFLLCDEMFOEIDEBPGKCPLPIHNAOAKHLJ(text.ToString());
      Font = new Eto.Drawing.Font(GmsManager.Base.StandardFontName, 9f, FontStyle.None, FontDecoration.None);
      GmsManager.ThreadingExtensions.AddControlSync(popupForm, this);
      popupForm.ShowActivated = false;
      popupForm.ShowInsideForm(anchor);

      Point anchorOrigin = (Point)anchor.PointToScreen(Point.Empty);
      // On Linux the position is taken relative to the owner window, not the screen.
      if (GmsManager.Base.FileSystem == GmsManager.FileSystemEnum.Linux)
      {
        anchorOrigin -= (Point)owner.PointToScreen(Point.Empty);
      }
      Eto.Forms.Form form = popupForm;
      int left = offsetX + anchorOrigin.X;
      RectangleF displayBounds = Eto.Forms.Screen.DisplayBounds;
      // Left edge is clamped so the popup's right edge stays on the display.
      form.Location = new Point(GmsManager.MathBase.Min(left, (int)displayBounds.Width - Width), offsetY + anchorOrigin.Y);
      owner.BJMCFNBCBOPGNFMJLJBOGDJJCJENNBFGALGB.Add(popupForm);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PathPopupLabel()
    {
      IEBOKFAHKNFPLENCOLNAGAOKOMKHCGNCGCLH.HJMGNBHJIPEDBEMKCIKHKNOIADCBLHJNPHCJ.GEOIOOOGDNEAMNBLBNFCLBBMECFOMAEDJONP();
    }

    internal static bool AlwaysTrue() { return true; }

    internal static bool AlwaysFalse() { return false; }
  }
}
