/*
 * Win32 layout of NCCALCSIZE_PARAMS: three rectangles and a window position pointer, used with
 * WM_NCCALCSIZE.
 */
using System;

namespace ValnoRo.UserControlLib.BusinessObjects
{
    public struct NCCALCSIZE_PARAMS
    {
        public RECT rgrc0;
        public RECT rgrc1;
        public RECT rgrc2;
        public IntPtr lppos;
    }
}
