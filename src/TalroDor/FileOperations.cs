/*
 * Wraps file copies, file deletes and directory deletes in retry loops that try an operation up to
 * 30 times by default, with a 1 ms pause after each failure. Final file failures are reported
 * through AppShell.ErrorLog at critical severity. NormalizePath converts separators to the native
 * one and resolves one parent reference. ResolvePath builds on it to find an existing file and
 * make its path absolute, and BuildFlatPath turns a path into a single name by replacing
 * separators with underscores behind a prefix. The class holds no fields, so no state is shared
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace TalroDor
{
    internal class FileOperations
    {
        /// <summary>
        /// Overwrites an existing destination. Each failed attempt is swallowed and followed by a 1
        /// ms sleep. After 30 failures the error is logged as critical and false is returned, so
        /// callers see only the boolean, never the exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CopyFile(object context, object source, object destination)
        {
            var copied = false;
            for (var i = 0; i < 30; i++)
            {
                try
                {
                    File.Copy((string)source, (string)destination, true);
                    copied = true;
                    break;
                }
                catch (Exception)
                {
                    Thread.Sleep(1);
                }
            }
            if (!copied)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, $"Error copying file {source}",
                    GmsManager.Severity.critical, true);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Here attempts counts only failures, so a successful delete leaves it below maxAttempts
        /// and the method returns true. File.Delete does not throw for a missing file, so a path
        /// that is already gone counts as success. With maxAttempts of 0 the loop never runs and
        /// false is logged; a negative value returns true without trying.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DeleteFile(object context, object path, int maxAttempts)
        {
            int attempts = 0;
            while (attempts < maxAttempts)
            {
                try
                {
                    File.Delete((string)path);
                    break;
                }
                catch (Exception)
                {
                    Thread.Sleep(1);
                    attempts += 1;
                }
            }
            if (attempts == maxAttempts)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, $"Problems deleting file {path}", GmsManager.Severity.critical, true);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same as the three-argument overload, using the default of 30 attempts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DeleteFile(object context, object path)
        {
            return DeleteFile(context, path, 30);
        }

        /// <summary>
        /// Deletes the directory and its contents recursively, retrying up to 30 times. Unlike the
        /// file methods, a final failure is not logged; the caller only gets false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DeleteDirectory(object context, object path)
        {
            int attempts = 0;
            bool deleted = false;
            while (attempts < 30)
            {
                try
                {
                    Directory.Delete((string)path, true);
                    deleted = true;
                    break;
                }
                catch (Exception)
                {
                    Thread.Sleep(1);
                    attempts++;
                }
            }
            return deleted;
        }

        /// <summary>
        /// A missing file returns at once without logging. Otherwise a final failure is logged, but
        /// nothing is returned, so callers cannot tell success from failure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DeleteFileIfExists(object context, object path)
        {
            if (!File.Exists((string)path))
            {
                return;
            }
            var deleted = false;
            for (var i = 0; i < 30; i++)
            {
                try
                {
                    File.Delete((string)path);
                    deleted = true;
                    break;
                }
                catch (Exception)
                {
                    Thread.Sleep(1);
                }
            }
            if (!deleted)
            {
                AppShell.ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, $"Problems deleting file {path}", GmsManager.Severity.critical, true);
            }
        }


        /// <summary>
        /// Turns each separator of the other platform into the native one, and removes it when the
        /// character kept just before it is already a native separator. Only foreign occurrences
        /// are checked, so a pair of native separators stays. On Windows, "a//b/c" becomes "a\b\c".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string NormalizePath(object context, object baseDirectory, object path)
        {
            var chars = new List<char>(((string)path).ToCharArray());
            var position = -1;
            char foreignSeparator;
            if (Path.DirectorySeparatorChar == '/')
            {
                foreignSeparator = '\\';
            }
            else
            {
                foreignSeparator = '/';
            }
            var removed = 0;
            while (position > -2)
            {
                // position indexes the original path, while removed counts characters already
                // deleted from chars, so position - removed finds the same character in the edited
                // list. In "a//b" the second '/' is at 2 and the character before it has just
                // become '\', so it is removed and removed becomes 1.
                var index = ((string)path).Substring(position + 1).IndexOf(foreignSeparator);
                position += 1 + index;
                if (index <= -1)
                {
                    position = -2;
                }
                else
                {
                    chars[position - removed] = Path.DirectorySeparatorChar;
                    if (position > 0 && chars[position - removed - 1] == Path.DirectorySeparatorChar)
                    {
                        chars.RemoveAt(position - removed);
                        removed += 1;
                    }
                }
            }
            var result = new string(chars.ToArray());
            var parentMarker = Path.DirectorySeparatorChar.ToString()+".."+Path.DirectorySeparatorChar.ToString();
            // Only the first "\..\" is resolved, together with the segment in front of it. For
            // example, "a\b\..\c" becomes "a" + "\c" = "a\c". When that segment is the first one,
            // "a\..\c" becomes "c".
            if (result.Contains(parentMarker))
            {
                // matches[0] is used as the start of the first marker in result.
                var matches = SearchAndReplace.CharEscaper.CKAJLALFHPEOIFOBGLBEBHNFKKNHKHEOAGJE(context, result, parentMarker, 0, result.Length, false);
                var head = result.Substring(0, matches[0]);
                var cut = head.LastIndexOf(Path.DirectorySeparatorChar);
                if (cut < 0)
                {
                    // Skipping four characters drops the whole marker, including its trailing
                    // separator, so the result does not start with a separator.
                    return result.Substring(matches[0] + 4);
                }
                head = head.Substring(0, cut);
                result = head + result.Substring(matches[0] + 3);
            }
            return result;
        }


        /// <summary>
        /// Returns null when the normalized path does not name an existing file; a relative path is
        /// checked against the process's current directory. An existing file is made absolute. When
        /// it starts with root, it is passed together with root and baseDirectory to
        /// AppShell.PathTools, and that result is returned instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ResolvePath(object context, object root, object baseDirectory, object relativePath)
        {
            var candidate = NormalizePath(context, baseDirectory, relativePath);
            if (!File.Exists(candidate))
            {
                return null;
            }
            candidate = Path.GetFullPath(candidate);
            if (candidate.StartsWith((string)root))
            {
                candidate = AppShell.PathTools.GEJFCAIKEIJCDKPOBOHOHFMFLJPCLGELNPJG(root, baseDirectory, candidate);
            }
            return candidate;
        }

        /// <summary>
        /// On a Windows file system the character at index 1, such as the colon in "C:\a\b", is
        /// dropped first. offset then shifts each separator index from the original path into the
        /// shortened array, so "C:\a\b" gives prefix + "C_a_b".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string BuildFlatPath(object context, object prefix, object path)
        {
            char[] chars;
            var offset = 0;
            if (GmsManager.Base.FileSystem != GmsManager.FileSystemEnum.Windows)
            {
                chars = ((string)path).ToCharArray();
            }
            else
            {
                chars = (((string)path).Substring(0, 1) + ((string)path).Substring(2)).ToCharArray();
                offset = 1;
            }
            foreach (var index in SearchAndReplace.CharEscaper.CKAJLALFHPEOIFOBGLBEBHNFKKNHKHEOAGJE(context, path, Path.DirectorySeparatorChar.ToString(), 0, ((string)path).Length - 1, true))
            {
                chars[index - offset] = '_';
            }
            return (string)prefix + new string(chars);
        }


        /// <summary>
        /// Replaces the last four characters, such as ".txt", with extension before flattening. On
        /// Windows, "C:\d\f.txt" with ".bin" gives prefix + "C_d_f.bin". path must have at least
        /// four characters, or Substring throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string BuildFlatPathWithExtension(object context, object prefix, object path, object extension)
        {
            var renamed = ((string)path).Substring(0, ((string)path).Length - 4) + (string)extension;
            var flatPath = BuildFlatPath(context, prefix, renamed);
            return flatPath;
        }
    }
}
