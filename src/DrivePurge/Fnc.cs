/*
 * Provides static helpers for a Windows desktop program: finding and raising another running copy
 * of the program, clamped substring and path slicing, whole-file text reading and writing, hex and
 * SHA-1 string encoding, command-line switch detection, folder placeholder expansion, size
 * formatting, dotted version comparison, icon loading and wildcard file listing. Most path helpers
 * build on StrLeft, StrMid and StrRight, which shorten lengths that run past the end of the string
 * instead of throwing. ExpandEnvVars chains StrReplaceNoCase calls, which rely on the case-folded
 * IndexOfString, and caches one known-folder path in a static field on its first call. GetFiles
 * lists a folder and filters the names with a regular expression built from a wildcard mask.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.IO;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Drawing;
using System.Globalization;
using Microsoft.Win32;


namespace DrivePurge
{
    public static class Fnc
    {
        /// <summary>
        /// Get the main window handle from another process by its process ID.
        /// A process can have many different windows - this method returns only the one which has the title bar.
        /// </summary>
        /// <param name="processId">the process ID</param>
        /// <returns>the window handle</returns>
        private static IntPtr GetMainWindowHandle(int processId)
        {
            // Used by GetCurrentInstanceWindowHandle only as a second try, when
            // Process.MainWindowHandle of a matching process is zero.
            MainWindowFinder finder = new MainWindowFinder();
            return finder.FindMainWindow(processId);
        }

        /// <summary>
        /// Searches for an instance of the current process and returns its window handle.
        /// </summary>
        /// <returns></returns>
        public static IntPtr GetCurrentInstanceWindowHandle()
        {
            // Candidates share the current process name; the checks below also need a different Id
            // and the same main module path, so the current process itself and copies of the
            // program started from another folder are never returned.
            var current = Process.GetCurrentProcess();
            foreach (var process in Process.GetProcessesByName(current.ProcessName))
            {
                // The main module of another user's process, or of one with another bitness,
                // cannot be read; such a process is not this program's instance.
                string sFileName;
                try { sFileName = process.MainModule.FileName; } catch { continue; }

                if (process.Id != current.Id && sFileName == current.MainModule.FileName)
                {
                    // The first matching process that yields a non-zero handle wins; a match with
                    // no window at all is passed over and the scan goes on, ending in IntPtr.Zero
                    // when nothing fits.
                    if (process.MainWindowHandle != IntPtr.Zero)
                    { return process.MainWindowHandle; }
                    else
                    {
                        var hWnd = GetMainWindowHandle(process.Id);
                        if (hWnd != IntPtr.Zero)
                        { return hWnd; }
                    }
                }
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Switch to another instance of this application.
        /// </summary>
        /// <param name="hWnd">The window handle or 0 to search automatically</param>
        public static void SwitchToInstance(IntPtr hWnd)
        {
            //If no window handle was specified, search for an instance automatically 
            if (hWnd == IntPtr.Zero)
            {
                // If this search also gives zero, no other instance with a window exists and the
                // method does nothing.
                hWnd = GetCurrentInstanceWindowHandle();
            }

            //If a window handle was found or specified, switch to it
            if (hWnd != IntPtr.Zero)
            {
                // A minimized window is restored before it is brought to the front, so it is shown
                // at its normal size.
                if (WinAPI.IsIconic(hWnd) != 0)
                {
                    WinAPI.ShowWindow(hWnd, WinAPI.SW_RESTORE);
                }
                WinAPI.SetForegroundWindow(hWnd);
            }
        }

        /// <summary>
        /// Filled on the first ExpandEnvVars call. A null result from GetKnownFolderPath on older
        /// systems becomes "" through RemovePathSlash, so the lookup is not repeated and "" turns
        /// off the %LocalLowAppData% replacement. If the lookup throws, the field stays null and
        /// the next call tries again.
        /// </summary>
        private static string privLocalLowAppData;

        #region String-Funktionen

        /// <summary>
        /// Null or empty input gives ""; a length past the end is clamped, so StrLeft("abc", 5)
        /// gives "abc".
        /// </summary>
        public static string StrLeft(string sString, int iLength)
        {
            if (string.IsNullOrEmpty(sString)) { return ""; }
            if (iLength > sString.Length) { iLength = sString.Length; }

            return sString.Substring(0, iLength);
        }

        /// <summary>
        /// The start is zero-based and the length is cut to what remains: StrMid("abcdef", 4, 10)
        /// sets iLength to 2 and gives "ef". A start equal to the length gives "" through
        /// Substring, a larger start gives "" directly.
        /// </summary>
        public static string StrMid(string sString, int iStart, int iLength)
        {
            if (string.IsNullOrEmpty(sString)) { return ""; }
            if (iStart > sString.Length) { return ""; }
            if (iLength < 0) { return ""; }
            if (iStart + iLength > sString.Length) { iLength = sString.Length - iStart; }

            return sString.Substring(iStart, iLength);
        }
        public static string StrMid(string sString, int iStart)
        {
            // The full length always reaches the end because StrMid clamps it, so this returns
            // everything from iStart on.
            return StrMid(sString, iStart, sString.Length);
        }

        /// <summary>
        /// AddPathSlash and RemovePathSlash call this with length 1 to test the final character;
        /// StrRight("abc", 5) gives "abc".
        /// </summary>
        public static string StrRight(string sString, int iLength)
        {
            if (string.IsNullOrEmpty(sString)) { return ""; }
            if (iLength > sString.Length) { iLength = sString.Length; }

            return sString.Substring(sString.Length - iLength);
        }

        /// <summary>
        /// Ordinal search: each occurrence of the first search character from iStart is a
        /// candidate, and the rest of sSearch is then compared character by character. A candidate
        /// that runs past the end of sText means no later one can fit, so -1 is returned at once.
        /// Example: "abcab" for "ab" from 1 finds 'a' at 3, 'b' at 4 matches, result 3. Unlike
        /// string.IndexOf, an empty search gives -1, not 0.
        /// </summary>
        public static int IndexOfString(string sText, string sSearch, int iStart)
        {
            if (sSearch == null) { return -1; }
            if (sSearch == "") { return -1; }
            if (iStart >= sText.Length) { return -1; }

            int iPos;
            int j = 0;
            for (int i = sText.IndexOf(sSearch[0], iStart); i > -1; i = sText.IndexOf(sSearch[0], i + 1))
            {
                iPos = i + 1;

                for (j = 1; j < sSearch.Length; j++)
                {
                    if (iPos >= sText.Length) { return -1; }
                    if (sText[iPos] != sSearch[j]) { break; }
                    iPos++;
                }
                if (j == sSearch.Length)
                {
                    return i;
                }
            }

            return -1;
        }
        public static int IndexOfString(string sText, string sSearch)
        {
            return IndexOfString(sText, sSearch, 0);
        }

        /// <summary>
        /// Same search after lowering both strings with the given culture. StrReplaceNoCase uses
        /// the returned index, which refers to the lowered text, to edit the original text.
        /// </summary>
        public static int IndexOfString(string sText, string sSearch, int iStart, CultureInfo ciCulture)
        {
            if (sSearch == null) { return -1; }
            if (sSearch == "") { return -1; }
            if (iStart >= sText.Length) { return -1; }

            sText = sText.ToLower(ciCulture);
            sSearch = sSearch.ToLower(ciCulture);

            int iPos;
            int j = 0;
            for (int i = sText.IndexOf(sSearch[0], iStart); i > -1; i = sText.IndexOf(sSearch[0], i + 1))
            {
                iPos = i + 1;

                for (j = 1; j < sSearch.Length; j++)
                {
                    if (iPos >= sText.Length) { return -1; }
                    if (sText[iPos] != sSearch[j]) { break; }
                    iPos++;
                }
                if (j == sSearch.Length)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// iPart is 1-based. The split count iPart + 1 keeps everything after the wanted part
        /// joined in the last element: StrPart("a;b;c;d", ";", 2) splits into "a", "b", "c;d" and
        /// returns "b". When there are fewer parts than iPart, "" is returned.
        /// </summary>
        public static string StrPart(string sString, string sDelim, int iPart, StringSplitOptions SplitOption)
        {
            string[] saParts;
            saParts = sString.Split(new string[] { sDelim }, iPart + 1, SplitOption);
            if (saParts.Length >= iPart)
            {
                return saParts[iPart - 1];
            }
            return "";
        }
        public static string StrPart(string sString, string sDelim, int iPart)
        {
            return StrPart(sString, sDelim, iPart, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Only a backslash counts as a trailing separator, so "C:\Temp" becomes "C:\Temp\" and a
        /// path ending in "/" also gets a backslash added.
        /// </summary>
        public static string AddPathSlash(string sPath)
        {
            if (string.IsNullOrEmpty(sPath)) { return ""; }

            if (StrRight(sPath, 1) != "\\")
            {
                return sPath + "\\";
            }
            return sPath;
        }

        /// <summary>
        /// Removes a single trailing backslash: "C:\Temp\\" becomes "C:\Temp\".
        /// </summary>
        public static string RemovePathSlash(string sPath)
        {
            if (string.IsNullOrEmpty(sPath)) { return ""; }
            if (StrRight(sPath, 1) == "\\")
            {
                return StrLeft(sPath, sPath.Length - 1);
            }
            return sPath;
        }

        public static string GetFileName(string sFileName)
        {
            if (string.IsNullOrEmpty(sFileName)) { return ""; }

            // Both separators count, and the last one wins: "dir/sub\file.txt" gives index 7 and
            // returns "file.txt".
            int i = sFileName.LastIndexOfAny(new char[] { '\\', '/' });

            // Unlike the Lng variant, a name without a folder separator is returned whole.
            if (i < 0) { return sFileName; }
            return StrMid(sFileName, i + 1);
        }

        public static string GetFileExt(string sFileName)
        {
            if (string.IsNullOrEmpty(sFileName)) { return ""; }

            // The last dot anywhere in the string is used, also one in a folder name:
            // "C:\my.dir\readme" gives "dir\readme". The dot itself is not part of the result.
            int i = sFileName.LastIndexOf('.');

            if (i < 0) { return ""; }
            return StrMid(sFileName, i + 1);
        }

        public static string GetFileDir(string sFileName)
        {
            if (string.IsNullOrEmpty(sFileName)) { return ""; }

            // The folder part is returned without a trailing separator: "C:\a\b.txt" gives "C:\a".
            // GetFilePath below returns the same with a backslash added, "C:\a\".
            int i = sFileName.LastIndexOfAny(new char[] { '\\', '/' });

            if (i < 0) { return ""; }
            return StrLeft(sFileName, i);
        }

        public static string GetFilePath(string sFileName)
        {
            if (string.IsNullOrEmpty(sFileName)) { return ""; }

            int i = sFileName.LastIndexOfAny(new char[] { '\\', '/' });

            if (i < 0) { return ""; }
            return AddPathSlash(StrLeft(sFileName, i));
        }

        public static string GetFileTitle(string sFileName)
        {
            string sFile = GetFileName(sFileName);
            string sExt = GetFileExt(sFileName);

            // Start of the dot before the extension: "report.v2.txt" has length 13 and extension
            // "txt" of length 3, so extPos is 9 and the title is "report.v2".
            int extPos = sFile.Length - sExt.Length - 1;
            // With no dot in the name (no extension, or the last dot in a folder name) the whole
            // name is kept.
            if (extPos < 0 || sFile.IndexOf('.') < 0) { extPos = sFile.Length; }

            return sFile.Substring(0, extPos);
        }

        public static string GetTypeName(string sFileName)
        {
            WinAPI.SHFILEINFO fileInfo = new WinAPI.SHFILEINFO();
            // Asks the shell for the type description of the given path. The return value is not
            // checked, so the result is whatever szTypeName holds after the call.
            WinAPI.SHGetFileInfo(
              sFileName,
              0,
              ref fileInfo,
              (uint)Marshal.SizeOf(fileInfo),
              WinAPI.SHGFI_TYPENAME);
            return fileInfo.szTypeName;
        }

        public static string GetLongFileName(string sFileName)
        {
            // The buffer holds 255 characters; a longer result is not written into it, the call
            // returns the needed size instead.
            StringBuilder sb = new StringBuilder(255);
            int iLength = WinAPI.GetLongPathName(sFileName, sb, sb.Capacity);
            // A result of 0 means the call failed, for example because the path does not exist;
            // then, as for a result too long for the buffer, the input is returned unchanged.
            if (iLength > 0 && iLength < sb.Capacity)
            {
                return sb.ToString();
            }
            else
            {
                return sFileName;
            }
        }

        public static bool IsDirectoryEmpty(string sDirectory)
        {
            // Exceptions from Directory, such as for a missing folder, reach the caller instead of
            // giving false.
            return (Directory.GetFiles(sDirectory).Length == 0 && Directory.GetDirectories(sDirectory).Length == 0);
        }

        public static string LoadTextFile(string sFileName)
        {
            // The reader in the other overload detects a byte order mark, so Encoding.Default
            // applies only to files without one.
            return LoadTextFile(sFileName, Encoding.Default);
        }

        public static string LoadTextFile(string sFileName, System.Text.Encoding encEncoding)
        {
            FileStream fsInFile;
            StreamReader srInFile;
            string sRead = "";

            // Any failure, such as a missing file, gives "", the same as an empty file. The share
            // mode lets other processes keep the file open for writing or deleting while it is
            // read.
            try
            {
                // Eingabedatei öffnen
                fsInFile = new FileStream(sFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
                srInFile = new StreamReader(fsInFile, encEncoding, true);

                // Eingabedatei lesen
                sRead = srInFile.ReadToEnd();

                // Eingabedatei schließen
                srInFile.Close();
                fsInFile.Close();

                return sRead;
            }
            catch
            {
                return "";
            }
        } 

        public static bool SaveTextFile(string sFileName, string sText)
        {
            return SaveTextFile(sFileName, sText, Encoding.Default);
        }

        public static bool SaveTextFile(string sFileName, string sText, System.Text.Encoding encEncoding)
        {
            // The file is created or overwritten (append is false); any exception gives false.
            try
            {
                var sw = new StreamWriter(sFileName, false, encEncoding);
                sw.Write(sText);
                sw.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Searches a directory for *.lic files and returns the first file found. If no files are found, it returns an empty string.
        /// </summary>
        public static string GetFirstLicenseFile(string sDirectory)
        {
            // The match is case-insensitive on the name only, so "KEY.LIC" is found too; "first"
            // means the first entry in the order Directory.GetFiles returned.
            string[] saFiles = GetFiles(sDirectory, "*.lic", System.IO.SearchOption.TopDirectoryOnly);
            if (saFiles.Length > 0)
            {
                return saFiles[0];
            }
            else
            {
                return "";
            }
        }

        public static string SHA1String(string sData)
        {
            // Hashes the Encoding.Default bytes of the text, so the result depends on the system
            // code page. The 20-byte hash prints as dash-separated pairs, which are joined into 40
            // upper-case hex digits.
            byte[] baData = Encoding.Default.GetBytes(sData);
            SHA1 sha1 = new SHA1CryptoServiceProvider();
            byte[] baHash = sha1.ComputeHash(baData);

            return BitConverter.ToString(baHash).Replace("-", "").ToUpperInvariant();
        }

        public static string HexStrToStr(string sHexString)
        {
            // Each pair of hex digits becomes one byte, decoded with Encoding.Default, the inverse
            // of StrToHexStr: "414243" gives three bytes. Input shorter than two or of odd length
            // gives "", and a non-hex pair makes Convert.ToByte throw.
            int numbytes = sHexString.Length;
            if (numbytes < 2) { return ""; }
            if (numbytes % 2 != 0) { return ""; }
            byte[] baBytes = new byte[numbytes / 2];
            for (int i = 0; i < numbytes; i += 2)
            {
                baBytes[i / 2] = Convert.ToByte(sHexString.Substring(i, 2), 16);
            }
            return Encoding.Default.GetString(baBytes);
        }

        public static string StrToHexStr(string sString)
        {
            byte[] baBytes = Encoding.Default.GetBytes(sString);
            int numbytes = baBytes.Length;
            var sbHex = new StringBuilder(numbytes * 2);	// *2, weil aus einem Byte zwei Hex-Ziffern werden

            for (int i = 0; i < numbytes; i++)
            {
                // "X" prints values below 16 with one digit, so "0" is put in front and the last
                // two digits kept: 0x0A gives "0A", 0xFF gives "0FF" and then "FF".
                sbHex.Append(StrRight("0" + baBytes[i].ToString("X"), 2));
            }

            return sbHex.ToString();
        }

        //Case-insensitve string replacement
        public static string StrReplaceNoCase(string sText, string sSearch, string sReplace)
        {
            // Only the first match is replaced. Example: in "C:\%appdata%\x" the search for
            // "%AppData%" is found at 3, nine characters are removed and the replacement is
            // inserted there.
            int iPos = IndexOfString(sText, sSearch, 0, CultureInfo.CurrentCulture);
            if (iPos >= 0)
            {
                sText = sText.Remove(iPos, sSearch.Length);
                sText = sText.Insert(iPos, sReplace);
            }
            return sText;
        }

        /// <summary>
        /// Accepts the forms "-name", "--name" and "/name"; the rest of the argument must equal
        /// sOption as a whole, so "/x=1" does not match "x". Arguments without a leading '-' or '/'
        /// are skipped, and a bare "-" gives an empty option name.
        /// </summary>
        public static bool OptionExists(string[] args, string sOption, bool bCaseSensitive)
        {
            string sFoundOption;

            foreach (string sArg in args)
            {
                if (sArg.Length >= 1)
                {
                    if (sArg[0] == '-')
                    {
                        sFoundOption = sArg.Substring(1);
                        if (sArg.Length > 1 && sArg[1] == '-')
                        {
                            sFoundOption = sArg.Substring(2);
                        }

                    }
                    else if (sArg[0] == '/')
                    {
                        sFoundOption = sArg.Substring(1);
                    }
                    else
                    {
                        continue;
                    }


                    if (bCaseSensitive)
                    {
                        if (sFoundOption == sOption)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (sFoundOption.ToLowerInvariant() == sOption.ToLowerInvariant())
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        public static bool OptionExists(string[] args, string sOption)
        {
            return OptionExists(args, sOption, false);
        }

        /// <summary>
        /// Show Windows file properties.
        /// </summary>
        public static bool ShowFileProperties(string sFilename)
        {
            // The "properties" verb is run through SEE_MASK_INVOKEIDLIST; the result is the
            // success flag of ShellExecuteEx.
            var info = new WinAPI.SHELLEXECUTEINFO();
            info.cbSize = Marshal.SizeOf(info);
            info.lpVerb = "properties";
            info.lpFile = sFilename;
            info.nShow = WinAPI.SW_SHOW;
            info.fMask = WinAPI.SEE_MASK_INVOKEIDLIST;
            return WinAPI.ShellExecuteEx(ref info);
        }

        /// <summary>
        /// Get the path of a known folder.
        /// Returns null if function is not supported (e.g. Windows XP).
        /// </summary>
        /// <param name="knownFolderId"></param>
        private static string GetKnownFolderPath(Guid knownFolderId)
        {
            // Needs major version 6 or higher, otherwise null. A negative HRESULT is thrown as an
            // exception; in both outcomes the string the shell allocated is freed in finally after
            // being copied.
            if (System.Environment.OSVersion.Version.Major >= 6)
            {
                IntPtr pszPath = IntPtr.Zero;
                try
                {
                    int hr = WinAPI.SHGetKnownFolderPath(knownFolderId, 0, IntPtr.Zero, out pszPath);
                    if (hr >= 0)
                    {
                        return Marshal.PtrToStringAuto(pszPath);
                    }
                    else
                    {
                        throw Marshal.GetExceptionForHR(hr);
                    }

                }
                finally
                {
                    if (pszPath != IntPtr.Zero)
                    {
                        Marshal.FreeCoTaskMem(pszPath);
                    }
                }
            }
            else
            {
                return null;
            }
        }

        public static string ExpandEnvVars(string sFileName, string sPathFromRegistry)
        {
            // Windows environment variables are expanded first, so a placeholder below that is
            // also a defined environment variable is already replaced here. GetLongFileName then
            // keeps the text unchanged unless the path exists.
            sFileName = Environment.ExpandEnvironmentVariables(sFileName);

            sFileName = GetLongFileName(sFileName);

            if (privLocalLowAppData == null)
            {
                // The folder for this ID is looked up only once and cached without a trailing
                // backslash.
                privLocalLowAppData = RemovePathSlash(GetKnownFolderPath(new Guid("A520A1A4-1780-4FF6-BD18-167343C5AF16")));
            }

            // Each call replaces only the first occurrence, so a placeholder used twice keeps its
            // second copy. Folder paths have their trailing backslash removed, so placeholders are
            // written with their own separators, like "%AppData%\Prog".
            sFileName = StrReplaceNoCase(sFileName, "%AppData%", RemovePathSlash(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)));
            sFileName = StrReplaceNoCase(sFileName, "%CommonAppData%", RemovePathSlash(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)));
            sFileName = StrReplaceNoCase(sFileName, "%CommonProgramFiles%", RemovePathSlash(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles)));
            sFileName = StrReplaceNoCase(sFileName, "%Desktop%", RemovePathSlash(Environment.GetFolderPath(Environment.SpecialFolder.Desktop)));
            // "%DesktopDir%" includes its closing %, so it cannot match inside
            // "%DesktopDirectory%"; the same holds for "%StartMenu%" and its longer forms.
            sFileName = StrReplaceNoCase(sFileName, "%DesktopDir%", RemovePathSlash(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory)));
            sFileName = StrReplaceNoCase(sFileName, "%DesktopDirectory%", RemovePathSlash(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory)));
            sFileName = StrReplaceNoCase(sFileName, "%IECache%", RemovePathSlash(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache)));
            sFileName = StrReplaceNoCase(sFileName, "%IECookies%", RemovePathSlash(Environment.GetFolderPath(Environment.SpecialFolder.Cookies)));
            sFileName = StrReplaceNoCase(sFileName, "%IEFavorites%", RemovePathSlash(Environment.GetFolderPath(Environment.SpecialFolder.Favorites)));
            sFileName = StrReplaceNoCase(sFileName, "%IEHistory%", RemovePathSlash(Environment.GetFolderPath(Environment.SpecialFolder.History)));
            sFileName = StrReplaceNoCase(sFileName, "%LocalAppData%", RemovePathSlash(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)));
            sFileName = StrReplaceNoCase(sFileName, "%MyComputer%", RemovePathSlash(Environment.GetFolderPath(Environment.SpecialFolder.MyComputer)));
            sFileName = StrReplaceNoCase(sFileName, "%MyDocuments%", RemovePathSlash(Environment.GetFolderPath(Environment.SpecialFolder.Personal)));
            sFileName = StrReplaceNoCase(sFileName, "%MyMusic%", RemovePathSlash(Environment.GetFolderPath(Environment.SpecialFolder.MyMusic)));
            sFileName = StrReplaceNoCase(sFileName, "%MyPictures%", RemovePathSlash(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures)));
            sFileName = StrReplaceNoCase(sFileName, "%PersonalFiles%", RemovePathSlash(Environment.GetFolderPath(Environment.SpecialFolder.Personal)));
            sFileName = StrReplaceNoCase(sFileName, "%ProgramFiles%", RemovePathSlash(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles)));
            sFileName = StrReplaceNoCase(sFileName, "%Recent%", RemovePathSlash(Environment.GetFolderPath(Environment.SpecialFolder.Recent)));
            sFileName = StrReplaceNoCase(sFileName, "%SendTo%", RemovePathSlash(Environment.GetFolderPath(Environment.SpecialFolder.SendTo)));
            sFileName = StrReplaceNoCase(sFileName, "%StartMenu%", RemovePathSlash(Environment.GetFolderPath(Environment.SpecialFolder.StartMenu)));
            sFileName = StrReplaceNoCase(sFileName, "%StartMenuPrograms%", RemovePathSlash(Environment.GetFolderPath(Environment.SpecialFolder.Programs)));
            sFileName = StrReplaceNoCase(sFileName, "%StartMenuStartup%", RemovePathSlash(Environment.GetFolderPath(Environment.SpecialFolder.Startup)));
            sFileName = StrReplaceNoCase(sFileName, "%SysDir%", RemovePathSlash(Environment.GetFolderPath(Environment.SpecialFolder.System)));
            sFileName = StrReplaceNoCase(sFileName, "%SystemDir%", RemovePathSlash(Environment.GetFolderPath(Environment.SpecialFolder.System)));
            sFileName = StrReplaceNoCase(sFileName, "%SystemDirectory%", RemovePathSlash(Environment.GetFolderPath(Environment.SpecialFolder.System)));
            sFileName = StrReplaceNoCase(sFileName, "%Templates%", RemovePathSlash(Environment.GetFolderPath(Environment.SpecialFolder.Templates)));
            if (!string.IsNullOrEmpty(privLocalLowAppData))
            {
                sFileName = StrReplaceNoCase(sFileName, "%LocalLowAppData%", privLocalLowAppData);
            }
            if (!string.IsNullOrEmpty(sPathFromRegistry))
            {
                sFileName = StrReplaceNoCase(sFileName, "%_PathFromRegistry_%", sPathFromRegistry);
            }
            // %_AppDir_% gets AppPath without a trailing backslash, while "Languages" and "Icons"
            // are appended to AppPath directly with no separator added here.
            if (!string.IsNullOrEmpty(Settings.Config.AppPath))
            {
                sFileName = StrReplaceNoCase(sFileName, "%_AppDir_%", RemovePathSlash(Settings.Config.AppPath));
                sFileName = StrReplaceNoCase(sFileName, "%_LanguageDir_%", Settings.Config.AppPath + "Languages");
                sFileName = StrReplaceNoCase(sFileName, "%_IconDir_%", Settings.Config.AppPath + "Icons");
            }

            return sFileName;
        }
        public static string ExpandEnvVars(string sFileName)
        {
            return ExpandEnvVars(sFileName, "");
        }

        /// <summary>
        /// Unit texts and decimal counts are public static fields, so callers can change them;
        /// GetVariableFileSizeString reads them on every call.
        /// </summary>
        public static class VariableFileSizeUnits
        {
            public static string Unit_B = " Byte";
            public static string Unit_KB = " KB";
            public static string Unit_MB = " MB";
            public static string Unit_GB = " GB";
            public static string Unit_TB = " TB";

            public static int Decimals_KB = 1;
            public static int Decimals_MB = 2;
            public static int Decimals_GB = 2;
            public static int Decimals_TB = 2;
        }

        /// <summary>
        /// Steps are powers of 1024. Example: 1,572,864 bytes is not below 1,048,576, so the MB
        /// branch pads "." to ".00" and formats 1.5 with "#,##0.00" as "1.50 MB", using the current
        /// culture's separators. Negative sizes fall into the byte branch.
        /// </summary>
        public static string GetVariableFileSizeString(long iFileSize)
        {
            string sSize = "";
            string sDecimals = ".";

            if (iFileSize < 1024)
            {
                sSize = iFileSize.ToString("#,##0") + VariableFileSizeUnits.Unit_B;
            }
            else if (iFileSize < 1024 * 1024)
            {
                sDecimals = sDecimals.PadRight(VariableFileSizeUnits.Decimals_KB + 1, '0');
                double fileSize = ((double)iFileSize / 1024);
                sSize = fileSize.ToString("#,##0" + sDecimals) + VariableFileSizeUnits.Unit_KB;
            }
            else if (iFileSize < 1024 * 1024 * 1024)
            {
                sDecimals = sDecimals.PadRight(VariableFileSizeUnits.Decimals_MB + 1, '0');
                double fileSize = ((double)iFileSize / 1024 / 1024);
                sSize = fileSize.ToString("#,##0" + sDecimals) + VariableFileSizeUnits.Unit_MB;
            }
            else if (iFileSize < (double)1024 * 1024 * 1024 * 1024)
            {
                sDecimals = sDecimals.PadRight(VariableFileSizeUnits.Decimals_GB + 1, '0');
                double fileSize = ((double)iFileSize / 1024 / 1024 / 1024);
                sSize = fileSize.ToString("#,##0" + sDecimals) + VariableFileSizeUnits.Unit_GB;
            }
            else
            {
                sDecimals = sDecimals.PadRight(VariableFileSizeUnits.Decimals_TB + 1, '0');
                sSize = ((double)iFileSize / 1024 / 1024 / 1024 / 1024).ToString("#,##0" + sDecimals) + VariableFileSizeUnits.Unit_TB;
            }

            return sSize;
        }

        public static bool IsVersionMin(string sMinVersion, string sCheckVersion)
        {
            // Appending ".0.0.0" gives every version at least four fields; the split limit of 5
            // puts any extra fields into a fifth element that is never compared. Fields compare as
            // numbers: "1.2" against "1.10" compares 2 with 10 and returns true. Equal versions
            // return true, and a non-numeric field makes Convert.ToInt32 throw.
            sMinVersion += ".0.0.0";
            sCheckVersion += ".0.0.0";

            string[] saMinParts = sMinVersion.Split(new char[] { '.' }, 5);
            string[] saCheckParts = sCheckVersion.Split(new char[] { '.' }, 5);

            int vMin;
            int vCheck;
            for (int i = 0; i <= 3; i++)
            {
                vMin = Convert.ToInt32(saMinParts[i]);
                vCheck = Convert.ToInt32(saCheckParts[i]);
                if (vMin > vCheck) { return false; }
                if (vMin < vCheck) { return true; }
            }
            return true;
        }

        public static bool IsVersionBetween(string sMinVersion, string sMaxVersion, string sCheckVersion)
        {
            // Fields are checked left to right, and both bounds are included. Example: min "1.2",
            // max "1.5", check "1.3": field 0 is 1 in all three, field 1 gives 3 > 2 and 3 < 5, so
            // true. With check "1.5.1", field 1 equals the max, so IsVersionMin compares the rest
            // against "1.5" and the result is false.
            sMinVersion += ".0.0.0";
            sMaxVersion += ".0.0.0";
            sCheckVersion += ".0.0.0";

            string[] saMinParts = sMinVersion.Split(new char[] { '.' }, 5);
            string[] saMaxParts = sMaxVersion.Split(new char[] { '.' }, 5);
            string[] saCheckParts = sCheckVersion.Split(new char[] { '.' }, 5);

            int vMin;
            int vMax;
            int vCheck;
            for (int i = 0; i <= 3; i++)
            {
                vMin = Convert.ToInt32(saMinParts[i]);
                vMax = Convert.ToInt32(saMaxParts[i]);
                vCheck = Convert.ToInt32(saCheckParts[i]);
                if ((vCheck < vMin) || (vCheck > vMax))
                {
                    return false;
                }
                else if ((vMin != vMax) || (vCheck != vMax))
                {
                    // Where check equals a bound in this field, the fields after it decide
                    // against that bound.
                    return ((vCheck > vMin) || IsVersionMin(sMinVersion, sCheckVersion))
                        && ((vCheck < vMax) || IsVersionMin(sCheckVersion, sMaxVersion));
                }

            }
            return true;
        }

        public static Icon GetIconWrapper(string sFilename, bool bGetSmallIcon)
        {
            Icon retIcon = null;

            //Check if icon index is specified
            int iconIndex = -1;
            // Text after the last comma is read as an icon index: "C:\x\app.exe,2" loads icon 2
            // from "C:\x\app.exe". If it does not parse, or is negative, the whole string
            // including the comma goes to the other branches.
            int commaPos = sFilename.LastIndexOf(',');
            if (commaPos > -1)
            {
                try
                {
                    iconIndex = Convert.ToInt32(StrMid(sFilename, commaPos + 1));
                }
                catch { }
            }

            //Get icon from application file or icon from icon file
            if (iconIndex > -1)
            {
                retIcon = WinAPI.ExtractIconFromFile(StrLeft(sFilename, commaPos), iconIndex, bGetSmallIcon);
            }
            else if (sFilename.ToLowerInvariant().EndsWith(".ico"))
            {
                // Files ending in ".ico" (case ignored) are loaded directly; all other files
                // without an index go through WinAPI.GetIconForFile.
                retIcon = new Icon(sFilename);
            }
            else
            {
                retIcon = WinAPI.GetIconForFile(sFilename, bGetSmallIcon);
            }

            return retIcon;
        }

        public static bool IsCurrentUserAdmin()
        {
            // Any exception while reading the identity or checking the role gives false.
            try
            {
                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                WindowsPrincipal principal = new WindowsPrincipal(identity);
                return principal.IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Get all files in a subdirectory that match a particail filter string.
        /// </summary>
        /// <param name="sPath"></param>
        /// <param name="sFileMask"></param>
        /// <returns></returns>
        public static string[] GetFiles(string sPath, string sFileMask, SearchOption soSearchOption)
        {
            string[] saFiles = new string[0];
     
            // Lists every file and filters afterwards, so the mask is matched against the whole
            // file name by the regular expression and not by Directory.GetFiles.
            saFiles = System.IO.Directory.GetFiles(sPath, "*", soSearchOption);

            if (saFiles.Length == 0) { return saFiles; }

            //Wildcards des FileMasks in RegExp umwandeln

            sFileMask = Regex.Escape(sFileMask);
            // Regex.Escape turned '*' into "\*" and '?' into "\?"; only these are turned back into
            // wildcards. '?' becomes ".?", so it also matches no character: "a?.txt" matches
            // "a.txt" and "ab.txt". The anchors keep "*.lic" from matching "a.lic.bak".
            sFileMask = sFileMask.Replace("\\*", ".*");
            sFileMask = sFileMask.Replace("\\?", ".?");
            sFileMask = "^" + sFileMask + "$";
            
            //Dateiliste mit RegExp filtern
            Regex rRegExp = new Regex(sFileMask, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);            
            System.Collections.ArrayList alFileNames = new System.Collections.ArrayList();

            foreach (string sFile in saFiles)
            {
                if (rRegExp.IsMatch(GetFileName(sFile)))
                {
                    alFileNames.Add(sFile);
                }
            }

            // The full paths from Directory.GetFiles are returned, in their listed order.
            return (string[])alFileNames.ToArray(typeof(string));
        }

        public static string[] GetFiles(string sPath, string sFileMask)
        {
            return GetFiles(sPath, sFileMask, System.IO.SearchOption.TopDirectoryOnly);
        }
        public static string[] GetFiles(string sPath)
        {
            return GetFiles(sPath, "*", System.IO.SearchOption.TopDirectoryOnly);
        }

        #endregion String-Funktionen
    }
}
