using System;

namespace Ident.ObjectModel.DataTypes
{
    /// <summary>
    /// The activation state of an assay profile. Active and Activated name one state, so do
    /// Inactive and Deactivated.
    /// </summary>
    public enum ActivationState
    {
        Inactive,
        Active,
        ActivationRequested,
        Expired,
        Activated = Active,
        Deactivated = Inactive
    }

    /// <summary>
    /// A version of three numbers; two versions are equal when all three are.
    /// </summary>
    public class RalsatraVersion : IEquatable<RalsatraVersion>
    {
        public int MajorVersion { get; set; }

        public int MinorVersion { get; set; }

        public int MaintenanceVersion { get; set; }

        public bool Equals(RalsatraVersion other)
        {
            return !ReferenceEquals(other, null) && MajorVersion == other.MajorVersion && MinorVersion == other.MinorVersion && MaintenanceVersion == other.MaintenanceVersion;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as RalsatraVersion);
        }

        public override int GetHashCode()
        {
            return (MajorVersion * 397 ^ MinorVersion) * 397 ^ MaintenanceVersion;
        }

        public override string ToString()
        {
            return MajorVersion + "." + MinorVersion + "." + MaintenanceVersion;
        }

        public static bool operator ==(RalsatraVersion left, RalsatraVersion right)
        {
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        public static bool operator !=(RalsatraVersion left, RalsatraVersion right)
        {
            return !(left == right);
        }
    }
}
