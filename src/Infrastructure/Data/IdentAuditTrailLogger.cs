/*
 * Records each Log call as one row in the AuditTrail table. The user name comes from the session
 * current at the time of the call. The message is split into a key and a list of arguments, and
 * the row is inserted through a unit of work from the factory. Arguments are stored as a JSON
 * array of invariant-culture strings, and the time is stored as UTC text in round-trip format.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using Ident.Infrastructure.Interfaces;
using Ident.ObjectModel.AuditTrail;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ident.Infrastructure.Data
{
    /// <summary>
    /// Stores each entry (context, message key, arguments, user, time) in the product's
    /// database, inside the transaction that the caller has open. A message without a key is
    /// stored with its text as the key.
    /// </summary>
    public class IdentAuditTrailLogger : IIdentAuditTrailLogger
    {
        private readonly IUnitOfWorkFactory _unitOfWorkFactory;
        private readonly ISessionController _sessionController;

        public IdentAuditTrailLogger(IUnitOfWorkFactory unitOfWorkFactory, ISessionController sessionController)
        {
            _unitOfWorkFactory = unitOfWorkFactory;
            _sessionController = sessionController;
        }

        public void Log(AuditTrailContext context, RalsatraMessageBase message)
        {
            var session = _sessionController.CurrentSession;
            var keyed = message as RalsatraMessage;
            // Only a RalsatraMessage carries Arguments. Each argument is converted with the
            // invariant culture, so the stored text does not depend on the user's language: 1.5 is
            // stored as "1.5", not "1,5".
            var arguments = keyed == null ? new string[0] : keyed.Arguments.Select(argument => Convert.ToString(argument, CultureInfo.InvariantCulture)).ToArray();
            using (var unitOfWork = _unitOfWorkFactory.Create())
            using (var command = unitOfWork.CreateCommand(
                "INSERT INTO AuditTrail (Context, MessageKey, Arguments, UserName, Time) VALUES ($context, $key, $arguments, $user, $time)"))
            {
                command.Parameters.AddWithValue("$context", context.ToString());
                command.Parameters.AddWithValue("$key", keyed == null ? message.ToString(CultureInfo.InvariantCulture) : keyed.Key.ResourceName);
                // Serializes to a JSON array such as ["3","abc"]. A message without a key gives
                // "[]", never null, which keeps the NOT NULL Arguments column satisfied.
                command.Parameters.AddWithValue("$arguments", JsonSerializer.Serialize(arguments));
                // With no current session the row gets a database NULL. UserName is the only
                // nullable column in the table.
                command.Parameters.AddWithValue("$user", session == null ? (object)DBNull.Value : session.CurrentUser.UserName);
                // Round-trip format gives seven fractional digits and a trailing Z, so sorting the
                // stored text sorts the entries by time.
                command.Parameters.AddWithValue("$time", DateTime.UtcNow.ToString("O", CultureInfo.InvariantCulture));
                command.ExecuteNonQuery();
            }
        }
    }
}
