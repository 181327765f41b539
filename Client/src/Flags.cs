/*
 * Loads flag sprites from Resources under "flags/", either by name or from a packed uint turned
 * into a two-character code.
 */
using UnityEngine;

public static class Flags
{
    public static Sprite Load(string country)
    {
        return Resources.Load<Sprite>("flags/" + country);        
    }

    public static Sprite Load(uint countryCode)
    {
        return Load(ToCountryCode(countryCode));
    }

    public static string ToCountryCode(uint country)
    {
        if(country == 0)
        {
            return "unknown";
        }

        // The low byte is the first character, so bytes 0x41 and 0x42 give "AB"; zero gives
        // "unknown".
        char c1 = (char)(country & 0xff);
        char c2 = (char)((country >> 8) & 0xff);
        return string.Empty + (char)c1 + (char)c2;
    }
}
