using Ralsatra.ApplicationFramework.Foundation.Security;

namespace Ident.Infrastructure
{
    /// <summary>
    /// The application modes that the product's code asks for by name.
    /// </summary>
    public static class ApplicationModes
    {
        public static readonly ApplicationMode UserDefinedTest = new ApplicationMode("UserDefinedTest", "UserDefinedTest");
    }
}
