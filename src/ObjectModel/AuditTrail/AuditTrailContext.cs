namespace Ident.ObjectModel.AuditTrail
{
    /// <summary>
    /// The area an audit trail entry belongs to.
    /// </summary>
    public enum AuditTrailContext
    {
        SystemSettings,
        ArchiveSettings,
        UserManagement,
        AssayProfileImport
    }
}
