/*
 * Reads the administrative header of assay profile XML files and manages the activation state of
 * stored assay profiles. ReadAdministrationInfo first checks that the file exists. CheckXml then
 * streams the document with a forward-only reader and hands each recognised element to a Read
 * helper, which consumes that element's subtree and throws a RalsatraException on missing or
 * malformed data. The CheckNullability overloads then reject any required value that is still
 * unset. Import, activation and deactivation each run in a unit of work and transaction: they
 * change ActivationState, may let the profile's plugin delete reusable standard-curve data, save
 * through the repository and write an audit entry before committing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Xml;
using static Ident.Configuration.Resources.ErrorMessages;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.Interfaces.Plugins;
using Ident.Infrastructure.Services;
using Ident.Infrastructure.TransferObjects;
using Ident.ObjectModel.AuditTrail;
using Ident.ObjectModel.DataTypes;
using Ident.ObjectModel.Plugin;
using Ident.ObjectModel.Profiles.Assay;
using Microsoft.Practices.Composite.Events;
using Unity;
using Microsoft.Practices.Unity.InterceptionExtension;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Exceptions;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Ralsatra.ApplicationFramework.Internationalization;
using Ident.Infrastructure.Resources;

namespace Ident.Configuration.Services.AssayProfiles
{
    /// <summary>
    /// Serves both the XML administration-reading interface and the activation-status interface. It
    /// keeps no state between calls beyond the four collaborators injected in the constructor;
    /// every method works from its arguments and those collaborators.
    /// </summary>
    public class AssayProfileService : ServiceBase, IAssayProfileXmlService, IActivationStatusService
    {
        /// <summary>
        /// Used to look up services at call time. Each data-access method resolves an
        /// IUnitOfWorkFactory from it and creates a unit of work, and CheckSignature resolves the
        /// XML serialization service on every call.
        /// </summary>
        private readonly IUnityContainer _container;
        /// <summary>
        /// Receives the audit entries written after import, activation and deactivation; all of
        /// them use the AssayProfileImport audit context, deactivation included.
        /// </summary>
        private readonly IIdentAuditTrailLogger _auditTrailLogger;
        /// <summary>
        /// Every repository call in this class runs while a unit of work created through _container
        /// is open, except in the GetAllActiveAssayProfiles overload that takes parameter-set
        /// names.
        /// </summary>
        private readonly IAssayProfileRepository _assayProfileRepository;
        /// <summary>
        /// Resolves plugin services by PluginKey and reports the installed version of a plugin;
        /// activation uses that version to fill in the public token.
        /// </summary>
        private readonly IPluginManager _pluginManager;

        /// <summary>
        /// The event aggregator and logger go to ServiceBase, which provides the Logger used by
        /// CheckXml and the CheckNullability overloads; the audit trail logger arrives under the
        /// parameter name auditTrailRepository.
        /// </summary>
        public AssayProfileService(IEventAggregator eventAggregator, 
            IRalsatraLoggerFacade logger, 
            IIdentAuditTrailLogger auditTrailRepository,
            IAssayProfileRepository assayProfileRepository, 
            IPluginManager pluginManager, 
            IUnityContainer container)
            : base(eventAggregator, logger)
        {
            _container = container;
            _auditTrailLogger = auditTrailRepository;
            _assayProfileRepository = assayProfileRepository;
            _pluginManager = pluginManager;
        }

        /// <summary>
        /// Returns the profile key, plugin key, rotor type names and application version read from
        /// the file at the given path, without building a full AssayProfile.
        /// </summary>
        public AssayProfileAdminSummaryTo ReadAdministrationInfo(string assayProfilePath)
        {
            // A null or empty path also fails this check, because File.Exists returns false for
            // those, so such input gets the FileNotExistAtPath message before any reader is
            // created.
            if (File.Exists(assayProfilePath) == false)
            {
                throw new RalsatraException(new RalsatraMessage(MessageKeys.AssayProfileService_FileNotExistAtPath_msg, assayProfilePath));
            }

            return CheckXml(assayProfilePath);
        }

        /// <summary>
        /// Walks every element of the document once. When a recognised tag is found, the matching
        /// helper reads that element's whole subtree, so the Version and ApplicationMode children
        /// of Plugin are consumed there and never reach this switch as the profile's own values. If
        /// a tag appears more than once outside such subtrees, the last occurrence wins. Nothing is
        /// stored on the result until every required value has passed the checks after the loop.
        /// </summary>
        private AssayProfileAdminSummaryTo CheckXml(string assayProfilePath)
        {
            string name = string.Empty;
            // Starts as an empty list, so a file without a RotorTypeNames element yields no rotor
            // names instead of failing; rotor names are the one optional value here.
            List<string> rotorTypeNames = new List<string>();
            AssayProfileAdminSummaryTo assayProfileAdminSummaryTo = new AssayProfileAdminSummaryTo();
            RalsatraVersion version = null;
            string applicationVersion = null;
            ApplicationMode applicationMode = null;
            PluginKey pluginKey = null;

            // The using block disposes the reader even when parsing throws; GetReader has already
            // translated path problems raised while creating it.
            using (XmlReader reader = GetReader(assayProfilePath))
            {
                try
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            // Reader.Name is the qualified name, so an element written with a
                            // namespace prefix would not match any case and would be skipped.
                            switch (reader.Name)
                            {
                                case XmlTag.RootNode:
                                    name = ReadAttribute(reader, XmlAttribute.Name);
                                    break;
                                case XmlTag.Version:
                                    version = ReadVersion(reader);
                                    break;
                                case XmlTag.ApplicationMode:
                                    applicationMode = ReadApplicationMode(reader);
                                    break;
                                case XmlTag.Plugin:
                                    pluginKey = ReadPluginKey(reader);
                                    break;
                                case XmlTag.RotorTypeNames:
                                    rotorTypeNames = ReadRotorTypeName(reader);
                                    break;
                                case XmlTag.ApplicationVersion:
                                    applicationVersion = ReadAttribute(reader, XmlAttribute.Value);
                                    break;
                            }
                        }
                    }
                }
                catch (XmlException)
                {
                    // An XML syntax error met by this loop, or by a helper that does not translate
                    // it, becomes the MalFormedXml message naming the path; the original
                    // XmlException is not attached as the inner exception.
                    throw new RalsatraException(new RalsatraMessage(MessageKeys.AssayProfileService_MalFormedXml_msg, assayProfilePath));
                }
                catch (RalsatraException systemException)
                {
                    // Helper failures already carry a specific message. This logs that exception
                    // and wraps it as the inner exception of a generic ReadAdminDataFailed error,
                    // so callers see one message for every content problem.
                    Logger.Log(RalsatraLogCategory.DataAccess, systemException);
                    throw new RalsatraException(new RalsatraMessage(MessageKeys.AssayProfileService_ReadAdminDataFailed_msg), systemException);
                }
            }

            // These checks run after the reader is closed. The name and applicationVersion strings
            // go to the string overload, which rejects empty strings as well as null; the other
            // values use the object overload, which rejects only null.
            CheckNullability(name, XmlAttribute.Name);
            CheckNullability(pluginKey, XmlTag.Plugin);
            // Must stay after the Plugin check above, or a file without a Plugin element would
            // raise a NullReferenceException here instead of the logged missing-information error.
            CheckNullability(pluginKey.Name, XmlAttribute.Name);
            CheckNullability(version, XmlTag.Version);
            CheckNullability(applicationMode, XmlTag.ApplicationMode);
            CheckNullability(applicationVersion, XmlAttribute.Value);

            // The key combines the root element's name attribute with the top-level version and
            // application mode. For example, a root named Alpha with version 1.2.0 and mode
            // Research gives the key (Alpha, 1.2.0, Research).
            assayProfileAdminSummaryTo.AssayProfileKey = new AssayProfileKey(name, version, applicationMode);
            assayProfileAdminSummaryTo.PluginKey = pluginKey;
            // Rotor names are appended in document order.
            assayProfileAdminSummaryTo.RotorTypeNames.AddRange(rotorTypeNames);
            assayProfileAdminSummaryTo.ApplicationVersion = applicationVersion;

            return assayProfileAdminSummaryTo;
        }

        /// <summary>
        /// Collects the content of each RotorTypeName element under the current element, in
        /// document order, and skips elements with other names. For a RotorTypeNames element with
        /// two RotorTypeName children holding A and B, the result is A then B.
        /// </summary>
        private List<string> ReadRotorTypeName(XmlReader reader)
        {
            List<string> rotorTypeNames = new List<string>();
            if (reader == null)
            {
                throw new RalsatraException(new RalsatraMessage(Resources.TechnicalMessages.MessageKeys.AssayProfileService_NullReader_msg));
            }
            // ReadSubtree limits the inner reader to the current element. Disposing it leaves the
            // outer reader on that element's end tag, so CheckXml's loop resumes after the whole
            // block.
            using (XmlReader xmlReader = reader.ReadSubtree())
            {
                if (xmlReader == null)
                {
                    throw new RalsatraException(new RalsatraMessage(Resources.TechnicalMessages.MessageKeys.AssayProfileService_NullSubTreeReader_msg));
                } 
                // The subtree reader starts before its first node, with NodeType None. The first
                // pass therefore does nothing, and the Read in the loop condition moves onto the
                // RotorTypeNames element itself.
                do
                {
                    if (xmlReader.NodeType == XmlNodeType.Element)
                    {
                        switch (xmlReader.Name)
                        {
                            case XmlTag.RotorTypeName:
                                // ReadInnerXml returns the element's content as raw markup, so a
                                // name written as A&amp;B is stored with the entity still encoded.
                                string rotorTypeName = xmlReader.ReadInnerXml();
                                rotorTypeNames.Add(rotorTypeName);
                                break;
                        }
                    }
                }
                // ReadInnerXml has already moved onto the node after the element, so the reader
                // moves on only when that node is not the next rotor type name.
                while ((xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == XmlTag.RotorTypeName) || xmlReader.Read());
            }

            return rotorTypeNames;
        }

        /// <summary>
        /// Creates a reader that the caller owns and must dispose. Setting XmlResolver to null
        /// stops the reader from fetching external resources, such as DTDs or external entities,
        /// that the file refers to. Exceptions raised while constructing the reader are translated:
        /// a missing file, directory or web resource gives FileNotExistAtPath, and an unusable path
        /// or URI gives InvalidAssayProfilePath.
        /// </summary>
        private XmlReader GetReader(string assayProfilePath)
        {
            try
            {
                XmlTextReader xmlTextReader = new XmlTextReader(assayProfilePath);
                xmlTextReader.XmlResolver = null;
                return xmlTextReader;
            }
            catch (FileNotFoundException)
            {
                throw new RalsatraException(new RalsatraMessage(MessageKeys.AssayProfileService_FileNotExistAtPath_msg, assayProfilePath));
            }
            catch (DirectoryNotFoundException)
            {
                throw new RalsatraException(new RalsatraMessage(MessageKeys.AssayProfileService_FileNotExistAtPath_msg, assayProfilePath));
            }
            catch (WebException)
            {
                throw new RalsatraException(new RalsatraMessage(MessageKeys.AssayProfileService_FileNotExistAtPath_msg, assayProfilePath));
            }
            catch (InvalidOperationException)
            {
                throw new RalsatraException(new RalsatraMessage(MessageKeys.AssayProfileService_InvalidAssayProfilePath_msg, assayProfilePath));
            }
            catch (UriFormatException)
            {
                throw new RalsatraException(new RalsatraMessage(MessageKeys.AssayProfileService_InvalidAssayProfilePath_msg, assayProfilePath));
            }
        }

        /// <summary>
        /// Reads a Plugin element. A Name child supplies the plugin name through its name
        /// attribute, and the Version and ApplicationMode children are parsed by the shared
        /// helpers. All three are required and are checked in the order name, version, mode; the
        /// first missing one raises its own message. The public token is not read from the file and
        /// is not set on the returned key.
        /// </summary>
        private PluginKey ReadPluginKey(XmlReader reader)
        {
            if (reader == null)
            {
                throw new RalsatraException(new RalsatraMessage(Resources.TechnicalMessages.MessageKeys.AssayProfileService_NullReader_msg));
            }

            RalsatraVersion version = null;
            ApplicationMode applicationMode = null;
            string pluginName = null;
            using (XmlReader xmlReader = reader.ReadSubtree())
            {
                if (xmlReader == null)
                {
                    throw new RalsatraException(new RalsatraMessage(Resources.TechnicalMessages.MessageKeys.AssayProfileService_NullSubTreeReader_msg));
                }
                // The nested helpers consume their own subtrees, so elements inside Version or
                // ApplicationMode never reach this switch. If a child appears twice, the last one
                // wins.
                while (xmlReader.Read())
                {
                    if (xmlReader.NodeType == XmlNodeType.Element)
                    {
                        switch (xmlReader.Name)
                        {
                            case XmlTag.Name:
                                pluginName = ReadAttribute(xmlReader, XmlAttribute.Name);
                                break;
                            case XmlTag.Version:
                                version = ReadVersion(xmlReader);
                                break;
                            case XmlTag.ApplicationMode:
                                applicationMode = ReadApplicationMode(xmlReader);
                                break;
                        }
                    }
                }
            }
            // An empty name attribute counts as missing, the same as an absent one.
            if (string.IsNullOrEmpty(pluginName))
            {
                throw new RalsatraException(new RalsatraMessage(Resources.TechnicalMessages.MessageKeys.AssayProfileService_InvalidPluginName_msg));
            }

            if (version == null)
            {
                throw new RalsatraException(new RalsatraMessage(Resources.TechnicalMessages.MessageKeys.AssayProfileService_InvalidVersionInformation_msg));
            }

            if (applicationMode == null)
            {
                throw new RalsatraException(new RalsatraMessage(Resources.TechnicalMessages.MessageKeys.AssayProfileService_InvalidApplicationMode_msg));
            }

            return new PluginKey {Name = pluginName, ApplicationMode = applicationMode, Version = version};
        }

        /// <summary>
        /// Reads the current ApplicationMode element. Its subtree includes the element itself, so
        /// the first Read lands on it and its name and display-name attributes are taken. LocalName
        /// is compared here, so a namespace prefix is ignored, unlike the Name comparisons
        /// elsewhere in this class. A nested ApplicationMode element would replace the first. Both
        /// attributes must be non-empty; if either is missing, the InvalidApplicationMode message
        /// is raised.
        /// </summary>
        private ApplicationMode ReadApplicationMode(XmlReader reader)
        {
            if (reader == null)
            {
                throw new RalsatraException(new RalsatraMessage(Resources.TechnicalMessages.MessageKeys.AssayProfileService_NullReader_msg));
            }

            ApplicationMode applicationMode = null;
            using (XmlReader xmlReader = reader.ReadSubtree())
            {
                if (xmlReader == null)
                {
                    throw new RalsatraException(new RalsatraMessage(Resources.TechnicalMessages.MessageKeys.AssayProfileService_NullSubTreeReader_msg));
                }
                while (xmlReader.Read())
                {
                    if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.LocalName == XmlTag.ApplicationMode)
                    {
                        applicationMode =
                            new ApplicationMode(ReadAttribute(xmlReader, XmlAttribute.Name),
                                                ReadAttribute(xmlReader, XmlAttribute.DisplayName));
                    }
                }
            }

            // The mode is still null here only if the subtree held no element with that local
            // name.
            if (applicationMode == null)
            {
                throw new RalsatraException(new RalsatraMessage(Resources.TechnicalMessages.MessageKeys.AssayProfileService_InvalidApplicationMode_msg));
            }

            if (string.IsNullOrEmpty(applicationMode.Name) || string.IsNullOrEmpty(applicationMode.DisplayName))
            {
                throw new RalsatraException(new RalsatraMessage(Resources.TechnicalMessages.MessageKeys.AssayProfileService_InvalidApplicationMode_msg));
            }

            return applicationMode;
        }

        /// <summary>
        /// Reads a Version element whose Value child carries major, minor and maintenance
        /// attributes, each parsed as an invariant-culture Int32; for example, values 2, 1 and 0
        /// give version 2.1.0. Int32.Parse accepts a leading sign, so -1 is accepted. Every failure
        /// inside is replaced by the single InvalidVersionInformation message without the original
        /// exception: malformed XML, an empty attribute, text such as 1a, or a number beyond Int32
        /// range. If several Value children exist, the last wins.
        /// </summary>
        private RalsatraVersion ReadVersion(XmlReader reader)
        {
            if (reader == null)
            {
                throw new RalsatraException(new RalsatraMessage(Resources.TechnicalMessages.MessageKeys.AssayProfileService_NullReader_msg));
            }

            RalsatraVersion ralsatraVersion = null;
            using (XmlReader xmlReader = reader.ReadSubtree())
            {
                if (xmlReader == null)
                {
                    throw new RalsatraException(new RalsatraMessage(Resources.TechnicalMessages.MessageKeys.AssayProfileService_NullSubTreeReader_msg));
                } 
                
                try
                {
                    while (xmlReader.Read())
                    {
                        if (xmlReader.NodeType == XmlNodeType.Element)
                        {
                            switch (xmlReader.Name)
                            {
                                case XmlTag.Value:
                                    string maintenanceVersion = ReadAttribute(xmlReader, XmlAttribute.MaintenanceVersion);
                                    string majorVersion = ReadAttribute(xmlReader, XmlAttribute.MajorVersion);
                                    string minorVersion = ReadAttribute(xmlReader, XmlAttribute.MinorVersion);

                                    // These run before parsing so that a missing attribute writes
                                    // a log entry naming the field. The catch below then replaces
                                    // the resulting exception with the generic version message.
                                    CheckNullability(majorVersion, XmlAttribute.MajorVersion);
                                    CheckNullability(minorVersion, XmlAttribute.MinorVersion);
                                    CheckNullability(maintenanceVersion, XmlAttribute.MaintenanceVersion);

                                    ralsatraVersion = new RalsatraVersion();
                                    ralsatraVersion.MaintenanceVersion = Int32.Parse(maintenanceVersion, CultureInfo.InvariantCulture);
                                    ralsatraVersion.MajorVersion = Int32.Parse(majorVersion, CultureInfo.InvariantCulture);
                                    ralsatraVersion.MinorVersion = Int32.Parse(minorVersion, CultureInfo.InvariantCulture);
                                    break;
                            }
                        }
                    }
                }
                catch (XmlException)
                {
                    throw new RalsatraException(new RalsatraMessage(Resources.TechnicalMessages.MessageKeys.AssayProfileService_InvalidVersionInformation_msg));
                }
                catch (ArgumentNullException)
                {
                    throw new RalsatraException(new RalsatraMessage(Resources.TechnicalMessages.MessageKeys.AssayProfileService_InvalidVersionInformation_msg));
                }
                catch (FormatException)
                {
                    throw new RalsatraException(new RalsatraMessage(Resources.TechnicalMessages.MessageKeys.AssayProfileService_InvalidVersionInformation_msg));
                }
                catch (OverflowException)
                {
                    throw new RalsatraException(new RalsatraMessage(Resources.TechnicalMessages.MessageKeys.AssayProfileService_InvalidVersionInformation_msg));
                }
                catch (RalsatraException)
                {
                    // This also catches the exception thrown by CheckNullability above, which has
                    // already logged which attribute was missing.
                    throw new RalsatraException(new RalsatraMessage(Resources.TechnicalMessages.MessageKeys.AssayProfileService_InvalidVersionInformation_msg));
                }
            }

            // A Version element with no Value child ends here.
            if (ralsatraVersion == null)
            {
                throw new RalsatraException(new RalsatraMessage(Resources.TechnicalMessages.MessageKeys.AssayProfileService_InvalidVersionInformation_msg));
            }

            return ralsatraVersion;
        }

        /// <summary>
        /// Returns null when the element lacks the attribute and an empty string when the attribute
        /// is empty, so callers must check the result. A null reader and an empty attribute name
        /// both raise the NullReader message.
        /// </summary>
        private string ReadAttribute(XmlReader reader, string attributeName)
        {
            if ((reader == null) || (string.IsNullOrEmpty(attributeName)))
            {
                throw new RalsatraException(new RalsatraMessage(Resources.TechnicalMessages.MessageKeys.AssayProfileService_NullReader_msg));
            }

            return reader.GetAttribute(attributeName);
        }

        /// <summary>
        /// Treats null and empty alike. It logs the failing field under the NullString key at Error
        /// level, then throws a generic ReadAdminDataFailed exception, so the log holds the detail
        /// and the exception only the summary.
        /// </summary>
        private void CheckNullability(string stringToCheck, string errorField)
        {
            if (string.IsNullOrEmpty(stringToCheck))
            {
                RalsatraMessageBase logMessage = new RalsatraMessage(MessageKeys.ConfigurationService_NullString_msg,
                                                                 errorField);
                Logger.Log(RalsatraLogLevel.Error, RalsatraLogCategory.DataAccess, logMessage);
                throw new RalsatraException(new RalsatraMessage(MessageKeys.AssayProfileService_ReadAdminDataFailed_msg));
            }
        }

        /// <summary>
        /// Works like the string overload, but only null fails and the log uses the
        /// MissingInformation key. Overload resolution picks this version for any argument whose
        /// static type is not string, such as PluginKey or RalsatraVersion.
        /// </summary>
        private void CheckNullability(object objectToCheck, string errorField)
        {
            if (objectToCheck == null)
            {
                RalsatraMessageBase logMessage = new RalsatraMessage(
                    Resources.TechnicalMessages.MessageKeys.AssayProfileService_MissingInformation_msg, errorField);
                Logger.Log(RalsatraLogLevel.Error, RalsatraLogCategory.DataAccess, logMessage);
                throw new RalsatraException(new RalsatraMessage(MessageKeys.AssayProfileService_ReadAdminDataFailed_msg));
            }
        }

        /// <summary>
        /// Checks the signature.
        /// </summary>
        /// <param name="assayProfilePath">The assay profile path.</param>
        public bool CheckSignature(string assayProfilePath)
        {
            // A null or empty path throws the InvalidSignature message instead of returning false.
            // Any other path goes to the serialization service, resolved from the container on
            // each call, and its answer is returned unchanged.
            if (string.IsNullOrEmpty(assayProfilePath))
            {
                throw new RalsatraException(new RalsatraMessage(MessageKeys.ConfigurationService_InvalidSignature_msg));
            }
            IXmlSerializationService xmlSerializer = _container.Resolve<IXmlSerializationService>();
            return xmlSerializer.IsSignatureValid(assayProfilePath);
        }

        /// <summary>
        /// Checks if profile exists
        /// </summary>
        /// <param name="name">name of the profile.</param>
        /// <param name="version">version number of the profile.</param>
        /// <param name="applicationMode">applicationMode of the profile object</param>
        /// <returns>True if exists otherwise false.</returns>
        [Tag("ServiceCall")]
        public bool CheckIfProfileExists(string name, RalsatraVersion version, ApplicationMode applicationMode)
        {
            // Performs the same lookup as GetAssayProfileByNameVersionAndMode, inside its own
            // short unit of work. The result is true exactly when the repository returns a profile
            // for the name, version and mode key.
            AssayProfile assayProfile = new AssayProfile();
            using (_container.Resolve<IUnitOfWorkFactory>().Create())
            {
                assayProfile = _assayProfileRepository.GetByNameVersionAndMode(new AssayProfileKey(name, version, applicationMode));
            }

            if (assayProfile != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Imports the assay profile into the system.
        /// </summary>
        /// <param name="newAssayProfile">The new assay profile.</param>
        /// <returns>This method returns the response message to import assay profile operation.</returns>
        [Tag("ServiceCall")]
        public RalsatraMessage ImportAssayProfile(AssayProfile newAssayProfile)
        {
            // Passing true converts the profile's CreationDate to UTC and selects the import audit
            // messages; the profile object passed in is changed and saved.
            return ActivateOrImportAssayProfile(newAssayProfile, true);
        }

     

        /// <summary>
        /// Activates the assay profile
        /// </summary>
        /// <param name="assayProfileName">Name of the assay profile.</param>
        /// <param name="assayProfileVersion">The assay profile version.</param>
        /// <param name="applicationMode">The application mode.</param>
        /// <returns>This method returns the response message to activate assay profile operation.</returns>
        [Tag("ServiceCall")]
        public RalsatraMessage ActivateAssayProfile(string assayProfileName, RalsatraVersion assayProfileVersion, ApplicationMode applicationMode)
        {
            RalsatraMessage message = null;
            // The profile is loaded in one unit of work and activated in a second one opened by
            // ActivateOrImportAssayProfile. When no profile matches, nothing changes and null is
            // returned. A successful activation also returns null when no standard-curve message
            // arises, so null alone does not show whether activation happened.
            AssayProfile assayProfileToImport = GetAssayProfileByNameVersionAndMode(assayProfileName, assayProfileVersion, applicationMode);
            if (assayProfileToImport != null)
            {
                message = ActivateOrImportAssayProfile(assayProfileToImport, false);
            }
            return message;
        }

        /// <summary>
        /// DeActivate the assay profile.
        /// </summary>
        /// <param name="assayProfileName">Name of the assay profile.</param>
        /// <param name="assayProfileVersion">The assay profile version.</param>
        /// <param name="applicationMode">The application mode.</param>
        /// <returns>This method returns the response message to Deactivate assay profile operation.</returns>
        [Tag("ServiceCall")]
        public RalsatraMessage DeactivateAssayProfile(string assayProfileName, RalsatraVersion assayProfileVersion, ApplicationMode applicationMode)
        {
            // The lookup uses its own unit of work before the transaction starts. An unknown key
            // returns null and writes no audit entry.
            AssayProfile persistedProfile = GetAssayProfileByNameVersionAndMode(assayProfileName, assayProfileVersion, applicationMode);
            RalsatraMessage message = null;
            if (persistedProfile != null)
            {
                using (IUnitOfWork unitOfWork = _container.Resolve<IUnitOfWorkFactory>().Create())
                {
                    using (IGenericTransaction transaction = unitOfWork.StartTransaction())
                    {
                        // Inside the transaction the steps are: mark inactive, let the plugin
                        // remove reusable data, save, log the audit entry, then commit. A failure
                        // at any earlier step therefore leaves the transaction uncommitted.
                        persistedProfile.ActivationState = ActivationState.Inactive;
                        message = DeleteStandardCurves(persistedProfile);

                        _assayProfileRepository.SaveOrUpdate(persistedProfile);
                        // Builds a display version from the three numbers, each formatted in the
                        // current culture and joined by the separator resource; for example, 2, 1
                        // and 0 give 2, separator, 1, separator, 0. ActivateOrImportAssayProfile
                        // builds the same string.
                        string version = persistedProfile.Version.MajorVersion.ToString(CultureInfo.CurrentCulture) +
                                         Labels.RalsatraVersion_VersionNumberSeparator +
                                         persistedProfile.Version.MinorVersion.ToString(CultureInfo.CurrentCulture) +
                                         Labels.RalsatraVersion_VersionNumberSeparator +
                                         persistedProfile.Version.MaintenanceVersion.ToString(CultureInfo.CurrentCulture);
                        _auditTrailLogger.Log(AuditTrailContext.AssayProfileImport,
                                                new RalsatraMessage(Resources.LogMessages.MessageKeys.AssayProfileDeactivated_msg, persistedProfile.Name,
                                                                  version, persistedProfile.ApplicationMode.DisplayName));
                        transaction.Commit();
                    }
                }
            }
            return message;
        }

        /// <summary>
        /// Both plugin services are resolved for the profile's own PluginKey, so the plugin that
        /// owns the profile decides. Reusable data is deleted only when that plugin reports that
        /// reuse is allowed, and then the plugin's message is returned. Otherwise no deletion is
        /// requested and null is returned.
        /// </summary>
        private RalsatraMessage DeleteStandardCurves(AssayProfile persistedAssayProfile)
        {
            IPluginBehaviorService behaviorSvc = _pluginManager.Resolve<IPluginBehaviorService>(persistedAssayProfile.PluginKey);
            bool isStandardCurvesReuseAllowed = behaviorSvc.IsStandardCurvesReuseAllowed;
            RalsatraMessage message = null;
            if (isStandardCurvesReuseAllowed)
            {
                IPluginUpdateReusableDataService pluginService = _pluginManager.Resolve<IPluginUpdateReusableDataService>(persistedAssayProfile.PluginKey);
                message = pluginService.DeleteReusableDataOnAssayProfileDeactivation(persistedAssayProfile);
            }
            return message;
        }

        /// <summary>
        /// Gets the assay profile by name version and mode of the assay profile.
        /// </summary>
        /// <param name="assayProfileName">Name of the assay profile.</param>
        /// <param name="assayProfileVersion">Version of the assay profile.</param>
        /// <param name="applicationMode">Mode of the assay profile.</param>
        /// <returns>This method returns the assay profile object from database</returns>
        [Tag("ServiceCall")]
        public AssayProfile GetAssayProfileByNameVersionAndMode(string assayProfileName, RalsatraVersion assayProfileVersion, ApplicationMode applicationMode)
        {
            // The unit of work is disposed on return, so callers use the returned entity after it
            // has closed. CheckIfProfileExists and the activation methods treat a null result as
            // no match.
            using (_container.Resolve<IUnitOfWorkFactory>().Create())
            {
                return _assayProfileRepository.GetByNameVersionAndMode(new AssayProfileKey(assayProfileName, assayProfileVersion, applicationMode));
            }
        }

        /// <summary>
        /// Gets the active assay profile.
        /// </summary>
        /// <param name="assayProfileName">Name of the assay profile.</param>
        /// <param name="assayProfileMode">The assay profile mode.</param>
        /// <returns>This method returns the active assay profile version of the assay profile given</returns>
        public RalsatraVersion GetActiveAssayProfileVersion(string assayProfileName, ApplicationMode assayProfileMode)
        {
            // Wraps the repository call in a short unit of work. ActivateOrImportAssayProfile
            // makes the same repository call inside its transaction to find the version it
            // replaces.
            using (_container.Resolve<IUnitOfWorkFactory>().Create())
            {
                return _assayProfileRepository.GetActiveAssayProfileVersion(assayProfileName, assayProfileMode);
            }
        }

        /// <summary>
        /// Gets all active assay profiles.
        /// </summary>
        /// <returns>This method returns list of all active assay profiles</returns>
        [Tag("ServiceCall")]
        public IList<AssayProfile> GetAllActiveAssayProfiles(ApplicationMode applicationMode)
        {
            using (_container.Resolve<IUnitOfWorkFactory>().Create())
            {
                return _assayProfileRepository.GetAllActiveAssayProfiles(applicationMode);
            }
        }

        /// <summary>
        /// Gets all active assay profiles by name.
        /// </summary>
        /// <returns>This method returns list of all active assay profiles by name</returns>
        [Tag("ServiceCall")]
        public IList<AssayProfile> GetAllActiveAssayProfiles(ApplicationMode applicationMode, IEnumerable<string> assayParameterSetNames)
        {
            // Passes the mode and the parameter-set name filter to the repository unchanged,
            // without opening a unit of work.
            return _assayProfileRepository.GetAllActiveAssayProfiles(applicationMode, assayParameterSetNames);
        }

        /// <summary>
        /// Gets all assay profiles.
        /// </summary>
        /// <returns>This method returns list of all assay profiles</returns>
        [Tag("ServiceCall")]
        public IList<AssayProfile> GetAllAssayProfiles(ApplicationMode applicationMode)
        {
            // The unit of work only scopes the repository call and is disposed on return.
            using (var unitOfWork = _container.Resolve<IUnitOfWorkFactory>().Create())
            {
                return _assayProfileRepository.GetAllAssayProfiles(applicationMode);
            }
        }

        /// <summary>
        /// Gets all assay profile names.
        /// </summary>
        /// <returns>This method returns list of all assay profiles by name</returns>
        [Tag("ServiceCall")]
        public IList<string> GetAllAssayProfileNames(ApplicationMode applicationMode)
        {
            using (var unitOfWork = _container.Resolve<IUnitOfWorkFactory>().Create())
            {
                return _assayProfileRepository.GetAllAssayProfileNames(applicationMode);
            }
        }
        
        /// <summary>
        /// Replaces the active version for the profile's name and mode with the given profile. In
        /// one transaction it deactivates any currently active version, marks the given profile
        /// active, saves both, writes one audit entry and commits. verifyImport separates import
        /// from activation of a stored profile: it controls the UTC conversion of CreationDate and
        /// the choice of audit message. The returned message comes only from clearing the replaced
        /// profile's reusable data.
        /// </summary>
        private RalsatraMessage ActivateOrImportAssayProfile(AssayProfile assayProfile, bool verifyImport)
        {
            RalsatraMessage message = null;
            using (IUnitOfWork unitOfWork = _container.Resolve<IUnitOfWorkFactory>().Create())
            {
                using (IGenericTransaction transaction = unitOfWork.StartTransaction())
                {
                    // The lookup uses name and mode only, so any active version is replaced,
                    // whether older or newer. For example, activating 1.0.0 while 2.0.0 is active
                    // deactivates 2.0.0.
                    RalsatraVersion existingActiveVersion = _assayProfileRepository.GetActiveAssayProfileVersion(assayProfile.Name, assayProfile.ApplicationMode);
                    if (existingActiveVersion != null)
                    {
                        AssayProfile persistedActiveProfile = _assayProfileRepository.GetByNameVersionAndMode(new AssayProfileKey(assayProfile.Name, existingActiveVersion, assayProfile.ApplicationMode));
                        persistedActiveProfile.ActivationState = ActivationState.Inactive;
                        message = DeleteStandardCurves(persistedActiveProfile);
                        _assayProfileRepository.SaveOrUpdate(persistedActiveProfile);
                    }

                    // Only the public token is taken from the installed plugin. The key's Version
                    // stays as the profile declared it and is also copied to
                    // OriginalPluginVersion.
                    PluginKey availablePluginKey = _pluginManager.GetCurrentVersionOfPlugin(assayProfile.PluginKey);
                    assayProfile.PluginKey.PublicToken = availablePluginKey.PublicToken;
                    assayProfile.OriginalPluginVersion = assayProfile.PluginKey.Version;
                    if (verifyImport)
                    {
                        // Only on import is the creation date normalised to UTC before the first
                        // save; an activated stored profile keeps the date it was saved with.
                        assayProfile.CreationDate = assayProfile.CreationDate.ToUniversalTime();
                    }
                    assayProfile.ActivationState = ActivationState.Active;
                    _assayProfileRepository.SaveOrUpdate(assayProfile);

                    string assayProfileVersion = assayProfile.Version.MajorVersion.ToString(CultureInfo.CurrentCulture) +
                                                 Labels.RalsatraVersion_VersionNumberSeparator +
                                                 assayProfile.Version.MinorVersion.ToString(CultureInfo.CurrentCulture) +
                                                 Labels.RalsatraVersion_VersionNumberSeparator +
                                                 assayProfile.Version.MaintenanceVersion.ToString(CultureInfo.CurrentCulture);

                    RalsatraMessageBase logMessage;

                    // Chooses one of four audit keys: import or activation, each with or without
                    // substitution. For example, importing 2.0.0 while 1.0.0 is active logs
                    // ImportedAfterSubstitution with the new name, version and mode display name,
                    // followed by the name, previous version and mode.
                    if (verifyImport)
                    {
                        if (existingActiveVersion != null)
                        {
                            //For import Assay Profile
                            logMessage = new RalsatraMessage(Resources.LogMessages.MessageKeys.AssayProfileImportedAfterSubstitution_msg,
                                                           assayProfile.Name, assayProfileVersion,
                                                           assayProfile.ApplicationMode.DisplayName, assayProfile.Name,
                                                           existingActiveVersion, assayProfile.ApplicationMode);
                        }
                        else
                        {
                            //For import Assay Profile
                            logMessage = new RalsatraMessage(Resources.LogMessages.MessageKeys.AssayProfileImported_msg,
                                                           assayProfile.Name, assayProfileVersion,
                                                           assayProfile.ApplicationMode.DisplayName);
                        }
                    }
                    else
                    {
                        if (existingActiveVersion != null)
                        {
                            logMessage = new RalsatraMessage(Resources.LogMessages.MessageKeys.AssayProfileActivatedAfterSubstitution_msg, assayProfile.Name,
                                                           assayProfileVersion, assayProfile.ApplicationMode.DisplayName,
                                                           assayProfile.Name, existingActiveVersion, assayProfile.ApplicationMode);
                        }
                        else
                        {
                            logMessage = new RalsatraMessage(Resources.LogMessages.MessageKeys.AssayProfileActivated_msg, assayProfile.Name,
                                                           assayProfileVersion, assayProfile.ApplicationMode.DisplayName);
                        }

                    }
                    _auditTrailLogger.Log(AuditTrailContext.AssayProfileImport, logMessage);

                    transaction.Commit();
                }
            }
            // The message is null when no version was active or when the replaced profile's plugin
            // does not allow reuse.
            return message;
        }
    }
}
