using System;

namespace DrivePurge
{
    public static class FileOperationAPI
    {
        /// <summary>
        /// Moves a file or folder to the recycle bin, without asking and without showing progress or errors.
        /// The caller checks afterwards whether the path is gone.
        /// </summary>
        /// <param name="sPath">the full path of the file or folder</param>
        public static void MoveToRecycleBin(string sPath)
        {
            WinAPI.SHFILEOPSTRUCT fileOp = new WinAPI.SHFILEOPSTRUCT();
            fileOp.wFunc = WinAPI.FO_DELETE;
            // pFrom is a list of paths, each ended by a NUL, and the list is ended by a second NUL.
            fileOp.pFrom = sPath + "\0\0";
            fileOp.fFlags = WinAPI.FOF_ALLOWUNDO | WinAPI.FOF_NOCONFIRMATION | WinAPI.FOF_SILENT | WinAPI.FOF_NOERRORUI;
            WinAPI.SHFileOperation(ref fileOp);
        }
    }
}
