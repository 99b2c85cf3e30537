/*
 * Switches full-screen mode on and off through Externals; Hide first passes iWidth and iHeight,
 * which callers must set beforehand.
 */
using System.Windows.Forms;
using Sense;

namespace TaskbarHide
{
    public static class Taskbar
    {
        public static int iWidth;
        public static int iHeight;
        public static void Show()
        {
            Externals.DoFullScreen(false);
        }
        public static void Hide()
        {
            Externals.InitFullScreen(iWidth, iHeight);
            Externals.DoFullScreen(true);
        }

    }
}
