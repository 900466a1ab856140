/*
 * Copies a native rectangle into a managed struct by reading four consecutive ints as left, top,
 * right and bottom.
 */
namespace SolroFen.Internal
{
    public struct Rect
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public unsafe Rect(CRect* pUnmanaged)
        {
            int* pValues = (int*)pUnmanaged;
            Left = pValues[0];
            Top = pValues[1];
            Right = pValues[2];
            Bottom = pValues[3];
        }
    }
}
