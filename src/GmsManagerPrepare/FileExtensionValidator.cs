namespace GmsManagerPrepare
{
  using System.IO;

  /// <summary>
  /// Checks a file extension the user typed: it must hold no character the file system refuses
  /// in a file name.
  /// </summary>
  internal static class FileExtensionValidator
  {
    internal static bool IsValid(string extension)
    {
      return extension.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
    }
  }
}
