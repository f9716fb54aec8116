/*
 * Declares the Win32 window, shell, file and icon functions, structures and constants the program
 * calls through P/Invoke, and adds two helpers that turn native icon handles into managed Icon
 * objects. GetIconForFile asks the shell for the icon shown for a path, and ExtractIconFromFile
 * reads an icon by index from a file. Both copy the icon into a managed object and then free the
 * native handles, so callers own only the returned Icon.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

public static class WinAPI
{
  #region "User32.dll"

  /// <summary>
  /// Show commands for ShowWindow; SW_RESTORE also brings a minimised window back to its normal
  /// size.
  /// </summary>
  public const uint SW_SHOW = 5;
  public const uint SW_RESTORE = 9;
  
  // CreateWindowEx
  [DllImport("user32.dll")]
  public static extern IntPtr CreateWindowEx(
    uint dwExStyle,       // extended window style
    string lpClassName,   // pointer to registered class name
    string lpWindowName,  // pointer to window name
    uint dwStyle,         // window style
    uint x,               // horizontal position of window
    uint y,               // vertical position of window
    uint width,           // window width
    uint height,          // window height
    IntPtr hWndParent,    // handle to parent or owner window
    uint hMenu,           // handle to menu, or child-window identifier
    IntPtr hInstance,     // handle to application instance
    string lpParam        // pointer to window-creation data
  );

  // SetWindowPos
  [DllImport("user32.dll")] public static extern uint SetWindowPos(
    IntPtr hWnd,            // handle to window
    uint hWndInsertAfter,   // placement-order handle
    uint X,                 // horizontal position
    uint Y,                 // vertical position
    uint cx,                // width
    uint cy,                // height
    uint uFlags             // window-positioning options
  );

  [DllImport("user32.dll")] internal static extern int ShowWindow(IntPtr hWnd, uint nCmdShow);
  [DllImport("user32.dll")] internal static extern int SetForegroundWindow(IntPtr hWnd);
  [DllImport("user32")] public static extern int BringWindowToTop(IntPtr hWnd);
  [DllImport("user32.dll")] internal static extern int IsIconic(IntPtr hWnd);
  // SetFocus
  [DllImport("user32.dll")] public static extern uint SetFocus(IntPtr hWnd);
  // GetFocus
  [DllImport("user32.dll")] public static extern IntPtr GetFocus();
  /// <summary>
  /// nMaxCount includes the terminating null, so the buffer should be sized from
  /// GetWindowTextLength plus one.
  /// </summary>
  [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)] public static extern Int32 GetWindowText(IntPtr hWnd, StringBuilder lpString, Int32 nMaxCount);
  [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)] public static extern Int32 GetWindowTextLength(IntPtr hWnd);

  /// <summary>
  /// GW_OWNER with GetWindow returns the owner window; HandleRef keeps the managed wrapper alive
  /// for the duration of the call.
  /// </summary>
  [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)] public static extern IntPtr GetWindow(HandleRef hWnd, Int32 uCmd);
  public const Int32 GW_OWNER = 4;

  /// <summary>
  /// The callback runs once for each top-level window; returning false from it stops the
  /// enumeration.
  /// </summary>
  [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
  public static extern bool EnumWindows(EnumThreadWindowsCallback callback, IntPtr extraData);
  public delegate bool EnumThreadWindowsCallback(IntPtr hWnd, IntPtr lParam);

  [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
  public static extern Int32 GetWindowThreadProcessId(HandleRef handle, out Int32 processId);

  #endregion

  #region "Comctl32.dll"

  [DllImport("user32.dll")] public static extern Int32 ShowScrollBar(IntPtr hwnd, Int32 wBar, Int32 bShow);
  
  #endregion
  
  #region "Shell32.dll"

  // SHGetFileInfo
  [DllImport("shell32.dll")]
  public static extern IntPtr SHGetFileInfo(
    string pszPath,              // [MarshalAs(UnmanagedType.LPTStr)] string path,
    uint dwFileAttributes,       // [MarshalAs(UnmanagedType.U4)] FileAttributes fileAttributes,
    ref SHFILEINFO psfi,         // struct info,
    uint cbSizeFileInfo,
    uint uFlags                  //[MarshalAs(UnmanagedType.U4)] SHGFI flags
  );

  /// <summary>
  /// SHGFI_LARGEICON is zero, so a large icon is the default whenever SHGFI_SMALLICON is not set.
  /// </summary>
  public const uint SHGFI_ICON = 0x000000100;     // get icon 
  public const uint SHGFI_LARGEICON = 0x000000000;    // get large icon 
  public const uint SHGFI_SMALLICON = 0x000000001;    // get small icon 
  public const uint SHGFI_TYPENAME = 0x000000400;     // get type name 

  /// <summary>
  /// The string sizes must match the native fixed buffers (260 and 80 characters), or the layout
  /// passed to SHGetFileInfo would not line up.
  /// </summary>
  public struct SHFILEINFO
  {
    public IntPtr hIcon;       // icon
    public IntPtr iIcon;       // icon index
    public uint dwAttributes;  // SFGAO_ flags
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)] public string szDisplayName;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)] public string szTypeName;
  };

  [DllImport("Shell32", CharSet = CharSet.Auto)]
  private static extern Int32 ExtractIconEx(string lpszFile, int nIconIndex, IntPtr[] phIconLarge, IntPtr[] phIconSmall, Int32 nIcons);

  [DllImport("user32.dll", SetLastError = true)]
  private static extern int DestroyIcon(IntPtr hIcon);

  /// <summary>
  /// cbSize must be set to Marshal.SizeOf of this struct before ShellExecuteEx is called.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
  public struct SHELLEXECUTEINFO
  {
    public Int32 cbSize;
    public UInt32 fMask;
    public IntPtr hwnd;
    [MarshalAs(UnmanagedType.LPTStr)] public string lpVerb;
    [MarshalAs(UnmanagedType.LPTStr)] public string lpFile;
    [MarshalAs(UnmanagedType.LPTStr)] public string lpParameters;
    [MarshalAs(UnmanagedType.LPTStr)] public string lpDirectory;
    public UInt32 nShow;
    public IntPtr hInstApp;
    public IntPtr lpIDList;
    [MarshalAs(UnmanagedType.LPTStr)] public string lpClass;
    public IntPtr hkeyClass;
    public UInt32 dwHotKey;
    public IntPtr hIcon;
    public IntPtr hProcess;
  }

  public const uint SEE_MASK_INVOKEIDLIST = 12;

  [DllImport("shell32.dll", CharSet = CharSet.Auto)]
  public static extern bool ShellExecuteEx(ref SHELLEXECUTEINFO lpExecInfo);
  
  /// <summary>
  /// Returns the needed length when the buffer is too small and zero on failure.
  /// </summary>
  [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
  public static extern Int32 GetLongPathName([MarshalAs(UnmanagedType.LPTStr)] string path, [MarshalAs(UnmanagedType.LPTStr)] StringBuilder longPath, Int32 longPathLength);

  /// <summary>
  /// The returned string is allocated by the shell and has to be freed with Marshal.FreeCoTaskMem
  /// after it is read.
  /// </summary>
  [DllImport("shell32.dll")]
  public static extern int SHGetKnownFolderPath([MarshalAs(UnmanagedType.LPStruct)] Guid rfid, uint dwFlags, IntPtr hToken, out IntPtr pszPath);

  // SHFileOperation
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
  public struct SHFILEOPSTRUCT
  {
    public IntPtr hwnd;
    public UInt32 wFunc;
    [MarshalAs(UnmanagedType.LPTStr)] public string pFrom;   // paths separated by NUL, ending in two NULs
    [MarshalAs(UnmanagedType.LPTStr)] public string pTo;
    public UInt16 fFlags;
    public Int32 fAnyOperationsAborted;
    public IntPtr hNameMappings;
    [MarshalAs(UnmanagedType.LPTStr)] public string lpszProgressTitle;
  }

  /// <summary>
  /// With FO_DELETE, FOF_ALLOWUNDO sends files to the recycle bin instead of deleting them
  /// permanently.
  /// </summary>
  public const uint FO_DELETE = 0x0003;
  public const ushort FOF_SILENT = 0x0004;
  public const ushort FOF_NOCONFIRMATION = 0x0010;
  public const ushort FOF_ALLOWUNDO = 0x0040;
  public const ushort FOF_NOERRORUI = 0x0400;

  [DllImport("shell32.dll", CharSet = CharSet.Auto)]
  public static extern Int32 SHFileOperation(ref SHFILEOPSTRUCT lpFileOp);

  #endregion

  #region "Misc"

  /// <summary>
  /// Gets the small or large version of the icon for this file or folder.
  /// </summary>
  public static Icon GetIconForFile(System.String sFileName, Boolean bSmall)
  {
    SHFILEINFO shinfo = new WinAPI.SHFILEINFO();
    // The size given is that of the managed struct, which matches the native layout through the
    // marshalling attributes above.
    SHGetFileInfo(sFileName, 0, ref shinfo, (UInt32)Marshal.SizeOf(shinfo), (SHGFI_ICON | (bSmall ? SHGFI_SMALLICON : SHGFI_LARGEICON)));
    if (shinfo.hIcon != IntPtr.Zero)
    {
      // Icon.FromHandle does not own the handle, so a copy is returned and the handle destroyed.
      Icon retVal = (Icon)Icon.FromHandle(shinfo.hIcon).Clone();
      DestroyIcon(shinfo.hIcon);
      return retVal;
    }
    return null;
  }

  /// <summary>
  /// Returns a copy of the icon at iIconIndex in the requested size, or null when the file has none
  /// there or the call fails.
  /// </summary>
  public static Icon ExtractIconFromFile(System.String sFilename, System.Int32 iIconIndex, Boolean bSmall)
  {
    Int32 r = 0;
    IntPtr[] phIconLargeP = new IntPtr[1] { IntPtr.Zero };
    IntPtr[] phIconSmallP = new IntPtr[1] { IntPtr.Zero };

    try
    {
      // For a large icon the two arrays are passed in swapped positions, so in both cases the
      // requested icon ends up in phIconSmallP[0].
      if (bSmall)
        r = ExtractIconEx(sFilename, iIconIndex, phIconLargeP, phIconSmallP, 1);
      else
        r = ExtractIconEx(sFilename, iIconIndex, phIconSmallP, phIconLargeP, 1);

      if (r > 0 && phIconSmallP[0] != IntPtr.Zero)
      {
        Icon retVal = (Icon)System.Drawing.Icon.FromHandle(phIconSmallP[0]).Clone();
        return retVal;
      }
      else
        return null;
    }
    catch
    {
      return null;
    }
    finally
    {
      // Both native handles are destroyed on every path; the returned Icon is a Clone made before
      // this point, so it is not tied to them.
      foreach (System.IntPtr ip in phIconSmallP)
      {
        if (ip != System.IntPtr.Zero) DestroyIcon(ip);
      }
      foreach (System.IntPtr ip in phIconLargeP)
      {
        if (ip != System.IntPtr.Zero) DestroyIcon(ip);
      }
    }
  }

  #endregion
}
