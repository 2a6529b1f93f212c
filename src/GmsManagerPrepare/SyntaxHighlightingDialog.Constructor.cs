namespace GmsManagerPrepare
{
  using System;
  using Eto.Drawing;
  using Eto.Forms;
  using GmsManager;

  internal partial class SyntaxHighlightingDialog
  {
    /// <summary>
    /// "Choose files for syntax highlighting...": the extensions now highlighted, one a line, to
    /// edit; OK stores what the text holds, Cancel leaves the setting alone.
    /// </summary>
    internal SyntaxHighlightingDialog()
    {
      Title = "Files with syntax highlighting";
      Resizable = true;
      dialogWidth = 400;
      dialogHeight = 300;
      ClientSize = new Size(dialogWidth, dialogHeight);
      extensionsTextArea = new TextArea { Text = string.Join("\n", BaseUni.SteuerungsDateiInformationen.SyntaxHighlightingFiles) };
      okButton = new Button { Text = "OK" };
      cancelButton = new Button { Text = "Cancel" };
      okButton.Click += new EventHandler<EventArgs>(OnOkClick);
      cancelButton.Click += new EventHandler<EventArgs>(OnCancelClick);
      TableLayout layout = new TableLayout(1, 3) { Spacing = new Size(5, 5), Padding = new Padding(5) };
      layout.Add(new Label { Text = "File extensions with syntax highlighting (one a line, .gms is always kept):" }, 0, 0);
      layout.Add(extensionsTextArea, 0, 1);
      layout.SetRowScale(1, true);
      layout.Add(new StackLayout(okButton, cancelButton) { Orientation = Orientation.Horizontal, Spacing = 5 }, 0, 2);
      Content = layout;
      DefaultButton = okButton;
      AbortButton = cancelButton;
    }
  }
}
