/*
 * Pairs a resource dictionary's code-behind, whose constructor adds nothing to base construction,
 * with a static class of user32 P/Invoke declarations. The declarations get a window's system
 * menu, show a popup menu at a point, post a window message, and enable or disable a menu item.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace QC_Part_Management
{
    public partial class Resources : ResourceDictionary
    {
        public Resources()
        {
        }
    }
}

namespace WpfStyleableWindow.StyleableWindow
{
    internal static class NativeMethods
    {
        /// <summary>
        /// SetLastError = true lets Marshal.GetLastWin32Error read the failure code after
        /// GetSystemMenu; the other three declarations do not set it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, ExactSpelling = false, SetLastError = true)]
        internal static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
        [System.Runtime.InteropServices.DllImport("user32.dll", ExactSpelling = false)]
        internal static extern int TrackPopupMenuEx(IntPtr hmenu, uint fuFlags, int x, int y, IntPtr hwnd, IntPtr lptpm);
        [System.Runtime.InteropServices.DllImport("user32.dll", ExactSpelling = false)]
        internal static extern IntPtr PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
        [System.Runtime.InteropServices.DllImport("user32.dll", ExactSpelling = false)]
        internal static extern bool EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);
    }
}
