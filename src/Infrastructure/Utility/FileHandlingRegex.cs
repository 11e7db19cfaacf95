using System.Text.RegularExpressions;

namespace Ident.Infrastructure.Utility
{
    /// <summary>
    /// The rules a string must follow to be used in a file name.
    /// </summary>
    public static class FileHandlingRegex
    {
        /// <summary>
        /// Any of the characters ' * ? | " : / \ &lt; &gt;.
        /// </summary>
        public static readonly Regex InvalidFileNameCharactersRegex = new Regex("['*?|\":/\\\\<>]");

        public static readonly Regex LeadingOrTrailingWhiteSpaces = new Regex(@"^\s|\s$");

        /// <summary>
        /// The device names that Windows reserves, alone or with an extension.
        /// </summary>
        public static readonly Regex InvalidFileNamesRegex = new Regex(@"^(CON|PRN|AUX|NUL|COM[1-9]|LPT[1-9])(\..*)?$", RegexOptions.IgnoreCase);
    }
}
