// Stand-in for the helper that hides the resource names of the Labels class. It decodes nothing:
// each call returns the number it was given, as text, so a lookup finds no entry.
using System.Globalization;

namespace CryptoHelpers
{
    /// <summary>
    /// Returns the given number as text; no hidden string is revealed.
    /// </summary>
    public static class CryptoHelper
    {
        public static string GetString(int value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        public static string DecryptString(int value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
