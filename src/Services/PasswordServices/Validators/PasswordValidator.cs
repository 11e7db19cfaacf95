using System.Linq;
using System.Text.RegularExpressions;

namespace Ident.Configuration.Services.PasswordServices.Validators
{
    /// <summary>
    /// The password rules: the softer default rules ask for at least six characters; the
    /// CLIA-compliant rules ask for at least eight, with an upper-case letter, a lower-case letter
    /// and a digit.
    /// </summary>
    public static class PasswordValidator
    {
        private const int MinimumLength = 6;
        private const int MinimumLengthForCliaRules = 8;

        public static bool Validate(string password, bool useCLIACompliantPasswordRules)
        {
            if (string.IsNullOrEmpty(password))
            {
                return false;
            }

            if (!useCLIACompliantPasswordRules)
            {
                return password.Length >= MinimumLength;
            }

            return password.Length >= MinimumLengthForCliaRules
                && password.Any(char.IsUpper)
                && password.Any(char.IsLower)
                && password.Any(char.IsDigit);
        }
    }

    public static class RegexHelper
    {
        /// <summary>
        /// Any white-space character.
        /// </summary>
        public static readonly Regex EmptySpacesRegex = new Regex(@"\s");
    }
}
