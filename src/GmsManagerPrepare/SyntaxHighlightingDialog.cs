/*
 * Dialog where the user edits the list of file extensions that get syntax highlighting. On OK the
 * text is split into tokens, each is normalised and checked by AddExtension, and the result is
 * compared with the stored set. Extensions that are new go to AddedExtensions, dropped ones to
 * RemovedExtensions, and then the stored set is replaced.
 */
namespace GmsManagerPrepare
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Runtime.CompilerServices;
  using Eto.Forms;
  using GmsManager;

  internal partial class SyntaxHighlightingDialog : Dialog
  {
    internal AppShell.MainForm OwnerForm;
    private Button okButton;
    private Button cancelButton;
    private TextArea extensionsTextArea;
    private int dialogWidth;
    private int dialogHeight;
    /// <summary>
    /// Both lists are only appended to, never cleared, so they need to exist before OK is pressed.
    /// </summary>
    internal List<string> AddedExtensions;
    internal List<string> RemovedExtensions;

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ErrorType AddExtension(string extension, ref HashSet<string> extensions)
    {
      // Normalises "*.txt" and "txt" alike to ".txt" before validation.
      if (extension.StartsWith("*."))
        extension = extension.Substring(1);
      if (!extension.StartsWith("."))
        extension = "." + extension;
      if (!FileExtensionValidator.IsValid(extension))
      {
        MessageBox.Show("Error: the Extension " + extension + " is not accepted by the operating system.", MessageBoxType.Information);
        return ErrorType.FileError;
      }
      try
      {
        // The result is discarded; the call only checks that the path API accepts the string
        // without throwing.
        Path.GetExtension(extension);
      }
      catch (Exception)
      {
        MessageBox.Show((string) null, "Error: the Extension " + extension + " is not accepted by the operating system.", MessageBoxType.Information);
        return ErrorType.FileError;
      }
      // Lowercased only on Windows; the set built in OnOkClick compares case-insensitively anyway.
      if (Base.FileSystem == FileSystemEnum.Windows)
        extension = extension.ToLower();
      // .lst, .log and .gdx are dropped without a message and still count as success.
      if (extension != ".lst" && extension != ".log" && extension != ".gdx")
        extensions.Add(extension);
      return ErrorType.none;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnOkClick(object sender, EventArgs e)
    {
      try
      {
        string text = this.extensionsTextArea.Text;
        HashSet<string> extensions = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
        int position = 0;
        // Tokens may be split by newlines, spaces, semicolons or commas in any mix.
        char[] separators = new char[4]{ '\n', ' ', ';', ',' };
        while (position > -1 && position < text.Length)
        {
          int startIndex = position;
          position = text.IndexOfAny(separators, position);
          // Only a token longer than one character is taken here, so empty gaps between adjacent
          // separators are skipped. For example, "gms;txt" yields "gms" at the ';' found at index
          // 3.
          if (position > startIndex + 1)
          {
            string token = text.Substring(startIndex, position - startIndex);
            if (this.AddExtension(token, ref extensions) != ErrorType.none)
              return;
          }
          if (position > -1)
          {
            ++position;
          }
          else
          {
            // After the last separator IndexOfAny returns -1, and the rest of the text ("txt" in
            // the example) is taken whole; position -1 then ends the loop.
            string lastToken = text.Substring(startIndex);
            if (this.AddExtension(lastToken, ref extensions) != ErrorType.none)
              return;
          }
        }
        // .gms is always kept, even if the user removed it.
        if (!extensions.Contains(".gms"))
          extensions.Add(".gms");
        // Diffing against the current set works in both directions, before the new set replaces
        // it.
        HashSet<string> syntaxHighlightingFiles = BaseUni.SteuerungsDateiInformationen.SyntaxHighlightingFiles;
        using (HashSet<string>.Enumerator enumerator = extensions.GetEnumerator())
        {
          while (enumerator.MoveNext())
          {
            string current = enumerator.Current;
            if (!syntaxHighlightingFiles.Contains(current))
              this.AddedExtensions.Add(current);
          }
        }
        using (IEnumerator<string> enumerator = syntaxHighlightingFiles.GetEnumerator())
        {
          while (enumerator.MoveNext())
          {
            string current = enumerator.Current;
            if (!extensions.Contains(current))
              this.RemovedExtensions.Add(current);
          }
        }
        BaseUni.SteuerungsDateiInformationen.SyntaxHighlightingFiles = extensions;
      }
      catch (Exception ex)
      {
        // The error is logged and the dialog still closes below, so partial changes to the lists
        // may remain.
        AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(ex, "Error changing settings for syntax highlighting", Severity.critical, true);
      }
      this.Close();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnCancelClick(object sender, EventArgs e)
    {
      this.Close();
    }
  }
}
