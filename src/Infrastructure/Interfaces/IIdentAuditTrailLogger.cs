using Ident.ObjectModel.AuditTrail;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ident.Infrastructure.Interfaces
{
    /// <summary>
    /// Writes audit trail entries inside the caller's transaction.
    /// </summary>
    public interface IIdentAuditTrailLogger
    {
        void Log(AuditTrailContext context, RalsatraMessageBase message);
    }
}
