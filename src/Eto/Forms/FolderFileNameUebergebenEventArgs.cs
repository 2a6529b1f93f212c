using System;

namespace Eto.Forms
{
    /// <summary>
    /// Carries one folder or file path handed over to the program.
    /// </summary>
    public class FolderFileNameUebergebenEventArgs : EventArgs
    {
        public string FolderFileName { get; private set; }

        public FolderFileNameUebergebenEventArgs(string folderFileName)
        {
            FolderFileName = folderFileName;
        }
    }
}
