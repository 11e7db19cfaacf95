using System;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ident.Infrastructure.Exceptions
{
    /// <summary>
    /// A file could not be read or written as XML.
    /// </summary>
    public class XmlSerializationServiceException : Exception
    {
        public XmlSerializationServiceException(RalsatraMessageBase message, Exception innerException)
            : base(message, innerException)
        {
            MessageWrapper = message;
        }

        public RalsatraMessageBase MessageWrapper { get; private set; }
    }
}
