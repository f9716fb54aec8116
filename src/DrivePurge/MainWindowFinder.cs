using System;
using System.Runtime.InteropServices;

namespace DrivePurge
{
    /// <summary>
    /// Finds the main window of a process: the top-level window that has no owner and has a title.
    /// </summary>
    public class MainWindowFinder
    {
        private IntPtr bestHandle;
        private int processId;

        /// <summary>
        /// Returns the main window of the process, or IntPtr.Zero when it has none.
        /// </summary>
        /// <param name="processId">the process ID</param>
        public IntPtr FindMainWindow(int processId)
        {
            this.bestHandle = IntPtr.Zero;
            this.processId = processId;
            WinAPI.EnumWindows(new WinAPI.EnumThreadWindowsCallback(this.EnumWindowsCallback), IntPtr.Zero);
            return this.bestHandle;
        }

        private bool EnumWindowsCallback(IntPtr hWnd, IntPtr lParam)
        {
            int windowProcessId;
            WinAPI.GetWindowThreadProcessId(new HandleRef(this, hWnd), out windowProcessId);
            if (windowProcessId == this.processId && IsMainWindow(hWnd))
            {
                this.bestHandle = hWnd;
                // Returning false stops the enumeration.
                return false;
            }
            return true;
        }

        private bool IsMainWindow(IntPtr hWnd)
        {
            return WinAPI.GetWindow(new HandleRef(this, hWnd), WinAPI.GW_OWNER) == IntPtr.Zero && WinAPI.GetWindowTextLength(hWnd) > 0;
        }
    }
}
