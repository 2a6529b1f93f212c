using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace HAEKJLINBKJANNJOIFOHNPCFHPDAKOEHIPEL
{
    internal partial class NAMCJHBAPKAOGFJIMPFLBMLMOINKPHFFBHIJ
    {
        /// <summary>
        /// Opens filePath again in its tab: with its base file when it has one, else on its own.
        /// Used after its base association, its name or its highlighting changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ELMDMPIHPPGIJLEKKIILPDGABKMCMBGOBDPP(string filePath)
        {
            if (LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC.ContainsKey(filePath))
                INKHJLHFMCMCEMGDKDDMGNNIOIODJPJMIPKA(filePath, LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.ICCDODFAMOCKFPALMAEHKGFOFHFHKFHAFMOC[filePath].KEEKHNOKHEFGELADOGICOMKMCGIAHLJEFHGD, true, true, GmsManager.ErrorType.none);
            else
                OCPIJOLHNCOEPNLJHCPHEBBBGDOODHFHFHGK(filePath, true, true, GmsManager.ErrorType.none);
        }

        /// <summary>
        /// Adds filePath to the project tree as a base file of its own, shown as text; a base file
        /// the tree already has is left alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void IDCJFGEJNGBJLGIMOILLIDAIICNNHGJNLICC(string folder, string filePath, string text)
        {
            LHLNKKKEDCNAEHEHDIDPPHNLJLCKHFGGFJOD.BMJCHFNKIJHMJJBIKKOMDEMCANEHJPINFBLD tree = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC;
            if (tree.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF.ContainsKey(filePath))
                return;
            tree.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF.Add(filePath, new LHLNKKKEDCNAEHEHDIDPPHNLJLCKHFGGFJOD.BMJCHFNKIJHMJJBIKKOMDEMCANEHJPINFBLD.MLGCNJNHPHPLMLJLPMODKLKODFJACHPKAMCD(tree, filePath, text));
            tree.CPGGHPANGNDJFFIMKNIIBBABGBLDKHHJKMDL();
            tree.Invalidate();
        }

        /// <summary>
        /// Where the file is compiled from: a copy of sourceFile below the working directory,
        /// returned in targetFile. A file on another drive goes below the replacement folder with
        /// its drive letter, and warning tells so. Without an earlier error the file is copied
        /// every time; after an error only when the copy is missing, and the error is then reset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void NNKHFNDEMNLLHCHJIHIJMMALCCJFCLDDIGAL(string workingDirectory, string sourceFile, ref GmsManager.ErrorType error, out string targetFile, out GmsManager.WarningNoUpdateBecauseOfPathNameEnum warning)
        {
            string targetDirectory;
            warning = GmsManager.WarningNoUpdateBecauseOfPathNameEnum.None;
            targetFile = "";
            if (!OCIIHHAAKIBCKMHELMHLLJMOKIHBBPDJGCAB())
                return;
            string sourceDirectory = System.IO.Path.GetDirectoryName(sourceFile);
            if ((int)GmsManager.Base.FileSystem != 0)
                // The leading character of the source folder becomes "_", so an absolute path
                // becomes a relative folder under the working directory.
                targetDirectory = "_" + sourceDirectory.Substring(1);
            else if (workingDirectory[0] == sourceFile[0])
                // Same drive: without drive letter, colon and separator the folder is relative.
                targetDirectory = sourceDirectory.Substring(3);
            else
            {
                targetDirectory = GmsManager.Base.ReplacementForOtherDirectory + sourceFile[0].ToString() + sourceDirectory.Substring(2);
                warning = GmsManager.WarningNoUpdateBecauseOfPathNameEnum.DifferentHardDrive;
            }
            if (targetDirectory != "")
            {
                if (!System.IO.Directory.Exists(targetDirectory))
                    System.IO.Directory.CreateDirectory(targetDirectory);
                targetFile = targetDirectory + System.IO.Path.DirectorySeparatorChar.ToString() + System.IO.Path.GetFileName(sourceFile);
            }
            else
                targetFile = System.IO.Path.GetFileName(sourceFile);
            if (error == GmsManager.ErrorType.none)
            {
                FGHMAIKAOKOAAFABNOOLAKABBOBPFHMKEGIF.JJHHCMINOBIHFOEFBIGABAJANLGHGCCKHPKO(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, sourceFile, targetFile);
                return;
            }
            if (System.IO.File.Exists(targetFile))
                return;
            FGHMAIKAOKOAAFABNOOLAKABBOBPFHMKEGIF.JJHHCMINOBIHFOEFBIGABAJANLGHGCCKHPKO(DJHEJAHBBMCCPJJAFCNMEGEBACFLDDJNIKAA, sourceFile, targetFile);
            error = GmsManager.ErrorType.none;
        }
    }
}
