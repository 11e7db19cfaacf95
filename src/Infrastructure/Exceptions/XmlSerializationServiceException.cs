using System;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ident.Infrastructure.Exceptions
{
    /// <summary>
    /// A file could not be read or written as XML; the message says why.
    /// </summary>
    public class XmlSerializationServiceException : RalsatraException
    {
        public XmlSerializationServiceException(RalsatraMessageBase message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
