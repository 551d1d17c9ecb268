/*
 * Four ints in the field order of the Win32 RECT that GetWindowRect fills.
 */
namespace Pozadi_z_webky
{
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }
}
