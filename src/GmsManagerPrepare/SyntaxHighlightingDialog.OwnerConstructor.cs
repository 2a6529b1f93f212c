namespace GmsManagerPrepare
{
  using System.Collections.Generic;

  internal partial class SyntaxHighlightingDialog
  {
    /// <summary> The dialog of the main form; the extensions added and removed by OK are listed after it closes. </summary>
    internal SyntaxHighlightingDialog(AppShell.MainForm owner) : this()
    {
      OwnerForm = owner;
      AddedExtensions = new List<string>();
      RemovedExtensions = new List<string>();
    }
  }
}
