using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace AppShell
{
    internal partial class FileController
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
            WorkspaceTrees.WorkspaceTree tree = LPPPPINNCJPFFDCOGHGCAFIKOLJKACOIJANL.HGHBONAHOLDOGNCDGCJFOMDJMJDEMMPOIDBC;
            if (tree.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF.ContainsKey(filePath))
                return;
            tree.IELPAEMLGIOOJJABIJLNCOHBADAENABBJAEF.Add(filePath, new WorkspaceTrees.WorkspaceTree.WorkspaceTreeNode(tree, filePath, text));
            tree.CPGGHPANGNDJFFIMKNIIBBABGBLDKHHJKMDL();
            tree.Invalidate();
        }
    }
}
