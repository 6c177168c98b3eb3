using System.Runtime.InteropServices;

namespace ValnoRo.UserControlLib.BusinessObjects
{
    /// <summary>
    /// C# Variante der Windows-API-RECT-Struktur.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        /// <summary>
        /// Der Wert der linken Kante
        /// </summary>
        public int left;

        /// <summary>
        /// Der Wert der oberen Kante
        /// </summary>
        public int top;

        /// <summary>
        /// Der Wert der rechten Kante
        /// </summary>
        public int right;

        /// <summary>
        /// Der Wert der unteren Kante
        /// </summary>
        public int bottom;

        /// <summary>
        /// The fields are laid out in order as left, top, right, bottom, matching the native RECT
        /// for interop calls.
        /// </summary>
        public RECT(int left, int top, int right, int bottom)
        {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        }
    }
}
