/*
 * Declares user32 functions, through platform invoke, for reading and writing a window's style
 * values and for repositioning a window, together with the style indexes and flags they take,
 * named as in the Win32 headers. The private constructor keeps the class from being instantiated,
 * and the internal members are reachable only within this assembly.
 */
using System.Runtime.InteropServices;

namespace VeldaZa.FormHelper {
  internal class NativeMethods {
    internal const int GWL_EXSTYLE = -20;
    internal const int GWL_STYLE = -16;
    internal const int WS_BORDER = 0x00800000;
    internal const int SWP_NOACTIVATE = 0x0010;
    internal const int SWP_NOSIZE = 0x0001;
    internal const int SWP_NOMOVE = 0x0002;
    internal const int SWP_NOZORDER = 0x0004;
    internal const int SWP_FRAMECHANGED = 0x0020;
    internal const int SWP_NOOWNERZORDER = 0x0200;
    internal const int WS_EX_CLIENTEDGE = 0x0200;

    private NativeMethods() {
    }

    [DllImport("user32")]
    internal static extern int GetWindowLong( System.IntPtr hWnd, int nIndex );

    [DllImport("user32")]
    internal static extern int SetWindowLong( System.IntPtr hWnd, int nIndex, int dwNewLong );

    [DllImport("user32")]
    internal static extern bool SetWindowPos( System.IntPtr hWnd, 
      System.IntPtr hWndInsertAfter, int X, int Y, 
      int cx, int cy, int uFlags );

  }
}
