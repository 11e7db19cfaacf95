/*
 * Reads and writes the application's system-wide settings, the local settings stored for the
 * running application, and the searchable flags of archive databases, and writes an audit-trail
 * entry for each value a save changes. Every public read opens its own unit of work and returns
 * either the whole system-settings graph or one section loaded by a section-specific repository
 * query. The many single-value properties at the end call those reads on every access, so nothing
 * is cached in this object. Each save first builds its change log by reading the stored settings
 * through the same public getters and comparing them field by field with the incoming object. Only
 * after that does it open a unit of work and a transaction, persist the new object, log every
 * message and commit. The audit logger and, for archive work, the unit-of-work factory are
 * resolved from the Unity container when needed rather than at construction.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Ident.Infrastructure;
using Ident.Infrastructure.Interfaces;
using Ident.Infrastructure.Interfaces.ApplicationSettings;
using Ident.Infrastructure.Services;
using Ident.ObjectModel.ApplicationSettings;
using Ident.ObjectModel.AuditTrail;
using Ident.ObjectModel.Utility;
using Microsoft.Practices.Composite.Events;
using Unity;
using Microsoft.Practices.Unity.InterceptionExtension;
using Ralsatra.ApplicationFramework.Foundation.Data;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Ralsatra.ApplicationFramework.Foundation.Security;
using Ralsatra.ApplicationFramework.Foundation.Services;
using Ralsatra.ApplicationFramework.Internationalization;
using LogMessages = Ident.Configuration.Resources.LogMessages;

namespace Ident.Configuration.Services
{
    /// <summary>
    /// One object serves ten settings interfaces. The typed getters and savers do the storage work,
    /// and the per-value properties further down are read-throughs that pick one field from a
    /// freshly loaded section.
    /// </summary>
    public class SettingsManager : ServiceBase, ISettingsManager, IAnalysisSettingsService, ICalibrationSettingsService,
                                   IReportSettingsService, IUserManagementSettingsService, IWorklistSettingsService,
                                   IExperimentSettingsService, ILocalSettingsService, IFinishRunSettingsService
    {
        /// <summary>
        /// Used only when no local settings exist yet, to stamp the new default row with the
        /// running application's id.
        /// </summary>
        private readonly IApplicationIdService _applicationIdService;
        /// <summary>
        /// Supplies the unit of work for every read and for the system and local saves. The archive
        /// methods instead resolve a factory from the container on each call.
        /// </summary>
        private readonly IUnitOfWorkFactory _unitOfWorkFactory;
        private readonly ISystemSettingsRepository _systemSettingsRepository;
        private readonly ILocalSettingsRepository _localSettingsRepository;
        /// <summary>
        /// Source of ArchiveDatabase rows. Archive entries are matched to one another by
        /// FriendlyName, not by any key.
        /// </summary>
        private readonly IArchiveDatabaseRepository _archiveDatabaseRepository;
        /// <summary>
        /// Resolves the audit logger, the session controller used by the mode-dependent properties,
        /// and the unit-of-work factory for archive work.
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// Backing field for AuditTrailLogger. It stays null until the first save that logs a
        /// message.
        /// </summary>
        private IIdentAuditTrailLogger _auditTrailLogger;


        /// <summary>
        /// Only stores its dependencies. Nothing is resolved from the container here, so the audit
        /// logger and session controller need not be registered until a save or a mode-dependent
        /// property first uses them.
        /// </summary>
        public SettingsManager(IEventAggregator eventAggregator, IRalsatraLoggerFacade logger, IUnityContainer container,
                               IUnitOfWorkFactory unitOfWorkFactory, IApplicationIdService applicationIdService,
                               ISystemSettingsRepository systemSettingsRepository,
                               ILocalSettingsRepository localSettingsRepository, IArchiveDatabaseRepository archiveDatabaseRepository)
            : base(eventAggregator, logger)
        {
            _applicationIdService = applicationIdService;
            _unitOfWorkFactory = unitOfWorkFactory;
            _container = container;
            _systemSettingsRepository = systemSettingsRepository;
            _localSettingsRepository = localSettingsRepository;
            _archiveDatabaseRepository = archiveDatabaseRepository;
        }

        /// <summary>
        /// The "ServiceCall" tag lets Unity interception policies with a tag-matching rule select
        /// these public service methods.
        /// </summary>
        [Tag("ServiceCall")]
        public SystemSettings GetSystemSettings()
        {
            // The unit of work is disposed as the method returns, so callers hold the loaded graph
            // outside any unit of work. Both change-log builders call this to get the stored
            // values they compare against, and they read each section of it.
            using (_unitOfWorkFactory.Create())
            {
                return _systemSettingsRepository.GetSystemSettingsPrefetched();
            }
        }

        [Tag("ServiceCall")]
        public CalibrationSystemSettings GetCalibrationSystemSettings()
        {
            using (_unitOfWorkFactory.Create())
            {
                // Loads a SystemSettings through a query named for the calibration section and
                // hands back only that section. The six getters that follow repeat this pattern
                // for the worklist, user-management, experiment, report, analysis and finish-run
                // sections.
                return _systemSettingsRepository.GetSystemSettingsByCalibrationSettingsPrefetched().CalibrationSystemSettings;
            }
        }

        [Tag("ServiceCall")]
        public WorklistSystemSettings GetWorklistSystemSettings()
        {
            using (_unitOfWorkFactory.Create())
            {
                // Every worklist property below, including the three mode-dependent ones, comes
                // through this call, so each property read costs one unit of work and one query.
                return _systemSettingsRepository.GetSystemSettingsByWorklistSettingsPrefetched().WorklistSystemSettings;
            }
        }

        [Tag("ServiceCall")]
        public UserManagementSystemSettings GetUserManagementSystemSettings()
        {
            using (_unitOfWorkFactory.Create())
            {
                return _systemSettingsRepository.GetSystemSettingsByUserManagementSettingsPrefetched().UserManagementSystemSettings;
            }
        }

        [Tag("ServiceCall")]
        public ExperimentSystemSettings GetExperimentSystemSettings()
        {
            using (_unitOfWorkFactory.Create())
            {
                return _systemSettingsRepository.GetSystemSettingsByExperimentSettingsPrefetched().ExperimentSystemSettings;
            }
        }

        [Tag("ServiceCall")]
        public ReportSystemSettings GetReportSystemSettings()
        {
            using (_unitOfWorkFactory.Create())
            {
                return _systemSettingsRepository.GetSystemSettingsByReportSettingsPrefetched().ReportSystemSettings;
            }
        }

        [Tag("ServiceCall")]
        public AnalysisSystemSettings GetAnalysisSystemSettings()
        {
            using (_unitOfWorkFactory.Create())
            {
                return _systemSettingsRepository.GetSystemSettingsByAnalysisSystemSettingsPrefetched().AnalysisSystemSettings;
            }
        }

        [Tag("ServiceCall")]
        public FinishRunSystemSettings GetFinishRunSystemSettings()
        {
            using (_unitOfWorkFactory.Create())
            {
                // Source for UserMustReleaseRun and UserMustSignReleaseOfRun at the end of the
                // class.
                return _systemSettingsRepository.GetSystemSettingsByFinishRunSettingsPrefetched().FinishRunSystemSettings;
            }
        }

        /// <summary>
        /// Returns the local settings of the running application and creates them on first use. A
        /// read can therefore write: when no row exists, a default row is saved and committed
        /// before the method returns.
        /// </summary>
        [Tag("ServiceCall")]
        public LocalSettings GetLocalSettings()
        {
            using (var unitOfWork = _unitOfWorkFactory.Create())
            {
                // Scoped to the current application by the repository method itself. No
                // application id is passed from here.
                var localSettings = _localSettingsRepository.GetLocalSettingsForCurrentApplicationPrefetched();

                // A null result means this application has no row yet. That is the only case that
                // takes the write path.
                if (localSettings == null)
                {
                    // Every path is set to an empty string rather than left null, so the string
                    // comparisons in the local change log and callers of the path properties see
                    // "" on a fresh row. The listed flags are all false. ImportIdentWorklists,
                    // ImportLimsWorklists and ImportQIAsymphonyWorklists are not set here and keep
                    // whatever LocalSettings gives them.
                    localSettings = new LocalSettings
                                    {
                                        ApplicationId = _applicationIdService.GetApplicationId(),
                                        ReportFolder = string.Empty,
                                        LimsFolder = string.Empty,
                                        DefaultPathForSupportPackages = string.Empty,
                                        PathForAssayProfileDevelopment = string.Empty,
                                        PathForAssayProfileImport = string.Empty,
                                        PathForAssayProfileExport = string.Empty,
                                        ExperimentImportPathForClosedMode = string.Empty,
                                        ExperimentImportPathForUDTMode = string.Empty,
                                        PathForExportedExperimentsForClosedMode = string.Empty,
                                        PathForExportedExperimentsForUDTMode = string.Empty,
                                        PathForIdentWorklist = string.Empty,
                                        PathForQIAsymphonyWorklist = string.Empty,
                                        PathForLimsWorklist = string.Empty,
                                        PathForQIAsymphonyWorklistsForAutoImport = string.Empty,
                                        PathForQutTemplateFiles = string.Empty,
                                        PathForReportProfiles = string.Empty,
                                        PathForRetTemplateFiles = string.Empty,
                                        RexFilePathForAssayTesting = string.Empty,
                                        ExportWorklistToLIMS = false,
                                        ImportQIAsymphonySP = false,
                                        AutoImportQIAsymphonyWorklists = false,
                                        IgnoreErrorForMissingAssayProfile = false,
                                        PathForQIAsymphonySP = string.Empty,
                                        EnableImportForUnclearSamplesIds = false
                                    };

                    // The new row is saved in its own transaction inside the unit of work opened
                    // above and committed before the object is returned. Later calls then find it
                    // instead of creating another.
                    using (var transaction = unitOfWork.StartTransaction())
                    {
                        _localSettingsRepository.SaveOrUpdate(localSettings);
                        transaction.Commit();
                    }
                }

                // Returns either the stored row or the freshly saved default; in both cases the
                // object is used after the unit of work is disposed.
                return localSettings;
            }
        }

        [Tag("ServiceCall")]
        public IList<ArchiveDatabase> GetArchiveSettings()
        {
            // Results are copied into a new List so the caller gets a plain list that remains
            // after the unit of work is disposed.
            List<ArchiveDatabase> results = new List<ArchiveDatabase>();
            // Uses a factory resolved from the container on each call instead of the injected
            // _unitOfWorkFactory; the same holds in SaveArchiveSettings.
            using (var unitOfWork = _container.Resolve<IUnitOfWorkFactory>().Create())
            {
                // The read runs inside a transaction that is disposed without Commit, since
                // nothing is written here.
                using (var transaction = unitOfWork.StartTransaction())
                {
                    var loadedSettings = _archiveDatabaseRepository.GetAll();
                    results.AddRange(loadedSettings);
                }
            }

            // An empty list comes back when no archive databases are stored.
            // PopulateArchiveSettingsChangeLog then logs nothing.
            return results;
        }


        [Tag("ServiceCall")]
        public void SaveSystemSettings(SystemSettings systemSettings)
        {
            // The change log is built first, while the store still holds the old values, because
            // building it reads the current settings through GetSystemSettings in a separate unit
            // of work. This overload does not compare the report section.
            var changeLog = PopulateSystemSettingsChangeLog(systemSettings);

            using (var unitOfWork = _unitOfWorkFactory.Create())
            {
                using (var transaction = unitOfWork.StartTransaction())
                {
                    // If SaveOrUpdate throws, the loop below never runs and Commit is skipped, so
                    // no audit message is logged for a save that failed at this point.
                    _systemSettingsRepository.SaveOrUpdate(systemSettings);
                    // One audit entry per changed field, in the order GetChangeLogs produced them.
                    // When nothing changed the list is empty and only the save happens.
                    foreach (var auditTrailMessage in changeLog)
                    {
                        AuditTrailLogger.Log(AuditTrailContext.SystemSettings, auditTrailMessage);
                    }

                    // Commit comes after the audit logging so the save and its messages sit in one
                    // transaction scope.
                    transaction.Commit();
                }
            }
        }

        [Tag("ServiceCall")]
        public void SaveSystemSettings(SystemSettings systemSettings, string reportHeaderFileName, string reportConcludingImageFileName)
        {
            // Unlike the one-argument overload, this one also compares the report section. The two
            // file names are used only as the text of the report-image messages; they are not
            // stored by this method.
            var changeLog = PopulateSystemSettingsChangeLog(systemSettings, reportHeaderFileName, reportConcludingImageFileName);

            using (var unitOfWork = _unitOfWorkFactory.Create())
            {
                using (var transaction = unitOfWork.StartTransaction())
                {
                    _systemSettingsRepository.SaveOrUpdate(systemSettings);
                    // Same per-message logging and ordering as the other overload, with the
                    // report-image entries last.
                    foreach (var auditTrailMessage in changeLog)
                    {
                        AuditTrailLogger.Log(AuditTrailContext.SystemSettings, auditTrailMessage);

                    }

                    transaction.Commit();
                }

            }
        }

        [Tag("ServiceCall")]
        public void SaveLocalSettings(LocalSettings localSettings)
        {
            // Built before the transaction for the same reason as the system save. Because it goes
            // through GetLocalSettings, it may first create and commit a default row if none
            // exists.
            var changeLog = PopulateLocalSettingsChangeLog(localSettings);

            using (var unitOfWork = _unitOfWorkFactory.Create())
            {
                using (var transaction = unitOfWork.StartTransaction())
                {
                    _localSettingsRepository.SaveOrUpdate(localSettings);
                    foreach (var auditTrailMessage in changeLog)
                    {
                        // Local setting changes are recorded under the SystemSettings audit
                        // context, the same context the system saves use.
                        AuditTrailLogger.Log(AuditTrailContext.SystemSettings, auditTrailMessage);
                    }

                    transaction.Commit();
                }
            }
        }

        [Tag("ServiceCall")]
        public void SaveArchiveSettings(IList<ArchiveDatabase> archiveSettings)
        {
            // Computed before any change is applied. It reads the stored flags through
            // GetArchiveSettings, which opens its own unit of work ahead of the one below.
            var changeLog = this.PopulateArchiveSettingsChangeLog(archiveSettings);
            using (var unitOfWork = _container.Resolve<IUnitOfWorkFactory>().Create())

            {
                using (var transaction = unitOfWork.StartTransaction())

                {
                    {
                        // Every stored archive database is loaded, and each incoming entry is
                        // matched against this list by FriendlyName.
                        var loadedSettings = _archiveDatabaseRepository.GetAll();

                        foreach (var setting in archiveSettings)
                        {
                            // First throws InvalidOperationException if no stored database has the
                            // incoming FriendlyName. The whole save then aborts before Commit, and
                            // any updates already made in this loop are not committed. If several
                            // share a name, only the first is updated.
                            var loadedSetting = loadedSettings.Where(db => db.FriendlyName == setting.FriendlyName).First();
                            // IsSearchable is the only field copied from the incoming entry. Any
                            // other value the caller changed on it is ignored.
                            loadedSetting.IsSearchable = setting.IsSearchable;
                            // Update is called for every incoming entry, including ones whose flag
                            // did not change.
                            _archiveDatabaseRepository.Update(loadedSetting);
                        }
                    }

                    foreach (var auditTrailMessage in changeLog)
                    {
                        // Archive changes use their own ArchiveSettings audit context.
                        AuditTrailLogger.Log(AuditTrailContext.ArchiveSettings, auditTrailMessage);
                    }

                    // Flag updates and audit entries are committed together.
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Resolved from the container on first access and kept for the life of this object.
        /// Read-only use of the class never resolves it.
        /// </summary>
        private IIdentAuditTrailLogger AuditTrailLogger
        {
            get
            {
                if (_auditTrailLogger == null)
                {
                    _auditTrailLogger = _container.Resolve<IIdentAuditTrailLogger>();
                }

                return _auditTrailLogger;
            }
        }

        /// <summary>
        /// Compares the stored system settings with the incoming ones for every section except
        /// report.
        /// </summary>
        private IEnumerable<RalsatraMessage> PopulateSystemSettingsChangeLog(SystemSettings newSettings)
        {
            var changeLog = new List<RalsatraMessage>();

            // Loads a fresh copy in its own unit of work, so the comparison is against what is
            // stored, not against the caller's object.
            SystemSettings currentSettings = GetSystemSettings();
            GetChangeLogs(newSettings, changeLog, currentSettings);
            return changeLog;
        }

        /// <summary>
        /// Appends section messages in a fixed order: worklist, calibration, user management,
        /// analysis, experiment, finish run. Both change-log builders share it. Each section on
        /// both objects is dereferenced, so a null section on either side throws
        /// NullReferenceException before anything is saved.
        /// </summary>
        private void GetChangeLogs(SystemSettings newSettings, List<RalsatraMessage> changeLog, SystemSettings currentSettings)
        {
            changeLog.AddRange(PopulateWorklistSettingsChangeLog(currentSettings.WorklistSystemSettings, newSettings.WorklistSystemSettings));
            changeLog.AddRange(PopulateCalibrationSettingsChangeLog(currentSettings.CalibrationSystemSettings, newSettings.CalibrationSystemSettings));
            changeLog.AddRange(PopulateUserManagementSettingsChangeLog(currentSettings.UserManagementSystemSettings, newSettings.UserManagementSystemSettings));
            changeLog.AddRange(PopulateAnalysisSettingsChangeLog(currentSettings.AnalysisSystemSettings, newSettings.AnalysisSystemSettings));
            changeLog.AddRange(PopulateExperimentSettingsChangeLog(currentSettings.ExperimentSystemSettings, newSettings.ExperimentSystemSettings));
            changeLog.AddRange(PopulateFinishRunSettingsChangeLog(currentSettings.FinishRunSystemSettings, newSettings.FinishRunSystemSettings));
        }

        /// <summary>
        /// Same as the one-argument builder, with report-image messages appended after all other
        /// sections.
        /// </summary>
        private IEnumerable<RalsatraMessage> PopulateSystemSettingsChangeLog(SystemSettings newSettings, string reportHeaderImageFileName, string reportConcludingImageFileName)
        {
            var changeLog = new List<RalsatraMessage>();
            SystemSettings currentSettings = GetSystemSettings();
            GetChangeLogs(newSettings, changeLog, currentSettings);
            // The stored and incoming report settings decide whether an image changed; the two
            // file names only supply the text of the entry.
            changeLog.AddRange(PopulateReportSettingsChangeLog(currentSettings.ReportSystemSettings, newSettings.ReportSystemSettings, reportHeaderImageFileName, reportConcludingImageFileName));

            return changeLog;
        }


        /// <summary>
        /// Bool fields are compared with !=, and the two string fields with an ordinal,
        /// case-sensitive comparison. Each differing field adds one message carrying the old value
        /// then the new value. Example: RequireLotNumberInClosedMode going from false to true adds
        /// one entry with arguments false and true.
        /// </summary>
        private IEnumerable<RalsatraMessage> PopulateWorklistSettingsChangeLog(WorklistSystemSettings currentWorklistSettings, WorklistSystemSettings newWorklistSettings)
        {
            var changeLog = new List<RalsatraMessage>();

            // The six Require flags come in user-defined-test and closed-mode pairs. Each pair is
            // compared separately because RequireMaterialNumber, RequireExpiryDate and
            // RequireLotNumber pick one of them by session mode.
            if (currentWorklistSettings.RequireMaterialNumberInUserDefinedTestMode != newWorklistSettings.RequireMaterialNumberInUserDefinedTestMode)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.WorklistSettingsChanged_RequireMaterialNumberInUserDefinedTestMode_adt,
                    currentWorklistSettings.RequireMaterialNumberInUserDefinedTestMode, newWorklistSettings.RequireMaterialNumberInUserDefinedTestMode));
            }

            if (currentWorklistSettings.RequireExpiryDateInUserDefinedTestMode != newWorklistSettings.RequireExpiryDateInUserDefinedTestMode)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.WorklistSettingsChanged_RequireExpirationDateInUserDefinedTestMode_adt,
                    currentWorklistSettings.RequireExpiryDateInUserDefinedTestMode, newWorklistSettings.RequireExpiryDateInUserDefinedTestMode));
            }

            if (currentWorklistSettings.RequireLotNumberInUserDefinedTestMode != newWorklistSettings.RequireLotNumberInUserDefinedTestMode)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.WorklistSettingsChanged_RequireLotNumberInUserDefinedTestMode_adt,
                    currentWorklistSettings.RequireLotNumberInUserDefinedTestMode, newWorklistSettings.RequireLotNumberInUserDefinedTestMode));
            }

            if (currentWorklistSettings.RequireMaterialNumberInClosedMode != newWorklistSettings.RequireMaterialNumberInClosedMode)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.WorklistSettingsChanged_RequireMaterialNumberInClosedMode_adt,
                    currentWorklistSettings.RequireMaterialNumberInClosedMode, newWorklistSettings.RequireMaterialNumberInClosedMode));
            }

            if (currentWorklistSettings.RequireExpiryDateInClosedMode != newWorklistSettings.RequireExpiryDateInClosedMode)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.WorklistSettingsChanged_RequireExpirationDateInClosedMode_adt,
                    currentWorklistSettings.RequireExpiryDateInClosedMode, newWorklistSettings.RequireExpiryDateInClosedMode));
            }

            if (currentWorklistSettings.RequireLotNumberInClosedMode != newWorklistSettings.RequireLotNumberInClosedMode)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.WorklistSettingsChanged_RequireLotNumberInClosedMode_adt,
                    currentWorklistSettings.RequireLotNumberInClosedMode, newWorklistSettings.RequireLotNumberInClosedMode));
            }

            // string.Compare treats two nulls as equal but null and "" as different, so a name
            // going from null to empty is logged. A change only in letter case, such as "Run" to
            // "run", is also logged here.
            if (string.Compare(currentWorklistSettings.FormatOfWorklistName, newWorklistSettings.FormatOfWorklistName, StringComparison.Ordinal) != 0)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.WorklistSettingsChanged_FormatOfWorklistName_adt,
                    currentWorklistSettings.FormatOfWorklistName, newWorklistSettings.FormatOfWorklistName));
            }

            if (string.Compare(currentWorklistSettings.UserDefinedWorklistName, newWorklistSettings.UserDefinedWorklistName, StringComparison.Ordinal) != 0)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.WorklistSettingsChanged_UserDefinedWorklistName_adt,
                    currentWorklistSettings.UserDefinedWorklistName, newWorklistSettings.UserDefinedWorklistName));
            }

            if (currentWorklistSettings.ShouldAllowDate != newWorklistSettings.ShouldAllowDate)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.WorklistSettingsChanged_ShouldAllowDate_adt,
                    currentWorklistSettings.ShouldAllowDate, newWorklistSettings.ShouldAllowDate));
            }

            if (currentWorklistSettings.ShouldAllowTime != newWorklistSettings.ShouldAllowTime)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.WorklistSettingsChanged_ShouldAllowTime_adt,
                    currentWorklistSettings.ShouldAllowTime, newWorklistSettings.ShouldAllowTime));
            }

            if (currentWorklistSettings.ShouldAllowOperator != newWorklistSettings.ShouldAllowOperator)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.WorklistSettingsChanged_ShouldAllowOperator_adt,
                    currentWorklistSettings.ShouldAllowOperator, newWorklistSettings.ShouldAllowOperator));
            }

            if (currentWorklistSettings.IsProcessingOfUnclearSampleAllowed != newWorklistSettings.IsProcessingOfUnclearSampleAllowed)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.WorklistSettingsChanged_ProcessUnclearSamples_adt,
                    currentWorklistSettings.IsProcessingOfUnclearSampleAllowed, newWorklistSettings.IsProcessingOfUnclearSampleAllowed));
            }

            if (currentWorklistSettings.EnableChecksumForLIMSImport != newWorklistSettings.EnableChecksumForLIMSImport)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.WorklistSettingsChanged_EnableCheckSumForLIMSImport_adt,
                    currentWorklistSettings.EnableChecksumForLIMSImport, newWorklistSettings.EnableChecksumForLIMSImport));
            }

            return changeLog;
        }


        /// <summary>
        /// Only one calibration field exists to compare. The list holds zero or one message.
        /// </summary>
        private IEnumerable<RalsatraMessage> PopulateCalibrationSettingsChangeLog(CalibrationSystemSettings currentCalibrationSettings, CalibrationSystemSettings newCalibrationSettings)
        {
            var changeLog = new List<RalsatraMessage>();
            if (currentCalibrationSettings.DisableUncalibratedCyclers != newCalibrationSettings.DisableUncalibratedCyclers)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.CalibrationSettingsChanged_DisableUncalibratedCyclers_adt, currentCalibrationSettings.DisableUncalibratedCyclers, newCalibrationSettings.DisableUncalibratedCyclers));
            }

            return changeLog;
        }

        /// <summary>
        /// The TimeSpan values are compared exactly but logged in units. The renewal span is logged
        /// in days, the auto-lock interval in minutes.
        /// </summary>
        private IEnumerable<RalsatraMessage> PopulateUserManagementSettingsChangeLog(UserManagementSystemSettings currentUserManagementSettings, UserManagementSystemSettings newUserManagementSettings)
        {
            var changeLog = new List<RalsatraMessage>();
            if (currentUserManagementSettings.PasswordRenewalTimeSpan != newUserManagementSettings.PasswordRenewalTimeSpan)
            {
                // Example: a renewal span changed from 30 to 90 days logs 30 and 90. A change of a
                // few hours logs fractional days such as 30 and 30.25.
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.UserSettingsChanged_PasswordRenewalTimeSpan_adt,
                    currentUserManagementSettings.PasswordRenewalTimeSpan.TotalDays, newUserManagementSettings.PasswordRenewalTimeSpan.TotalDays));
            }

            if (currentUserManagementSettings.AutoLockTimeInterval != newUserManagementSettings.AutoLockTimeInterval)
            {
                // Example: an interval changed from 15 to 5 minutes logs 15 and 5 as the old and
                // new minute values.
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.UserSettingsChanged_AutoLockTimeInterval_adt, currentUserManagementSettings.AutoLockTimeInterval.TotalMinutes, newUserManagementSettings.AutoLockTimeInterval.TotalMinutes));
            }

            if (currentUserManagementSettings.UseCLIACompliantPasswordRules != newUserManagementSettings.UseCLIACompliantPasswordRules)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.UserSettingsChanged_UseCLIACompliantPasswordRules_adt, currentUserManagementSettings.UseCLIACompliantPasswordRules, newUserManagementSettings.UseCLIACompliantPasswordRules));
            }

            return changeLog;
        }

        /// <summary>
        /// Compares the two analysis flags; each difference adds one message with the old and new
        /// bool.
        /// </summary>
        private IEnumerable<RalsatraMessage> PopulateAnalysisSettingsChangeLog(AnalysisSystemSettings currentAnalysisSettings, AnalysisSystemSettings newAnalysisSettings)
        {
            var changeLog = new List<RalsatraMessage>();
            if (currentAnalysisSettings.ShouldAllowIgnoreInvalidControls != newAnalysisSettings.ShouldAllowIgnoreInvalidControls)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.AnalysisSettingsChanged_ManualChangeOfAssay_adt,
                    currentAnalysisSettings.ShouldAllowIgnoreInvalidControls, newAnalysisSettings.ShouldAllowIgnoreInvalidControls));
            }

            if (currentAnalysisSettings.UserMustSignApprovalRelease != newAnalysisSettings.UserMustSignApprovalRelease)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.AnalysisSettingsChanged_SignApprovalRelease_adt,
                    currentAnalysisSettings.UserMustSignApprovalRelease, newAnalysisSettings.UserMustSignApprovalRelease));
            }

            return changeLog;
        }

        /// <summary>
        /// Compares the two finish-run flags. The list holds at most two messages.
        /// </summary>
        private IEnumerable<RalsatraMessage> PopulateFinishRunSettingsChangeLog(FinishRunSystemSettings currentFinishRunSettings, FinishRunSystemSettings newFinishRunSettings)
        {
            var changeLog = new List<RalsatraMessage>();
            if (currentFinishRunSettings.UserMustReleaseRun != newFinishRunSettings.UserMustReleaseRun)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.FinishRunSettingsChanged_ReleaseRun_adt,
                    currentFinishRunSettings.UserMustReleaseRun, newFinishRunSettings.UserMustReleaseRun));
            }

            if (currentFinishRunSettings.UserMustSignReleaseOfRun != newFinishRunSettings.UserMustSignReleaseOfRun)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.FinishRunSettingsChanged_SignRunRelease_adt,
                    currentFinishRunSettings.UserMustSignReleaseOfRun, newFinishRunSettings.UserMustSignReleaseOfRun));
            }

            return changeLog;
        }

        /// <summary>
        /// Only the stored image values decide whether an entry is written. The file-name arguments
        /// decide which message: an "changed" message naming the file, or a delete message with no
        /// arguments.
        /// </summary>
        private IEnumerable<RalsatraMessage> PopulateReportSettingsChangeLog(ReportSystemSettings currentReportSettings, ReportSystemSettings newReportSettings, string reportLogoFileName, string reportFooterImage)
        {
            var changeLog = new List<RalsatraMessage>();

            // The static string.Equals compares ordinally and treats two nulls as equal, so an
            // image going from null to "" still counts as a change.
            if (!string.Equals(currentReportSettings.ReportPageHeaderImage, newReportSettings.ReportPageHeaderImage))
            {
                // Example: header image changed and reportLogoFileName is "logo.png" gives the
                // changed message with "logo.png". If the image changed but the name is null or
                // "", the entry is the delete message instead.
                if (!string.IsNullOrEmpty(reportLogoFileName))
                {
                    changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.ReportSettingsChanged_ReportPageHeaderImage_adt, reportLogoFileName));
                }
                else
                {
                    changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.ReportSettingsChanged_ReportPageHeader_Delete));
                }
            }

            // The concluding image follows the same rule as the header, using reportFooterImage
            // for the message text.
            if (!string.Equals(currentReportSettings.ReportConcludingImage, newReportSettings.ReportConcludingImage))
            {
                if (!string.IsNullOrEmpty(reportFooterImage))
                {
                    changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.ReportSettingsChanged_ReportConcludingImage_adt, reportFooterImage));
                }
                else
                {
                    changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.ReportSettingsChanged_ReportConcludingDelete));
                }
            }

            return changeLog;
        }


        /// <summary>
        /// Bools compared with !=, the two strings ordinally and case-sensitively. Each difference
        /// adds one message with old then new value.
        /// </summary>
        private IEnumerable<RalsatraMessage> PopulateExperimentSettingsChangeLog(ExperimentSystemSettings currentExperimentSettings, ExperimentSystemSettings newExperimentSettings)
        {

            var changeLog = new List<RalsatraMessage>();
            if (currentExperimentSettings.ShouldUseWorklistName != newExperimentSettings.ShouldUseWorklistName)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.ExperimentSettingsChanged_UseWorkListName_adt,
                    currentExperimentSettings.ShouldUseWorklistName, newExperimentSettings.ShouldUseWorklistName));
            }

            if (currentExperimentSettings.ShouldSelectPattern != newExperimentSettings.ShouldSelectPattern)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.ExperimentSettingsChanged_SelectPattern_adt,
                    currentExperimentSettings.ShouldSelectPattern, newExperimentSettings.ShouldSelectPattern));
            }

            // As with the worklist names, null versus "" and case-only differences count as
            // changes here.
            if (string.Compare(currentExperimentSettings.GeneratedExperimentName, newExperimentSettings.GeneratedExperimentName, StringComparison.Ordinal) != 0)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.ExperimentSettingsChanged_GeneratedExperimentName_adt,
                    currentExperimentSettings.GeneratedExperimentName, newExperimentSettings.GeneratedExperimentName));
            }

            if (string.Compare(currentExperimentSettings.UserDefinedString, newExperimentSettings.UserDefinedString, StringComparison.Ordinal) != 0)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.ExperimentSettingsChanged_UserDefinedString_adt,
                    currentExperimentSettings.UserDefinedString, newExperimentSettings.UserDefinedString));
            }

            if (currentExperimentSettings.ShouldSelectShortNameForAssay != newExperimentSettings.ShouldSelectShortNameForAssay)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.ExperimentSettingsChanged_UseAssayShortName_adt,
                    currentExperimentSettings.ShouldSelectShortNameForAssay, newExperimentSettings.ShouldSelectShortNameForAssay));
            }

            if (currentExperimentSettings.ShouldSelectDate != newExperimentSettings.ShouldSelectDate)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.ExperimentSettingsChanged_UseDate_adt,
                    currentExperimentSettings.ShouldSelectDate, newExperimentSettings.ShouldSelectDate));
            }

            if (currentExperimentSettings.ShouldSelectTime != newExperimentSettings.ShouldSelectTime)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.ExperimentSettingsChanged_UseTime_adt,
                    currentExperimentSettings.ShouldSelectTime, newExperimentSettings.ShouldSelectTime));
            }

            if (currentExperimentSettings.ShouldSelectOperator != newExperimentSettings.ShouldSelectOperator)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.ExperimentSettingsChanged_UserOperatorName_adt,
                    currentExperimentSettings.ShouldSelectOperator, newExperimentSettings.ShouldSelectOperator));
            }

            return changeLog;
        }

        /// <summary>
        /// Shared by the local-settings path checks. Unlike the system-settings strings, the
        /// comparison here ignores letter case, so "C:\Data" to "c:\data" adds no entry.
        /// </summary>
        private void CheckSettings(string currentSettings, string newSettings, MessageKey messageId,
                                   List<RalsatraMessage> changeLog)
        {
            // OrdinalIgnoreCase still treats null and "" as different, so a path going from null
            // to empty is logged.
            if (string.Compare(currentSettings, newSettings, StringComparison.OrdinalIgnoreCase) != 0)
            {
                changeLog.Add(new RalsatraMessage(messageId, currentSettings, newSettings));
            }
        }

        /// <summary>
        /// Builds the local-settings log: every path through CheckSettings, then the flags and the
        /// two QIAsymphony paths again with their own messages.
        /// </summary>
        private IEnumerable<RalsatraMessage> PopulateLocalSettingsChangeLog(LocalSettings newSettings)
        {
            var changeLog = new List<RalsatraMessage>();

            // May create and commit the default row when none exists. The comparison then runs
            // against that row's empty paths.
            LocalSettings currentsettings = GetLocalSettings();

            CheckSettings(currentsettings.DefaultPathForSupportPackages, newSettings.DefaultPathForSupportPackages,
                LogMessages.MessageKeys.LocalSettingsChanged_SupportPackagesPath_adt, changeLog);

            CheckSettings(currentsettings.ReportFolder, newSettings.ReportFolder, LogMessages.MessageKeys.LocalSettingsChanged_ReportFolder_adt, changeLog);
            CheckSettings(currentsettings.LimsFolder, newSettings.LimsFolder, LogMessages.MessageKeys.LocalSettingsChanged_LimsFolder_adt, changeLog);
            CheckSettings(currentsettings.PathForAssayProfileDevelopment, newSettings.PathForAssayProfileDevelopment,
                LogMessages.MessageKeys.LocalSettingsChanged_AssayDevelopment_adt, changeLog);
            CheckSettings(currentsettings.PathForAssayProfileImport, newSettings.PathForAssayProfileImport,
                LogMessages.MessageKeys.LocalSettingsChanged_AssayImport_adt, changeLog);
            CheckSettings(currentsettings.PathForAssayProfileExport, newSettings.PathForAssayProfileExport,
                LogMessages.MessageKeys.LocalSettingsChanged_AssayExport_adt, changeLog);
            CheckSettings(currentsettings.PathForRetTemplateFiles, newSettings.PathForRetTemplateFiles,
                LogMessages.MessageKeys.LocalSettingsChanged_RetTemplatesPath_adt, changeLog);
            CheckSettings(currentsettings.PathForQutTemplateFiles, newSettings.PathForQutTemplateFiles,
                LogMessages.MessageKeys.LocalSettingsChanged_QutTemplatesPath_adt, changeLog);
            CheckSettings(currentsettings.PathForIdentWorklist, newSettings.PathForIdentWorklist, LogMessages.MessageKeys.LocalSettingsChanged_IdentWorklistsPath_adt, changeLog);
            CheckSettings(currentsettings.PathForQIAsymphonyWorklist, newSettings.PathForQIAsymphonyWorklist, LogMessages.MessageKeys.LocalSettingsChanged_QiaSymphonyWorklistPath_adt, changeLog);
            CheckSettings(currentsettings.PathForLimsWorklist, newSettings.PathForLimsWorklist, LogMessages.MessageKeys.LocalSettingsChanged_LimsWorklistPath_adt, changeLog);
            CheckSettings(currentsettings.PathForQIAsymphonySP, newSettings.PathForQIAsymphonySP, LogMessages.MessageKeys.LocalSettingsChanged_PathForQiasymphonySPResutFile, changeLog);
            CheckSettings(currentsettings.PathForQIAsymphonyWorklistsForAutoImport, newSettings.PathForQIAsymphonyWorklistsForAutoImport, LogMessages.MessageKeys.LocalSettingsChanged_QiaSymphonyASResultFilesPath_adt, changeLog);
            // The closed-mode and user-defined-test import paths report under the same message
            // key, so their two entries differ only by the values they carry. The export paths
            // below share a key the same way.
            CheckSettings(currentsettings.ExperimentImportPathForClosedMode, newSettings.ExperimentImportPathForClosedMode,
                LogMessages.MessageKeys.LocalSettingsChanged_ImportedExperimentsPath_adt, changeLog);
            CheckSettings(currentsettings.ExperimentImportPathForUDTMode, newSettings.ExperimentImportPathForUDTMode,
                LogMessages.MessageKeys.LocalSettingsChanged_ImportedExperimentsPath_adt, changeLog);
            CheckSettings(currentsettings.PathForExportedExperimentsForClosedMode, newSettings.PathForExportedExperimentsForClosedMode,
                LogMessages.MessageKeys.LocalSettingsChanged_ExportedExperimentsPath_adt, changeLog);
            CheckSettings(currentsettings.PathForExportedExperimentsForUDTMode, newSettings.PathForExportedExperimentsForUDTMode,
                LogMessages.MessageKeys.LocalSettingsChanged_ExportedExperimentsPath_adt, changeLog);
            CheckSettings(currentsettings.PathForReportProfiles, newSettings.PathForReportProfiles,
                LogMessages.MessageKeys.LocalSettingsChanged_ReportProfilesPath_adt, changeLog);
            CheckSettings(currentsettings.RexFilePathForAssayTesting, newSettings.RexFilePathForAssayTesting,
                LogMessages.MessageKeys.LocalSettingsChanged_RexFilePathForAssayTesting_adt, changeLog);

            // The flags and the two QIAsymphony paths that follow are compared with plain
            // equality, not through CheckSettings.
            if (currentsettings.ExportWorklistToLIMS != newSettings.ExportWorklistToLIMS)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.LocalSettingsChanged_ExportResultsToLIMS_adt,
                    currentsettings.ExportWorklistToLIMS, newSettings.ExportWorklistToLIMS));
            }

            if (currentsettings.ImportIdentWorklists != newSettings.ImportIdentWorklists)
            {
                // Most flag changes go through GetImportWorkListTypeChangedMessage, which passes a
                // fixed setting-name key as the first message argument followed by old and new
                // bool.
                changeLog.Add(GetImportWorkListTypeChangedMessage("sc_ImportIdentWorklist", currentsettings.ImportIdentWorklists, newSettings.ImportIdentWorklists));
            }

            if (currentsettings.ImportLimsWorklists != newSettings.ImportLimsWorklists)
            {
                changeLog.Add(GetImportWorkListTypeChangedMessage("sc_ImportLimsWorklist", currentsettings.ImportLimsWorklists, newSettings.ImportLimsWorklists));
            }

            if (currentsettings.ImportQIAsymphonyWorklists != newSettings.ImportQIAsymphonyWorklists)
            {
                changeLog.Add(GetImportWorkListTypeChangedMessage("sc_ImportQIAsymphonyWorklist", currentsettings.ImportQIAsymphonyWorklists, newSettings.ImportQIAsymphonyWorklists));
            }
            // This path was already compared case-insensitively at the CheckSettings call above.
            // Here string != compares ordinally, so a case-only change adds this entry alone, and
            // any other change adds both entries.
            if (currentsettings.PathForQIAsymphonySP != newSettings.PathForQIAsymphonySP)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.LocalSettingsChanged_ImportWorkListType_adt, "sc_MssageValuePathForQIAsymphonySP", currentsettings.PathForQIAsymphonySP, newSettings.PathForQIAsymphonySP));
            }
            // The auto-import path is handled the same way: checked once by CheckSettings and
            // again here under the import-worklist-type key with its own setting-name key.
            if (currentsettings.PathForQIAsymphonyWorklistsForAutoImport != newSettings.PathForQIAsymphonyWorklistsForAutoImport)
            {
                changeLog.Add(new RalsatraMessage(LogMessages.MessageKeys.LocalSettingsChanged_ImportWorkListType_adt, "sc_MessageValuePathForAutoImport", currentsettings.PathForQIAsymphonyWorklistsForAutoImport, newSettings.PathForQIAsymphonyWorklistsForAutoImport));
            }
            if (currentsettings.IgnoreErrorForMissingAssayProfile != newSettings.IgnoreErrorForMissingAssayProfile)
            {
                changeLog.Add(GetImportWorkListTypeChangedMessage("sc_MessageValuePassErrorForMissingAssay", currentsettings.IgnoreErrorForMissingAssayProfile, newSettings.IgnoreErrorForMissingAssayProfile));
            }
            if (currentsettings.AutoImportQIAsymphonyWorklists != newSettings.AutoImportQIAsymphonyWorklists)
            {
                changeLog.Add(GetImportWorkListTypeChangedMessage("sc_MessageValueAutoImportQiaSymphonyWorklist", currentsettings.AutoImportQIAsymphonyWorklists, newSettings.AutoImportQIAsymphonyWorklists));
            }
            if (currentsettings.ImportQIAsymphonySP != newSettings.ImportQIAsymphonySP)
            {
                changeLog.Add(GetImportWorkListTypeChangedMessage("sc_MessageValueImportQiasymphonySP", currentsettings.ImportQIAsymphonySP, newSettings.ImportQIAsymphonySP));
            }
            if (currentsettings.EnableImportForUnclearSamplesIds != newSettings.EnableImportForUnclearSamplesIds)
            {
                changeLog.Add(GetImportWorkListTypeChangedMessage("sc_MessageValueProcessUnclearsamples", currentsettings.EnableImportForUnclearSamplesIds, newSettings.EnableImportForUnclearSamplesIds));
            }
            return changeLog;
        }


        /// <summary>
        /// For each stored archive database, looks up the incoming entry with the same FriendlyName
        /// and logs only those whose searchable flag differs.
        /// </summary>
        private IEnumerable<RalsatraMessage> PopulateArchiveSettingsChangeLog(IEnumerable<ArchiveDatabase> changedSettings)
        {
            var changeLog = new List<RalsatraMessage>();

            // The two message objects serve as state labels. They are turned into strings and
            // passed as the old and new state arguments of each activation message.
            var activeMessage = new RalsatraMessage(LogMessages.MessageKeys.ArchiveSettingsChanged_Selected_adt);
            var inactiveMessage = new RalsatraMessage(LogMessages.MessageKeys.ArchiveSettingsChanged_Unselected_adt);
            // Loaded in a separate unit of work before SaveArchiveSettings applies anything, so
            // these are the stored flags.
            var currentSettings = this.GetArchiveSettings();

            // The loop walks the stored list, not the incoming one. Incoming entries with names
            // that match no stored database add nothing here.
            foreach (var loadedSetting in currentSettings)
            {
                bool isCurrentActive = loadedSetting.IsSearchable;
                // First throws InvalidOperationException when a stored database has no incoming
                // entry of the same name. That happens before the save opens its transaction, so
                // the caller must send an entry for every stored database.
                bool isChangedActive = changedSettings.Where(db => db.FriendlyName == loadedSetting.FriendlyName).First().IsSearchable;
                // Example: stored "A" is searchable and the incoming "A" is not. That adds one
                // entry with "A", the selected label and the unselected label. Equal flags add
                // nothing.
                if (isCurrentActive != isChangedActive)
                {
                    string currentSelectState = isCurrentActive ? activeMessage.ToString() : inactiveMessage.ToString();
                    string changeSelectState = isChangedActive ? activeMessage.ToString() : inactiveMessage.ToString();
                    var activationStatusMessage = new RalsatraMessage(LogMessages.MessageKeys.ArchiveSettingsChanged_ActivationsStatus_adt, loadedSetting.FriendlyName, currentSelectState, changeSelectState);
                    changeLog.Add(activationStatusMessage);
                }
            }

            return changeLog;
        }

        /// <summary>
        /// Builds a message under the import-worklist-type key with the given setting-name key
        /// followed by the old and new bool. Several unrelated local flags reuse it.
        /// </summary>
        private static RalsatraMessage GetImportWorkListTypeChangedMessage(string settingName, bool oldValue, bool newValue)
        {
            return new RalsatraMessage(LogMessages.MessageKeys.LocalSettingsChanged_ImportWorkListType_adt, settingName, oldValue, newValue);
        }


        /// <summary>
        /// Resolves the session controller and loads the worklist section on every read. The
        /// user-defined-test mode picks the UserDefinedTestMode flag; any other mode falls back to
        /// the closed-mode flag. RequireExpiryDate and RequireLotNumber below follow the same rule.
        /// </summary>
        public bool RequireMaterialNumber
        {
            get
            {
                if (_container.Resolve<ISessionController>().CurrentSession.Mode == ApplicationModes.UserDefinedTest)
                {
                    return GetWorklistSystemSettings().RequireMaterialNumberInUserDefinedTestMode;
                }
                else
                {
                    return GetWorklistSystemSettings().RequireMaterialNumberInClosedMode;
                }
            }
        }

        public bool RequireExpiryDate
        {
            get
            {
                if (_container.Resolve<ISessionController>().CurrentSession.Mode == ApplicationModes.UserDefinedTest)
                {
                    return GetWorklistSystemSettings().RequireExpiryDateInUserDefinedTestMode;
                }
                else
                {
                    return GetWorklistSystemSettings().RequireExpiryDateInClosedMode;
                }
            }
        }


        public bool RequireLotNumber
        {
            get
            {
                if (_container.Resolve<ISessionController>().CurrentSession.Mode == ApplicationModes.UserDefinedTest)
                {
                    return GetWorklistSystemSettings().RequireLotNumberInUserDefinedTestMode;
                }
                else
                {
                    return GetWorklistSystemSettings().RequireLotNumberInClosedMode;
                }
            }
        }


        /// <summary>
        /// From here on, each property loads one settings section through its typed getter and
        /// returns a single field. Repeated reads query the store each time, and a value saved in
        /// between is seen at once.
        /// </summary>
        public string FormatOfWorklistName
        {
            get
            {
                return GetWorklistSystemSettings().FormatOfWorklistName;
            }
        }

        public string UserDefinedWorklistName
        {
            get
            {
                return GetWorklistSystemSettings().UserDefinedWorklistName;
            }
        }

        public bool ShouldAllowDate
        {
            get
            {
                return GetWorklistSystemSettings().ShouldAllowDate;
            }
        }

        public bool ShouldAllowTime
        {
            get
            {
                return GetWorklistSystemSettings().ShouldAllowTime;
            }
        }

        public bool ShouldAllowOperator
        {
            get
            {
                return GetWorklistSystemSettings().ShouldAllowOperator;
            }
        }

        public bool IsProcessingOfUnclearSampleAllowed
        {
            get
            {
                return GetWorklistSystemSettings().IsProcessingOfUnclearSampleAllowed;
            }
        }

        public bool EnableChecksumForLIMSImport
        {
            get
            {
                return GetWorklistSystemSettings().EnableChecksumForLIMSImport;
            }
        }

        /// <summary>
        /// Read from the analysis section; every access opens a new unit of work.
        /// </summary>
        public bool ShouldAllowIgnoreInvalidControls
        {
            get
            {
                return GetAnalysisSystemSettings().ShouldAllowIgnoreInvalidControls;
            }
        }

        public bool UserMustSignApprovalRelease
        {
            get
            {
                return GetAnalysisSystemSettings().UserMustSignApprovalRelease;
            }
        }

        public bool DisableUncalibratedCyclers
        {
            get
            {
                return GetCalibrationSystemSettings().DisableUncalibratedCyclers;
            }
        }

        public string ReportPageHeaderImage
        {
            get
            {
                return GetReportSystemSettings().ReportPageHeaderImage;
            }
        }

        public string ReportConcludingImage
        {
            get
            {
                return GetReportSystemSettings().ReportConcludingImage;
            }
        }

        /// <summary>
        /// Returned as the stored TimeSpan; the day conversion happens only in the audit message.
        /// </summary>
        public TimeSpan PasswordRenewalTimeSpan
        {
            get
            {
                return GetUserManagementSystemSettings().PasswordRenewalTimeSpan;
            }
        }

        public TimeSpan AutoLockTimeInterval
        {
            get
            {
                return GetUserManagementSystemSettings().AutoLockTimeInterval;
            }
        }

        public bool UseCLIACompliantPasswordRules
        {
            get
            {
                return GetUserManagementSystemSettings().UseCLIACompliantPasswordRules;
            }
        }

        public bool ShouldUseWorklistName
        {
            get
            {
                return GetExperimentSystemSettings().ShouldUseWorklistName;
            }
        }

        public bool ShouldSelectPattern
        {
            get
            {
                return GetExperimentSystemSettings().ShouldSelectPattern;
            }
        }

        public string GeneratedExperimentName
        {
            get
            {
                return GetExperimentSystemSettings().GeneratedExperimentName;
            }
        }

        public string UserDefinedString
        {
            get
            {
                return GetExperimentSystemSettings().UserDefinedString;
            }
        }

        public bool ShouldSelectShortNameForAssay
        {
            get
            {
                return GetExperimentSystemSettings().ShouldSelectShortNameForAssay;
            }
        }

        public bool ShouldSelectDate
        {
            get
            {
                return GetExperimentSystemSettings().ShouldSelectDate;
            }
        }

        public bool ShouldSelectTime
        {
            get
            {
                return GetExperimentSystemSettings().ShouldSelectTime;
            }
        }

        public bool ShouldSelectOperator
        {
            get
            {
                return GetExperimentSystemSettings().ShouldSelectOperator;
            }
        }

        /// <summary>
        /// Local-settings properties go through GetLocalSettings. The first such read on an
        /// application with no row creates and commits one, and this path then reads as "".
        /// </summary>
        public string DefaultPathForSupportPackages
        {
            get
            {
                return GetLocalSettings().DefaultPathForSupportPackages;
            }
        }

        public string ReportFolder
        {
            get
            {
                return GetLocalSettings().ReportFolder;
            }
        }

        public string LimsFolder
        {
            get
            {
                return GetLocalSettings().LimsFolder;
            }
        }

        public string PathForAssayProfileDevelopment
        {
            get
            {
                return GetLocalSettings().PathForAssayProfileDevelopment;
            }
        }

        public string PathForAssayProfileImport
        {
            get
            {
                return GetLocalSettings().PathForAssayProfileImport;
            }
        }

        public string PathForAssayProfileExport
        {
            get
            {
                return GetLocalSettings().PathForAssayProfileExport;
            }
        }

        public string PathForRetTemplateFiles
        {
            get
            {
                return GetLocalSettings().PathForRetTemplateFiles;
            }
        }

        public string PathForQutTemplateFiles
        {
            get
            {
                return GetLocalSettings().PathForQutTemplateFiles;
            }
        }

        public string PathForIdentWorklist
        {
            get
            {
                return GetLocalSettings().PathForIdentWorklist;
            }
        }

        public string PathForQIAsymphonyWorklist
        {
            get
            {
                return GetLocalSettings().PathForQIAsymphonyWorklist;
            }
        }

        public string PathForLimsWorklist
        {
            get
            {
                return GetLocalSettings().PathForLimsWorklist;
            }
        }

        public string PathForQIAsymphonyWorklistsForAutoImport
        {
            get
            {
                return GetLocalSettings().PathForQIAsymphonyWorklistsForAutoImport;
            }
        }

        public string PathForQIAsymphonySP
        {
            get
            {
                return GetLocalSettings().PathForQIAsymphonySP;
            }
        }

        public string ExperimentImportPathForClosedMode
        {
            get
            {
                return GetLocalSettings().ExperimentImportPathForClosedMode;
            }
        }

        public string ExperimentImportPathForUDTMode
        {
            get
            {
                return GetLocalSettings().ExperimentImportPathForUDTMode;
            }
        }

        public string PathForExportedExperimentsForClosedMode
        {
            get
            {
                return GetLocalSettings().PathForExportedExperimentsForClosedMode;
            }
        }

        public string PathForExportedExperimentsForUDTMode
        {
            get
            {
                return GetLocalSettings().PathForExportedExperimentsForUDTMode;
            }
        }

        public string PathForReportProfiles
        {
            get
            {
                return GetLocalSettings().PathForReportProfiles;
            }
        }

        public string RexFilePathForAssayTesting
        {
            get
            {
                return GetLocalSettings().RexFilePathForAssayTesting;
            }
        }

        /// <summary>
        /// This flag and the next two are not set when the default row is created, so on a fresh
        /// row they hold LocalSettings' own defaults.
        /// </summary>
        public bool ImportIdentWorklists
        {
            get
            {
                return GetLocalSettings().ImportIdentWorklists;
            }
        }

        public bool ImportLimsWorklists
        {
            get
            {
                return GetLocalSettings().ImportLimsWorklists;
            }
        }

        public bool ImportQIAsymphonyWorklists
        {
            get
            {
                return GetLocalSettings().ImportQIAsymphonyWorklists;
            }
        }

        public bool AutoImportQIAsymphonyWorklists
        {
            get
            {
                return GetLocalSettings().AutoImportQIAsymphonyWorklists;
            }
        }

        public bool IgnoreErrorForMissingAssayProfile
        {
            get
            {
                return GetLocalSettings().IgnoreErrorForMissingAssayProfile;
            }
        }

        /// <summary>
        /// Declared virtual, unlike the other properties, so a derived class can override this one
        /// value.
        /// </summary>
        public virtual bool ExportWorklistToLIMS
        {
            get
            {
                return GetLocalSettings().ExportWorklistToLIMS;
            }
        }

        public bool UserMustReleaseRun
        {
            get
            {
                return GetFinishRunSystemSettings().UserMustReleaseRun;
            }
        }

        public bool UserMustSignReleaseOfRun
        {
            get
            {
                return GetFinishRunSystemSettings().UserMustSignReleaseOfRun;
            }
        }
    }
}
