using System;

namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// Constants of the running system.
    /// </summary>
    public interface ISystemConstantsService
    {
        int MaximumNumberOfActivatedInstruments { get; }
    }

    /// <summary>
    /// Constants of the running system.
    /// </summary>
    public class SystemConstantsService : ISystemConstantsService
    {
        private static readonly string pdfOwnerPassword = Guid.NewGuid().ToString("N");

        /// <summary>
        /// The number of cycler positions.
        /// </summary>
        public int MaximumNumberOfActivatedInstruments
        {
            get { return 4; }
        }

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
