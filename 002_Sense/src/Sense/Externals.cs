namespace Sense
{
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// This Class includes the access to PInvokes for the Pocket PC
    /// </summary>
    public static class Externals
    {
        /* Keyboard */
        [DllImport("Coredll.dll")]
        public static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, uint dwExtraInfo);

        [DllImport("Coredll.dll")]
        private static extern bool PostKeybdMessage(int hwnd, uint vKey, uint KeyStateFlags, uint cCharacters, uint[] pShiftStateBuffer, uint[] pCharacterBuffer);

        /// <summary>
        /// Sends a key-down and then a key-up (flag 0x0002) for the same code, so the key never
        /// stays pressed. The cast keeps only the low byte, so a character above U+00FF goes out as
        /// a different code.
        /// </summary>
        public static void SendKey(char character)
        {
            keybd_event((byte)character, 0, 0, 0);
            keybd_event((byte)character, 0, 0x0002, 0);
        }

        /// <summary>
        /// Posts the character itself as a one-entry buffer to hwnd -1. cCharacters must equal the
        /// length of both arrays, which is 1 here.
        /// </summary>
        public static void SendChar(char character)
        {
            const UInt32 VK_SHIFT = 0x80;
            const UInt32 KBSTATE_KEYPRESSED = 0x20000;

            UInt32[] buttonCodePtr = new uint[1];
            UInt32[] kbState = new uint[1];

            // The same 0x80 value is passed both as KeyStateFlags and as the single shift-state
            // entry.
            kbState[0] = VK_SHIFT;
            buttonCodePtr[0] = character;

            int hwnd = -1;

            Externals.PostKeybdMessage(hwnd, 0, VK_SHIFT, (uint)buttonCodePtr.Length, kbState, buttonCodePtr);
            buttonCodePtr[0] = 0;
        }

        /* *************************************************************************
        * Variable: none
        * Purpose: Import DLL for Taskbar and WorkSpace
        * Parameters: none
        * Returns: none
        * *************************************************************************/
        [DllImport("coredll.dll")]
        static extern IntPtr FindWindowW(string lpClassName, string lpWindowName);

        [DllImport("coredll.dll")]
        static extern int MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, int bRepaint);

        [DllImport("coredll.dll")]
        static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("coredll.dll")]
        static extern IntPtr GetDesktopWindow();

        //Rect-Definition
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        [DllImport("coredll.dll")]
        static extern int SetRect(ref RECT lprc, int xLeft, int yTop, int xRight, int yBottom);

        [DllImport("coredll.dll")]
        static extern int GetWindowRect(IntPtr hWnd, ref RECT lpRect);

        [DllImport("coredll.dll")]
        static extern int SystemParametersInfo(int uiAction, int uiParam, ref RECT pvParam, int fWinIni);

        const int SPI_SETWORKAREA = 47;
        const int SPI_GETWORKAREA = 48;
        const int SPIF_UPDATEINIFILE = 0x01;

        /// <summary>
        /// Constants for sip constant for the PInvokes
        /// </summary>
        const int SIPF_OFF = 0x00;
        const int SIPF_ON = 0x01;
        const int SIPF_DOCKED = 0x02;
        const int SIPF_LOCKED = 0x04;
        /// <summary>
        /// Handler for activeTaskBar
        /// </summary>
        public static IntPtr hWndTaskBar = new IntPtr();
        /// <summary>
        /// Shared state that InitFullScreen fills and DoFullScreen reads. It is process-wide, so a
        /// second InitFullScreen overwrites the saved work area and taskbar rectangle.
        /// </summary>
        static RECT rtDesktop = new RECT();
        static RECT rtNewDesktop = new RECT();
        static RECT rtTaskBar = new RECT();
        static Boolean bTaskbarHidden = new bool();

        /// <summary>
        /// Must run before DoFullScreen. Saves the current work area, builds a full-screen
        /// rectangle of x by y pixels, records the taskbar's visibility and position, and closes
        /// the input panel. Returns 0, or 1 if any call threw.
        /// </summary>
        public static int InitFullScreen(int x, int y)
        {
            int iErr = 0;
            try
            {
                // If this call does not return 1, rtNewDesktop keeps its previous contents and
                // DoFullScreen(true) applies those.
                if (SystemParametersInfo(SPI_GETWORKAREA, 0, ref rtDesktop, 0) == 1)
                {
                    // create a rectangle that occupies the entire Screen
                    SetRect(ref rtNewDesktop, 0, 0, x, y);
                }
                hWndTaskBar = (IntPtr)FindWindowW("HHTaskBar", null);
                // ToInt64 compares correctly whatever the pointer size.
                if (hWndTaskBar.ToInt64() != 0)
                {
                    // A taskbar that is already hidden here is left alone: DoFullScreen then
                    // returns -1 without moving anything.
                    if (IsWindowVisible(hWndTaskBar))
                        bTaskbarHidden = false;
                    else
                        bTaskbarHidden = true;

                    GetWindowRect(hWndTaskBar, ref rtTaskBar);
                }
                // currently open SIP always to minimized to have a defined state!

                SipShowIM(SIPF_OFF);
            }
            catch (Exception)
            {
                iErr = 1;
            }
            return iErr;
        }

        [DllImport("coredll.dll")]
        public static extern int SipShowIM(uint dwFlag);

        /// <summary>
        /// Returns -1 when the taskbar was hidden at InitFullScreen, 1 if a call threw, else 0.
        /// With mode true the work area becomes the full rectangle and the taskbar moves just below
        /// it; false restores both saved rectangles.
        /// </summary>
        public static int DoFullScreen(bool mode)
        {
            if (bTaskbarHidden == true)
            {
                return - 1;
            }
            int iRet = 0;
            try
            {
                if (mode)
                {
                    //Fullscreen = true
                    SystemParametersInfo(SPI_SETWORKAREA, 0, ref rtNewDesktop, SPIF_UPDATEINIFILE);
                    if (hWndTaskBar.ToInt64() != 0)
                    {
                        // The taskbar keeps its size and its top edge goes to the bottom of the
                        // new work area. For y = 320 and a 26-pixel bar it spans 320 to 346.
                        MoveWindow(hWndTaskBar, 0, rtNewDesktop.bottom, rtTaskBar.right - rtTaskBar.left, rtTaskBar.bottom - rtTaskBar.top, 0);
                    }
                }
                else
                {
                    //Fullscreen = false
                    SystemParametersInfo(SPI_SETWORKAREA, 0, ref rtDesktop, SPIF_UPDATEINIFILE);
                    if (hWndTaskBar.ToInt64() != 0)
                    {
                        MoveWindow(hWndTaskBar, rtTaskBar.left, rtTaskBar.top, rtTaskBar.right - rtTaskBar.left, rtTaskBar.bottom - rtTaskBar.top, 0);
                        SetForegroundWindow(GetDesktopWindow());
                    }
                }
            }
            catch (Exception)
            {
                iRet = 1;
            }
            return iRet;
        }

        /// <summary>
        /// pMesh entries index into pVertex. dwNumVertex and dwNumMesh must match the array
        /// lengths, and dwMode takes GRADIENT_FILL_RECT_H or GRADIENT_FILL_RECT_V.
        /// </summary>
        [DllImport("coredll.dll", SetLastError = true)]
        public static extern Boolean GradientFill
            (IntPtr hdc,
            TRIVERTEX[] pVertex,
            uint dwNumVertex,
            GRADIENT_RECT[] pMesh,
            uint dwNumMesh,
            uint dwMode);
        public const int GRADIENT_FILL_RECT_H = 0x00000000;
        public const int GRADIENT_FILL_RECT_V = 0x00000001;
        [StructLayout(LayoutKind.Sequential)]
        public struct TRIVERTEX
        {
            /// <summary>
            /// The horizontal position, in logical units, of the upper-left corner of the triangle vertex.
            /// </summary>
            public int x;

            /// <summary>
            /// The vertical position,in logical units, of the upper-left corner of the triangle vertex.
            /// </summary>
            public int y;

            /// <summary>
            /// The red component of the color at the triangle vertex. Red intensity values range from 0x0000 to 0xFF00.
            /// </summary>
            public ushort Red;

            /// <summary>
            /// The green component of the color at the triangle vertex. Green intensity values range from 0x0000 to 0xFF00.
            /// </summary>
            public ushort Green;

            /// <summary>
            /// The blue component of the color at the triangle vertex. Blue intensity values range from 0x0000 to 0xFF00.
            /// </summary>
            public ushort Blue;

            /// <summary>
            /// The transparency of color at the triangle vertex. 
            /// </summary>
            public ushort Alpha;

            public TRIVERTEX(int x, int y, Color color) : this(x, y, (ushort)color.R, (ushort)color.G, (ushort)color.B, (ushort)color.A)
            {
            }

            /// <summary>
            /// Channels are expected as 0..0xFF and are moved to the high byte, giving the
            /// 0x0000..0xFF00 range: 0xFF becomes 0xFF00 and 0x80 becomes 0x8000. A value above
            /// 0xFF loses its top bits, so 0x1FF also becomes 0xFF00.
            /// </summary>
            public TRIVERTEX(int x, int y, ushort red, ushort green, ushort blue, ushort alpha)
            {
                this.x = x;
                this.y = y;

                // shift the value since they are shorts
                this.Red = (ushort)(red << 8);
                this.Green = (ushort)(green << 8);
                this.Blue = (ushort)(blue << 8);
                this.Alpha = (ushort)(alpha << 8);
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct GRADIENT_RECT
        {
            /// <summary>
            /// Specifies the value of TRIVERTEX structure that is the upper-left corner of the rectangle.
            /// </summary>
            public uint UpperLeft;

            /// <summary>
            ///  Specifies the value of TRIVERTEX structure that is the lower-right corner of the rectangle.
            /// </summary>
            public uint LowerRight;

            /// <summary>
            /// ul and lr are indexes into the TRIVERTEX array passed with the mesh, not
            /// coordinates.
            /// </summary>
            public GRADIENT_RECT(uint ul, uint lr)
            {
                this.UpperLeft = ul;
                this.LowerRight = lr;
            }
        }

        /// <summary>
        /// This function returns the window handle of the window at the
        /// top of the Z-order that has the specified parameters.
        /// </summary>
        /// <param name="lpClassName">If not null, the class must match
        /// </param>
        /// <param name="lpWindowName">If not null, the caption must match
        /// </param>
        /// <returns>The handle to the first desired window if successful
        /// or NULL otherwise</returns>
        [DllImport("Coredll.dll")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// This function searches for a window according to the relationship
        /// you specify.
        /// </summary>
        /// <param name="hWnd">The handle of the a window to base the search
        /// on.  This window should be the top level window at which you are
        /// searching.</param>
        /// <param name="uCmd">The type of relationship to specify to locate
        /// the desired window handle.  </param>
        /// <returns>The desired window handle.  If the current window does
        /// not have the specified relationship, it will return NULL</returns>
        [DllImport("Coredll.dll")]
        public static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);

        /// <summary>
        /// A managed enumeration for the relationships with top-level windows
        /// that GetWindow() supports. All constants are documented in MSDN.
        /// </summary>
        public enum GetWindow_Cmd : uint
        {
            GW_HWNDFIRST = 0,
            GW_HWNDLAST = 1,
            GW_HWNDNEXT = 2,
            GW_HWNDPREV = 3,
            GW_OWNER = 4,
            GW_CHILD = 5,
            GW_ENABLEDPOPUP = 6
        }

        /// <summary>
        /// Returning false stops the enumeration; true moves on to the next top-level window.
        /// </summary>
        public delegate bool CallBack(int hwnd, int lParam);

        /// <summary>
        /// This function enumerates all top-level windows that can be
        /// given to the callback function.  The enumeration results in sequential
        /// calls to the CallBack function with a high-level window and the lParam
        /// </summary>
        /// <param name="x">Callback function</param>
        /// <param name="y">VoidParam to callback function</param>
        /// <returns>0 if an error has occurred, non-zero upon success.</returns>
        [DllImport("Coredll.dll")]
        public static extern int EnumWindows(CallBack x, int y);

        /// <summary>
        /// nMaxCount counts the terminating null, so the StringBuilder needs at least that
        /// capacity; longer titles are cut off.
        /// </summary>
        [DllImport("Coredll.dll")]
        public static extern void GetWindowText(IntPtr h, StringBuilder s, int nMaxCount);

        /// <summary>
        /// maxText must not exceed windowClass.Length. The return value is the number of characters
        /// written, or 0 on failure, in which case Marshal.GetLastWin32Error gives the reason.
        /// </summary>
        [DllImport("Coredll.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int GetClassName(IntPtr hwnd,
              char[] windowClass,
              int maxText);

        [DllImport("Coredll.dll")]
        public static extern int SetForegroundWindow(IntPtr hWnd);

        [DllImport("Coredll.dll")]
        public static extern int ShowWindow(IntPtr hWnd, int nCmdShow);
        public const int SW_MAXIMIZE = 3;
        public const int SW_MINIMIZED = 6;
        public const int SW_RESTORE = 9;

        /// <summary>
        /// Every caller that passes the same string gets the same message number, so separate
        /// processes can agree on one message.
        /// </summary>
        [DllImport("Coredll.dll")]
        public static extern uint RegisterWindowMessage(string lpString);

        [DllImport("Coredll.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("Coredll.dll")]
        public static extern IntPtr PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("Coredll.dll")]
        public static extern int BringWindowToTop(IntPtr hWnd);
    }
}
