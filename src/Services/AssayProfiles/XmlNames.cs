/*
 * String constants give the element and attribute names of an assay profile file; Name and Value
 * have the same text in both classes, so the class used says whether an element or an attribute is
 * meant.
 */
namespace Ident.Configuration.Services.AssayProfiles
{
    /// <summary>
    /// The element names of an assay profile file.
    /// </summary>
    public static class XmlTag
    {
        public const string RootNode = "AssayProfile";
        public const string Version = "Version";
        public const string ApplicationMode = "ApplicationMode";
        public const string Plugin = "Plugin";
        /// <summary>
        /// Differs from RotorTypeName below only by the trailing s; the two constants name
        /// different elements.
        /// </summary>
        public const string RotorTypeNames = "RotorTypeNames";
        public const string RotorTypeName = "RotorTypeName";
        public const string ApplicationVersion = "ApplicationVersion";
        public const string Name = "Name";
        public const string Value = "Value";
    }

    /// <summary>
    /// The attribute names of an assay profile file.
    /// </summary>
    public static class XmlAttribute
    {
        public const string Name = "Name";
        public const string Value = "Value";
        public const string DisplayName = "DisplayName";
        public const string MajorVersion = "MajorVersion";
        public const string MinorVersion = "MinorVersion";
        public const string MaintenanceVersion = "MaintenanceVersion";
    }
}
