/*
 * Defines the assay profile model and the key that identifies it. AssayProfile carries the fields
 * that XmlSerializationService writes and reads. Its AssayProfileKey is built anew from Name,
 * Version and ApplicationMode each time it is read, so a new key reflects later changes, but a key
 * already taken keeps the old values.
 */
using System;
using System.Collections.Generic;
using Ident.ObjectModel.DataTypes;
using Ident.ObjectModel.Plugin;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Foundation.Security;

namespace Ident.ObjectModel.Profiles.Assay
{
    /// <summary>
    /// Identifies an assay profile by name, version and mode.
    /// </summary>
    public class AssayProfileKey
    {
        /// <summary>
        /// The key is set only here, and its properties have private setters, so the key itself
        /// cannot be reassigned later. It holds the version and mode objects it is given, not
        /// copies.
        /// </summary>
        public AssayProfileKey(string assayProfileName, RalsatraVersion assayProfileVersion, ApplicationMode applicationMode)
        {
            AssayProfileName = assayProfileName;
            AssayProfileVersion = assayProfileVersion;
            ApplicationMode = applicationMode;
        }

        public string AssayProfileName { get; private set; }

        public RalsatraVersion AssayProfileVersion { get; private set; }

        public ApplicationMode ApplicationMode { get; private set; }
    }

    /// <summary>
    /// An assay parameter set that an assay profile uses.
    /// </summary>
    public class AssayParameterSet
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// An assay profile with its plugin, activation state and assay parameter sets.
    /// </summary>
    [Serializable]
    public class AssayProfile : ObjectModelBase
    {
        /// <summary>
        /// Both lists start empty, so callers and ReadProfile can add to them or enumerate them
        /// without null checks.
        /// </summary>
        public AssayProfile()
        {
            AssayParameterSetNames = new List<AssayParameterSet>();
            RotorTypeNames = new List<string>();
        }

        public string Name { get; set; }

        public RalsatraVersion Version { get; set; }

        public ApplicationMode ApplicationMode { get; set; }

        /// <summary>
        /// Each read creates a new key object, so two reads give different instances with the same
        /// values.
        /// </summary>
        public AssayProfileKey AssayProfileKey
        {
            get { return new AssayProfileKey(Name, Version, ApplicationMode); }
        }

        public PluginKey PluginKey { get; set; }

        /// <summary>
        /// The plugin version the profile was made with.
        /// </summary>
        public RalsatraVersion OriginalPluginVersion { get; set; }

        public ActivationState ActivationState { get; set; }

        public DateTime CreationDate { get; set; }

        public string TestId { get; set; }

        public string ExternalControlId { get; set; }

        public IList<AssayParameterSet> AssayParameterSetNames { get; set; }

        public double? SampleInputVolume { get; set; }

        public double? EluateVolume { get; set; }

        public bool IsFinalized { get; set; }

        public bool IsQIAsymphonySpasUsedUpfront { get; set; }

        /// <summary>
        /// Serialize writes every name here as its own element and always writes the list element,
        /// even when the list is empty.
        /// </summary>
        public List<string> RotorTypeNames { get; set; }

        public string ApplicationVersion { get; set; }

        /// <summary>
        /// Casts the result of the base class's CloneWithoutPersistenceInformation to AssayProfile;
        /// the base method decides what is copied.
        /// </summary>
        public AssayProfile DeepCloneWithoutPersistenceInformation()
        {
            return (AssayProfile)CloneWithoutPersistenceInformation();
        }
    }
}
