/*
 * Turns an AssayProfile into an XML file and reads it back. Serialize builds one element tree from
 * the profile with the WriteVersion, WriteMode and WriteValue helpers and saves it. Deserialize
 * loads the file and passes its root to ReadProfile, which reads the same element names through
 * ReadVersion, ReadMode and ReadValue. Each write helper has a matching read helper, so changing
 * one element's shape means changing both sides. Load and read failures are wrapped in
 * XmlSerializationServiceException with a message naming the file, and save failures carry the
 * system's message text.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using XmlException = System.Xml.XmlException;
using System.Xml.Linq;
using Ident.Configuration.Resources;
using Ident.Configuration.Services.AssayProfiles;
using Ident.Infrastructure.Exceptions;
using Ident.Infrastructure.Interfaces;
using Ident.ObjectModel.DataTypes;
using Ident.ObjectModel.Plugin;
using Ident.ObjectModel.Profiles.Assay;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// Writes assay profiles as the XML files that the assay profile reader reads, and reads them
    /// back. Signing and checking signatures need the maker's key, which is not here: files are
    /// written unsigned and every signature is refused.
    /// </summary>
    public class XmlSerializationService : IXmlSerializationService
    {
        /// <summary>
        /// The profile is cast through object to T, so T must be AssayProfile or a type it converts
        /// to by reference; any other T throws InvalidCastException, which the filter below turns
        /// into the malformed-file error.
        /// </summary>
        public T Deserialize<T>(string filePath)
        {
            try
            {
                return (T)(object)ReadProfile(XDocument.Load(filePath).Root);
            }
            catch (Exception exception) when (exception is XmlException || exception is IOException || exception is FormatException
                                              || exception is NullReferenceException || exception is InvalidCastException || exception is UnauthorizedAccessException)
            {
                // A NullReferenceException here usually means a required element is missing; for
                // example, a file without a Plugin element fails on plugin.Element. Text that does
                // not parse as a number, boolean or date gives FormatException. Each caught case
                // becomes the same malformed-file message with the path, and the original
                // exception is kept as the inner one.
                throw new XmlSerializationServiceException(new RalsatraMessage(ErrorMessages.MessageKeys.AssayProfileService_MalFormedXml_msg, filePath), exception);
            }
        }

        public void Serialize(object objectToSerialize, string targetPath, bool sign)
        {
            // Only an AssayProfile is accepted; any other object throws InvalidCastException here,
            // and it is not wrapped.
            var profile = (AssayProfile)objectToSerialize;
            // Element order here is the file layout. WriteVersion and WriteValue return null for
            // null values, and XElement ignores null content, so optional parts such as
            // OriginalPluginVersion, TestId or the volumes are left out of the file. The plugin's
            // public token is written as empty text when it is null, so that attribute is always
            // present. The creation date uses the round-trip "o" format so that ReadProfile can
            // parse it with RoundtripKind and keep its DateTimeKind.
            var root = new XElement(XmlTag.RootNode, new XAttribute(XmlAttribute.Name, profile.Name),
                WriteVersion(XmlTag.Version, profile.Version),
                WriteMode(profile.ApplicationMode),
                new XElement(XmlTag.Plugin, new XAttribute("PublicToken", profile.PluginKey.PublicToken ?? string.Empty),
                    new XElement(XmlTag.Name, new XAttribute(XmlAttribute.Name, profile.PluginKey.Name)),
                    WriteVersion(XmlTag.Version, profile.PluginKey.Version),
                    WriteMode(profile.PluginKey.ApplicationMode)),
                new XElement(XmlTag.RotorTypeNames, profile.RotorTypeNames.Select(name => new XElement(XmlTag.RotorTypeName, name))),
                WriteValue(XmlTag.ApplicationVersion, profile.ApplicationVersion),
                WriteVersion("OriginalPluginVersion", profile.OriginalPluginVersion),
                WriteValue("ActivationState", profile.ActivationState),
                WriteValue("CreationDate", profile.CreationDate.ToString("o", CultureInfo.InvariantCulture)),
                WriteValue("TestId", profile.TestId),
                WriteValue("ExternalControlId", profile.ExternalControlId),
                WriteValue("SampleInputVolume", profile.SampleInputVolume),
                WriteValue("EluateVolume", profile.EluateVolume),
                WriteValue("IsFinalized", profile.IsFinalized),
                WriteValue("IsQIAsymphonySpasUsedUpfront", profile.IsQIAsymphonySpasUsedUpfront),
                new XElement("AssayParameterSets", profile.AssayParameterSetNames.Select(set => new XElement("AssayParameterSet", new XAttribute(XmlAttribute.Name, set.Name)))));
            try
            {
                // Save creates the file or overwrites an existing one at targetPath.
                new XDocument(root).Save(targetPath);
            }
            catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException)
            {
                // Only IO and access errors are wrapped, using the system's message as fixed text;
                // any other exception passes through unchanged.
                throw new XmlSerializationServiceException(new FixedValueRalsatraMessage(exception.Message), exception);
            }
        }

        public bool IsSignatureValid(string filePath)
        {
            return false;
        }

        /// <summary>
        /// Reads the layout Serialize writes. Elements that Serialize may omit come back as null: a
        /// missing TestId gives null, and a missing volume gives a null double. Other elements are
        /// dereferenced directly and are required: Plugin, both ApplicationMode elements,
        /// RotorTypeNames, ActivationState, CreationDate, IsFinalized, IsQIAsymphonySpasUsedUpfront
        /// and AssayParameterSets. A file without IsFinalized therefore throws instead of reading
        /// as false.
        /// </summary>
        private static AssayProfile ReadProfile(XElement root)
        {
            // Read once because the PluginKey block below takes four values from it.
            var plugin = root.Element(XmlTag.Plugin);
            var profile = new AssayProfile
            {
                Name = (string)root.Attribute(XmlAttribute.Name),
                Version = ReadVersion(root.Element(XmlTag.Version)),
                ApplicationMode = ReadMode(root.Element(XmlTag.ApplicationMode)),
                PluginKey = new PluginKey
                {
                    Name = (string)plugin.Element(XmlTag.Name).Attribute(XmlAttribute.Name),
                    Version = ReadVersion(plugin.Element(XmlTag.Version)),
                    ApplicationMode = ReadMode(plugin.Element(XmlTag.ApplicationMode)),
                    PublicToken = (string)plugin.Attribute("PublicToken")
                },
                RotorTypeNames = root.Element(XmlTag.RotorTypeNames).Elements(XmlTag.RotorTypeName).Select(name => name.Value).ToList(),
                ApplicationVersion = ReadValue(root, XmlTag.ApplicationVersion),
                OriginalPluginVersion = ReadVersion(root.Element("OriginalPluginVersion")),
                ActivationState = (ActivationState)Enum.Parse(typeof(ActivationState), ReadValue(root, "ActivationState")),
                CreationDate = DateTime.Parse(ReadValue(root, "CreationDate"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
                TestId = ReadValue(root, "TestId"),
                ExternalControlId = ReadValue(root, "ExternalControlId"),
                SampleInputVolume = (double?)root.Element("SampleInputVolume")?.Attribute(XmlAttribute.Value),
                EluateVolume = (double?)root.Element("EluateVolume")?.Attribute(XmlAttribute.Value),
                IsFinalized = (bool)root.Element("IsFinalized").Attribute(XmlAttribute.Value),
                IsQIAsymphonySpasUsedUpfront = (bool)root.Element("IsQIAsymphonySpasUsedUpfront").Attribute(XmlAttribute.Value),
                AssayParameterSetNames = root.Element("AssayParameterSets").Elements("AssayParameterSet")
                    .Select(set => new AssayParameterSet { Name = (string)set.Attribute(XmlAttribute.Name) }).ToList()
            };
            return profile;
        }

        /// <summary>
        /// For version 2.1.0 this gives the named element holding one Value child with major 2,
        /// minor 1 and maintenance 0 as attributes. A null version gives no element at all.
        /// </summary>
        private static XElement WriteVersion(string elementName, RalsatraVersion version)
        {
            return version == null ? null : new XElement(elementName, new XElement(XmlTag.Value,
                new XAttribute(XmlAttribute.MajorVersion, version.MajorVersion),
                new XAttribute(XmlAttribute.MinorVersion, version.MinorVersion),
                new XAttribute(XmlAttribute.MaintenanceVersion, version.MaintenanceVersion)));
        }

        /// <summary>
        /// A missing element means no version and gives null. An element that is present but lacks
        /// its Value child or one of the three number attributes throws instead.
        /// </summary>
        private static RalsatraVersion ReadVersion(XElement element)
        {
            if (element == null)
            {
                return null;
            }

            var value = element.Element(XmlTag.Value);
            return new RalsatraVersion
            {
                MajorVersion = (int)value.Attribute(XmlAttribute.MajorVersion),
                MinorVersion = (int)value.Attribute(XmlAttribute.MinorVersion),
                MaintenanceVersion = (int)value.Attribute(XmlAttribute.MaintenanceVersion)
            };
        }

        /// <summary>
        /// The mode is stored by both name and display name, and ReadMode passes the same two
        /// attributes to the ApplicationMode constructor. Unlike versions, a mode is always
        /// written, so a null mode throws here.
        /// </summary>
        private static XElement WriteMode(ApplicationMode mode)
        {
            return new XElement(XmlTag.ApplicationMode, new XAttribute(XmlAttribute.Name, mode.Name), new XAttribute(XmlAttribute.DisplayName, mode.DisplayName));
        }

        /// <summary>
        /// A missing mode element throws NullReferenceException, so every profile and every plugin
        /// needs one.
        /// </summary>
        private static ApplicationMode ReadMode(XElement element)
        {
            return new ApplicationMode((string)element.Attribute(XmlAttribute.Name), (string)element.Attribute(XmlAttribute.DisplayName));
        }

        /// <summary>
        /// An element with a Value attribute; none for a null value.
        /// </summary>
        private static XElement WriteValue(string elementName, object value)
        {
            // The value reaches XAttribute as an object, so booleans and doubles are written in
            // XML form (true/false, invariant decimal point). Other types, such as
            // ActivationState, are written by ToString, which matches the (bool) and (double?)
            // casts and the Enum.Parse in ReadProfile.
            return value == null ? null : new XElement(elementName, new XAttribute(XmlAttribute.Value, value));
        }

        private static string ReadValue(XElement root, string elementName)
        {
            // Gives null when either the element or its Value attribute is missing. Callers that
            // parse the result, such as ActivationState and CreationDate, need both to be present.
            return (string)root.Element(elementName)?.Attribute(XmlAttribute.Value);
        }
    }
}
