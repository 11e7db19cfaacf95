// Stand-in for the framework's own error message keys (the object-name rules).
using System.Resources;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ralsatra.ApplicationFramework.Presentation.Resources
{
    public class ErrorMessages
    {
        private static readonly ResourceManager resourceManager =
            new ResourceManager("Ralsatra.ApplicationFramework.Presentation.Resources.ErrorMessages", typeof(ErrorMessages).Assembly);

        public class MessageKeys
        {
            public static readonly MessageKey ObjectNameValidator_InvalidCharacters = new MessageKey(resourceManager, "ObjectNameValidator_InvalidCharacters", 1);

            public static readonly MessageKey ObjectNameValidator_LeadingOrTrailingWhitespaces = new MessageKey(resourceManager, "ObjectNameValidator_LeadingOrTrailingWhitespaces", 2);

            public static readonly MessageKey ObjectNameValidator_ReservedNames = new MessageKey(resourceManager, "ObjectNameValidator_ReservedNames", 3);
        }
    }
}
