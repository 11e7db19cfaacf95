/*
 * Turns a LanguageResourceIdentifier into its localized text, taken from the Labels resources of
 * Ident.Configuration.
 */
using Ident.Configuration.Resources;

namespace Ident.Infrastructure
{
    /// <summary>
    /// Texts that dialogs ask for by identifier.
    /// </summary>
    public enum LanguageResourceIdentifier
    {
        RemovalConfirmationHeader
    }

    public static class LanguageResourceHandler
    {
        public static string GetString(LanguageResourceIdentifier identifier)
        {
            switch (identifier)
            {
                case LanguageResourceIdentifier.RemovalConfirmationHeader:
                    return Labels.CyclerManagement_RemovalConfirmation_Header;
                default:
                    // An identifier without a case, including an integer cast to the enum, gives
                    // null. A new enum member needs a case here.
                    return null;
            }
        }
    }
}
