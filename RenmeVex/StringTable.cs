/// <summary>
/// The program's hidden strings. Their text is not part of this source: each lookup gives a
/// placeholder made from its key alone, so equal keys give equal strings.
/// </summary>
internal static class StringTable
{
    public static string Lookup(int key)
    {
        return key.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
