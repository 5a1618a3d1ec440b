/*
 * Pair of 32-bit coordinates laid out sequentially for native calls.
 */
using System.Runtime.InteropServices;

namespace ScreenRotator
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct POINTL
    {
        public int x;
        public int y;
    }
}
