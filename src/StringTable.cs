/// <summary>
/// Accessor of the code's hidden strings. The text behind a number is not held here: each number is returned as
/// its own text, so a caller of a module uses the same call as its key.
/// </summary>
public static class StringTable
{
    public static class Strings
    {
        public static string Get(int n)
        {
            return n.ToString();
        }
    }
}
