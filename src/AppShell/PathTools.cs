using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Eto.Forms;

namespace AppShell
{
    internal class PathTools
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static GmsManager.FileImageKeys EDEILDPLLMPOAEHOGPAMAAIGKIGDODENONLC(object mainForm, object fileName)
        {
            // Names found in this lookup get the Base image no matter what their extension is.
            if (((MainForm) mainForm).KOONNLCCGEABNBCDMIJOIGJPJDPKJFEFLMPH.LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF.ContainsKey((string) fileName))
                return GmsManager.FileImageKeys.Base;
            string text = Path.GetExtension((string) fileName);
            // An extension mapping is used only if its image is actually loaded. Otherwise Unknown
            // is returned.
            if (GmsManager.Base.FileImageKeyJeExtension.ContainsKey(text) && GmsManager.ImageAndFontBase.TreeViewFileImages.ContainsKey(GmsManager.Base.FileImageKeyJeExtension[text]))
                return GmsManager.Base.FileImageKeyJeExtension[text];
            return GmsManager.FileImageKeys.Unknown;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool JJHHCMINOBIHFOEFBIGABAJANLGHGCCKHPKO(object owner, object source, object target, int retries)
        {
            bool flag = false;
            int i = 0;
            // Each failed attempt waits 1 ms, so the default 30 retries wait about 30 ms in all
            // before giving up.
            while (!flag && i < retries)
            {
                try
                {
                    // An existing target is overwritten.
                    File.Copy((string) source, (string) target, true);
                    flag = true;
                }
                catch (Exception)
                {
                    Thread.Sleep(1);
                    ++i;
                }
            }
            // i reaches retries only if every attempt threw. With retries <= 0 the loop never
            // runs, i equals retries, and the failure is reported even though nothing was tried.
            if (i != retries)
                return true;
            ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Error copying file " + (string) source, GmsManager.Severity.critical, true);
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool JJHHCMINOBIHFOEFBIGABAJANLGHGCCKHPKO(object owner, object source, object target)
        {
            // 30 attempts by default.
            return PathTools.JJHHCMINOBIHFOEFBIGABAJANLGHGCCKHPKO(owner, source, target, 30);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool JLPIDHEIFAHIPGNFJBOKIGIOGCKMEEMDMJBK(object owner, object path)
        {
            bool flag = false;
            int e = 0;
            while (!flag && e < 30)
            {
                try
                {
                    File.Delete((string) path);
                    flag = true;
                }
                catch (Exception)
                {
                    Thread.Sleep(1);
                    ++e;
                }
            }
            if (e != 30)
                return true;
            ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Problems deleting file " + (string) path, GmsManager.Severity.critical, true);
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DeleteDirectory(object owner, object path)
        {
            bool flag = false;
            int e = 0;
            while (!flag && e < 30)
            {
                try
                {
                    Directory.Delete((string) path, true);
                    flag = true;
                }
                catch (Exception)
                {
                    Thread.Sleep(1);
                    ++e;
                }
            }
            // Unlike the file helpers, a failure here returns false without reporting anything.
            return e != 30;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DeleteFileIfExists(object owner, object path)
        {
            bool flag = false;
            int e = 0;
            // A file that is missing counts as success and is not reported.
            if (File.Exists((string) path))
            {
                while (!flag && e < 30)
                {
                    try
                    {
                        File.Delete((string) path);
                        flag = true;
                    }
                    catch (Exception)
                    {
                        Thread.Sleep(1);
                        ++e;
                    }
                }
            }
            // Only reached as failure when all 30 delete attempts threw.
            if (e >= 30)
                ErrorLog.KJMDIPFLBFHGIJNDPNNKAFNCMEKJOMJJPABG(null, "Problems deleting file " + (string) path, GmsManager.Severity.critical, true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GEJFCAIKEIJCDKPOBOHOHFMFLJPCLGELNPJG(object mirrorRoot, object rootPath, object mirroredPath)
        {
            string root = (string) mirrorRoot;
            string path = (string) mirroredPath;
            // Paths that are not strictly inside the mirror root are returned unchanged.
            if (root.Length >= path.Length || !path.StartsWith(root))
                return path;
            if (GmsManager.Base.FileSystem != GmsManager.FileSystemEnum.Windows)
            {
                // The +1 skips the separator that follows the mirror root. A leading '_' stands
                // for the flattened root "/" and is turned back into it.
                string str = path.Substring(root.Length + 1);
                if (str.StartsWith("_"))
                    str = "/" + str.Substring(1);
                return str;
            }
            string text = path.Substring(root.Length + 1);
            if (!text.StartsWith(GmsManager.Base.ReplacementForOtherDirectory))
                return Path.GetPathRoot((string) rootPath) + text;
            // After the marker comes one drive letter, followed by one character that is skipped.
            // For example, marker + "D_x" gives "D:x".
            char ch = text[GmsManager.Base.ReplacementForOtherDirectory.Length];
            return ch.ToString() + ":" + text.Substring(GmsManager.Base.ReplacementForOtherDirectory.Length + 1);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string OOAKLBEOKKAMMPJAILJEBCOJFNCOHGLKOFCA(object fromDirectory, object targetPath)
        {
            string text = "";
            string directory = (string) fromDirectory;
            string target = (string) targetPath;
            while (true)
            {
                // The match ignores case, and target must be longer than directory plus its
                // separator. Each step that fails climbs one level and adds "..".
                if (directory.Length + 1 < target.Length && target.ToUpper().StartsWith(directory.ToUpper()) && target[directory.Length] == Path.DirectorySeparatorChar)
                    return text + target.Substring(directory.Length + 1);
                text = text + ".." + Path.DirectorySeparatorChar.ToString();
                int index = directory.LastIndexOf(Path.DirectorySeparatorChar);
                // When no separator is left, there is no shared prefix and the absolute target is
                // returned.
                if (index == -1)
                    return target;
                directory = directory.Substring(0, index);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMirrorPath(object owner, object mirrorRoot, object path)
        {
            string source = (string) path;
            char[] charArray;
            int shift;
            if (GmsManager.Base.FileSystem != GmsManager.FileSystemEnum.Windows)
            {
                charArray = source.ToCharArray();
                shift = 0;
            }
            else
            {
                // On Windows the character at index 1, the drive colon, is cut out. Positions
                // found in the full source are therefore shifted down by one.
                charArray = (source.Substring(0, 1) + source.Substring(2)).ToCharArray();
                shift = 1;
            }
            // Each directory separator is replaced by '_', which flattens the whole path into a
            // single name under the mirror root. On Windows the first entry must not be the colon
            // position.
            foreach (int position in SearchAndReplace.CharEscaper.CKAJLALFHPEOIFOBGLBEBHNFKKNHKHEOAGJE(owner, source, Path.DirectorySeparatorChar.ToString(), 0, source.Length - 1, true))
                charArray[position - shift] = '_';
            return (string) mirrorRoot + new string(charArray);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string NormalizePath(object owner, object rootPath, object path)
        {
            string source = (string) path;
            List<char> list = source.ToCharArray().ToList();
            char otherSeparator = Path.DirectorySeparatorChar == '/' ? '\\' : '/';
            int index = -1;
            int removed = 0;
            while (true)
            {
                // Every search is made on the original string, so index counts positions in the
                // source. Each separator removed shifts later list positions left by one, and
                // removed corrects for that.
                int offset = source.Substring(index + 1).IndexOf(otherSeparator);
                if (offset <= -1)
                    break;
                index += 1 + offset;
                list[index - removed] = Path.DirectorySeparatorChar;
                // A separator that directly follows another separator is dropped, so "a\\/b"
                // becomes a single separator between "a" and "b".
                if (index > 0 && list[index - removed - 1] == Path.DirectorySeparatorChar)
                {
                    list.RemoveAt(index - removed);
                    removed++;
                }
            }
            string str1 = new string(list.ToArray());
            string parentMarker = Path.DirectorySeparatorChar + ".." + Path.DirectorySeparatorChar;
            if (!str1.Contains(parentMarker))
                return str1;
            // Only the first ".." segment is folded: the directory before it is dropped along with
            // the marker. For "a/b/../c" the result is "a/c". Later ".." segments stay as they
            // are.
            List<int> positions = SearchAndReplace.CharEscaper.CKAJLALFHPEOIFOBGLBEBHNFKKNHKHEOAGJE(owner, str1, parentMarker, 0, str1.Length, false);
            string head = str1.Substring(0, positions[0]);
            int cut = head.LastIndexOf(Path.DirectorySeparatorChar);
            if (cut < 0)
                return str1.Substring(positions[0] + 4);
            head = head.Substring(0, cut);
            return head + str1.Substring(positions[0] + 3);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LLECCKFFJGPODBMDJBFJKMECNDMAIKDJGJDA(object owner, object mirrorRoot, object rootPath, object path)
        {
            string text = PathTools.NormalizePath(owner, rootPath, path);
            // Returns null when the normalised path is not an existing file.
            if (!File.Exists(text))
                return null;
            text = Path.GetFullPath(text);
            // A path that resolves into the mirror is mapped back to its original location.
            if (text.StartsWith((string) mirrorRoot))
                text = PathTools.GEJFCAIKEIJCDKPOBOHOHFMFLJPCLGELNPJG(mirrorRoot, rootPath, text);
            return text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GIPMDIJJMPPGOLLGHKEBKILNJDGONIOCDFGD(object path)
        {
            string source = (string) path;
            char[] chArray = source.ToCharArray();
            if (GmsManager.Base.FileSystem != GmsManager.FileSystemEnum.Windows)
            {
                if (chArray[0] == Path.DirectorySeparatorChar)
                    chArray[0] = '_';
            }
            else
            {
                // On Windows index 1, the drive colon, becomes '_'. On other systems only a
                // leading separator is replaced.
                chArray[1] = '_';
            }
            int index = 0;
            // Every later separator is replaced by '_'. The loop ends when no further separator is
            // found.
            while (index > -1)
            {
                int count = source.Substring(index + 1).IndexOf(Path.DirectorySeparatorChar);
                index += 1 + count;
                if (count <= -1)
                {
                    index = -1;
                }
                else
                {
                    chArray[index] = '_';
                }
            }
            return new string(chArray);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CPMFEBEMCPGOGGFAOLLCNLMEKJJDFGPBIJBM(object path)
        {
            int num = ((string) path).LastIndexOf(Path.DirectorySeparatorChar);
            if (num >= 0)
                return ((string) path).Substring(0, num);
            // A path with no separator has no parent, so an empty string is returned.
            return string.Empty;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ChangeExtension(object path, object extension)
        {
            return Path.Combine(Path.GetDirectoryName((string) path), Path.GetFileNameWithoutExtension((string) path) + (string) extension);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string LHOFMOMOCGJAMFNPBIOOIPFCECDLHOLOMOIM(object directory, object path, object extension)
        {
            return Path.Combine((string) directory, Path.GetFileNameWithoutExtension((string) path) + (string) extension);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string HBGGNFEKJJLBGGLPCEPLMLOMJJHHDCMNEBJI(object owner, object path)
        {
            // The path of the file relative to the folder owner; the editor key is built back
            // from the two, so a file below or beside that folder keeps its own full path.
            return OOAKLBEOKKAMMPJAILJEBCOJFNCOHGLKOFCA(owner, path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMirrorPathWithExtension(object owner, object mirrorRoot, object path, object extension)
        {
            // Assumes a three-letter extension with its dot, so four characters are cut off
            // whatever the real extension is.
            return PathTools.GetMirrorPath(owner, mirrorRoot, ((string) path).Substring(0, ((string) path).Length - 4) + (string) extension);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetFileNameWithoutExtension(object path)
        {
            string str = ((string) path).Substring(((string) path).LastIndexOf(Path.DirectorySeparatorChar) + 1);
            // Also assumes a four-character extension, so a name shorter than four characters
            // throws.
            return str.Substring(0, str.Length - 4);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string RemoveExtension(object path)
        {
            return Path.Combine(Path.GetDirectoryName((string) path), Path.GetFileNameWithoutExtension((string) path));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string ChooseLicenceFile(object form)
        {
            MainForm mainForm = (MainForm) form;
            OpenFileDialog openLicenceFileDialog = new OpenFileDialog();
            openLicenceFileDialog.CheckFileExists = true;
            openLicenceFileDialog.Directory = new Uri(GmsManager.Base.sysDir);
            openLicenceFileDialog.Title = "Choose a license file";
            DialogResult result = DialogResult.Cancel;
            // The dialog is shown through SyncWithUI, so the call can come from a worker thread.
            // result stays Cancel unless the dialog sets it.
            GmsManager.ThreadingExtensions.SyncWithUI(mainForm, () =>
            {
                result = openLicenceFileDialog.ShowDialog(mainForm);
            });
            // Anything other than Ok, including cancel, returns null.
            if (result != DialogResult.Ok)
                return null;
            return openLicenceFileDialog.FileName;
        }
    }
}
