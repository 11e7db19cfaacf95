using System;

namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// Constants of the running system.
    /// </summary>
    public class SystemConstantsService
    {
        private static readonly string pdfOwnerPassword = Guid.NewGuid().ToString("N");

        /// <summary>
        /// Reports open without a password.
        /// </summary>
        public static string PdfUserPassword
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// A password known to nobody, so that a saved report cannot be changed.
        /// </summary>
        public static string PdfOwnerPassword
        {
            get { return pdfOwnerPassword; }
        }
    }
}
