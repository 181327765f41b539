using System.Globalization;

static class StringUtils
{
    static NumberFormatInfo sm_nfi;

    static StringUtils()
    {
        // InvariantCulture's NumberFormat is read-only, so it is cloned before the separator is
        // changed.
        sm_nfi = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
        // Groups are separated by a thin space.
        sm_nfi.NumberGroupSeparator = "\u2009";
    }

    /// Create a string with thousand separators for integer.
    public static string ToStringWithThousandSeparators(int n)
    {
        // Values below 10000 print plain: 9999 gives "9999", while 12345 gets a thin space after
        // "12". Negative values also print plain.
        return n < 10000 ? n.ToString() : n.ToString("#,#", sm_nfi);
    }

    /// Create a string with thousand separators for integer.
    public static string ToStringWithThousandSeparators(uint n)
    {
        return n < 10000 ? n.ToString() : n.ToString("#,#", sm_nfi);
    }

    /// Create a string with thousand separators for integer.
    public static string ToStringWithThousandSeparators(long n)
    {
        return n < 10000 ? n.ToString() : n.ToString("#,#", sm_nfi);
    }

    /// Create a string with thousand separators for integer.
    public static string ToStringWithThousandSeparators(ulong n)
    {
        return n < 10000 ? n.ToString() : n.ToString("#,#", sm_nfi);
    }
}
