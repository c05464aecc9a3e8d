/// <summary>
/// Accessor of the code's hidden strings. The text behind a number is not held here: each number is returned as
/// its own text.
/// </summary>
internal class eYO1TM7iGlKLL86lCw
{
    internal static class empvh6dZSo5pSUG8BZ
    {
        internal static string eF0YZf0gO(int n)
        {
            return n.ToString();
        }
    }
}
