using System.Runtime.InteropServices;

namespace PrintCENET
{
    #region - ENUMS -
    public enum MeasureUnit : int
    {
        kPixels     = 0, // values depend from resolution
        kInches     = 1, // values passed as real numbers
        /// <summary>
        /// Implicit values follow on: millimeters 2, centimeters 3, points 4.
        /// </summary>
        kMillimeters,    // values passed as real numbers
        kCentimeters,    // values passed as real numbers
        kPoints          // values are points at 72 dpi resolution
    };

    public enum TextVertAlign : int
    {
        vTop    = 0,
        vBottom = 1,
        vCenter = 2
    }

    public enum TextHorAlign : int
    {
        hLeft   = 0,
        hRight  = 1,
        hCenter = 2
    }

    public enum FillStyle : int
    {
        Transparent = 0,
        Opaque      = 1
    }

    public enum ASCII_PORT : int
    {
        ASCII_NONE  = -1,
        ASCII_IR    = 0,
        ASCII_COM1  = 1,
        ASCII_COM2  = 2,
        ASCII_COM3  = 3,
        ASCII_COM4  = 4,
        ASCII_COM5  = 5,
        ASCII_COM6  = 6,
        ASCII_COM7  = 7,
        ASCII_COM8  = 8,
        ASCII_FILE  = 9,
        ASCII_NET   = 10,
        /// <summary>
        /// COM9 to COM12 continue after NET at 11 to 14, not after COM8.
        /// </summary>
        ASCII_COM9  = 11,
        ASCII_COM10 = 12,
        ASCII_COM11 = 13,
        ASCII_COM12 = 14,

        // BROADCOM bluetooth
        ASCII_BTBROAD = 15,
        // MICROSOFT bluetooth
        ASCII_BTMSOFT = 16,

        ASCII_LPT1    = 17,
        ASCII_USB     = 18
    }
    #endregion

    #region - STRUCT PRINTINFO -
    /// <summary>
    /// Sequential layout with Pack=4 must match the native structure; adding or reordering fields
    /// breaks marshalling.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct PrintInfo
    {
        public int printer;  // printer ID
        public int port;     // port ID
        public int paper;    // paper ID
        public int paper_width;
        public int paper_height;
        public int color_mode;

        /// <summary>
        /// Marshalled as a 4-byte Win32 BOOL by default, so each keeps int alignment.
        /// </summary>
        public bool portrait;   // portrait/landscape mode
        public bool draft_mode; // graphics/draft mode

        public int left_margin;
        public int top_margin;
        public int right_margin;
        public int bottom_margin;

        public int start_page;  // number of the first printed page
        public int end_page;    // number of the last printed page
    };
    #endregion
}
