/*
 * Decides whether the foreground window covers exactly the whole screen it is on, using user32
 * calls to get the window handle and its rectangle.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Pozadi_z_webky
{
    public class Fullscreen
    {
        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll", SetLastError = true)]
        internal static extern IntPtr GetDesktopWindow();

        [DllImport("user32.dll", SetLastError = true)]
        internal static extern IntPtr GetShellWindow();

        [DllImport("user32.dll", SetLastError = true)]
        static extern int GetWindowRect(IntPtr hwnd, out RECT rc);

        public static bool JeFullScreen()
        {
            RECT WindowSize;
            Rectangle ScreenSize;
            IntPtr hWnd = GetForegroundWindow();
            // No window at all, or the desktop or shell window held in Form1, never counts as full
            // screen.
            if (hWnd.Equals(System.IntPtr.Zero) || hWnd.Equals(Form1.desktopHandle) || hWnd.Equals(Form1.shellHandle)) return false;
            GetWindowRect(hWnd,out WindowSize);
            ScreenSize = Screen.FromHandle(hWnd).Bounds;
            // Only size is compared: on a 1920x1080 screen a rect of (0,0)-(1920,1080) gives true,
            // while one 1040 pixels tall gives false.
            if (((WindowSize.Bottom - WindowSize.Top) == ScreenSize.Height) && ((WindowSize.Right - WindowSize.Left) == ScreenSize.Width))
                return true;
            else
                return false;
            
        }
    }
}
