/*
 * Builds the configuration environment from two view models. The outer one holds a tab view model
 * and passes each life-cycle step (prepare, activate, deactivate, release) on to it. The tab view
 * model resolves five configuration screens from the container when it is constructed and wraps
 * each in a ConfigurationTab. It keeps one selected tab, and only that screen is activated or
 * deactivated as the selection or the environment's own activity changes. Startup steps run the
 * base first and then the children, while shutdown steps run the children first and then the base.
 */
namespace Ident.Configuration.Dialogs
{
    using System.Collections.Generic;
    using System.Linq;
    using Ident.Configuration.Dialogs.ApplicationSettings;
    using Ident.Configuration.Dialogs.ArchiveManagement;
    using Ident.Configuration.Dialogs.AssayProfiles;
    using Ident.Configuration.Dialogs.CyclerManagement;
    using Ident.Configuration.Dialogs.UserManagement;
    using Ident.Configuration.Resources;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Unity;

    /// <summary>
    /// The configuration environment that the shell shows: it holds the tabs of the configuration
    /// screens and passes its life cycle on to them.
    /// </summary>
    public interface IConfigurationEnvironmentViewModel : IViewModel
    {
        IConfigurationEnvironmentTabViewModel Tabs { get; }
    }

    /// <summary>
    /// The configuration screens as tabs.
    /// </summary>
    public interface IConfigurationEnvironmentTabViewModel : IViewModel
    {
        IList<ConfigurationTab> Tabs { get; }

        ConfigurationTab SelectedTab { get; set; }
    }

    public interface IConfigurationEnvironmentView
    {
    }

    public interface IConfigurationEnvironmentTabView
    {
    }

    /// <summary>
    /// One tab: its header, its screen, and whether the current user may open it.
    /// </summary>
    public class ConfigurationTab
    {
        public ConfigurationTab(string header, IViewModel screen)
        {
            Header = header;
            Screen = screen;
        }

        public string Header { get; private set; }

        public IViewModel Screen { get; private set; }

        public bool IsEnabled
        {
            // Read from the screen on every access rather than stored, so it always reflects the
            // screen's current answer.
            get { return Screen.UserCanActivate; }
        }
    }

    public class ConfigurationEnvironmentViewModel : ViewModelBase, IConfigurationEnvironmentViewModel
    {
        public ConfigurationEnvironmentViewModel(IUnityContainer container, IConfigurationEnvironmentTabViewModel tabs)
            : base(container)
        {
            Tabs = tabs;
            // The environment's title comes from the label resources, not from any of its tabs.
            DisplayName = Labels.ApplicationSettingsDialog_lbl;
        }

        public IConfigurationEnvironmentTabViewModel Tabs { get; private set; }

        protected override void OnPrepare()
        {
            // Base first, then the tabs: startup runs from parent to child.
            base.OnPrepare();
            Tabs.Prepare();
        }

        protected override void OnActivate()
        {
            base.OnActivate();
            Tabs.Activate();
        }

        protected override void OnDeactivate()
        {
            // Reverse order of OnActivate: the tabs are deactivated before the base, so children
            // stop before their parent.
            Tabs.Deactivate();
            base.OnDeactivate();
        }

        protected override void OnRelease()
        {
            // Tabs are released before the base so the children are torn down first.
            Tabs.Release();
            base.OnRelease();
        }
    }

    /// <summary>
    /// Resolves each screen once. Prepare prepares every screen; selecting a tab deactivates the
    /// screen left and activates the one chosen; Release reaches every screen.
    /// </summary>
    public class ConfigurationEnvironmentTabViewModel : ViewModelBase, IConfigurationEnvironmentTabViewModel
    {
        private ConfigurationTab selectedTab;

        public ConfigurationEnvironmentTabViewModel(IUnityContainer container)
            : base(container)
        {
            // List order is the order the tabs are shown and the order OnActivate scans for the
            // first enabled tab. Each tab keeps the instance resolved here for the view model's
            // lifetime.
            Tabs = new List<ConfigurationTab>
            {
                new ConfigurationTab(Labels.ApplicationSettingsTabItemHeader_ti, container.Resolve<IApplicationSettingsViewModel>()),
                new ConfigurationTab(Labels.AssayProfilesTabItemHeader_ti, container.Resolve<IAssayProfileManagementViewModel>()),
                new ConfigurationTab(Labels.CyclerManagementTabItemHeader_ti, container.Resolve<ICyclerManagementViewModel>()),
                new ConfigurationTab(Labels.UserManagementTabItemHeader_ti, container.Resolve<IUserManagementViewModel>()),
                new ConfigurationTab(Labels.ArchiveManagementTabItemHeader_ti, container.Resolve<IArchiveManagementViewModel>())
            };
        }

        public IList<ConfigurationTab> Tabs { get; private set; }

        public ConfigurationTab SelectedTab
        {
            get
            {
                return selectedTab;
            }

            set
            {
                // Re-setting the same tab does nothing, so it triggers no deactivate/activate pair
                // and no change notification.
                if (selectedTab == value)
                {
                    return;
                }

                // While the environment is inactive, a selection is only recorded; no screen is
                // activated or deactivated.
                if (selectedTab != null && IsActive)
                {
                    selectedTab.Screen.Deactivate();
                }

                selectedTab = value;
                // A null value clears the selection without activating anything.
                if (selectedTab != null && IsActive)
                {
                    selectedTab.Screen.Activate();
                }

                OnPropertyChanged(nameof(SelectedTab));
            }
        }

        protected override void OnPrepare()
        {
            base.OnPrepare();
            foreach (var tab in Tabs)
            {
                tab.Screen.Prepare();
            }

            // Announces Tabs after every screen is prepared, so bindings read the list once it is
            // ready.
            OnPropertyChanged(nameof(Tabs));
        }

        /// <summary>
        /// Opens the selected tab, or the first one the user may open.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            // On the first activation with, for example, tabs 0 and 1 disabled and tab 2 enabled,
            // tab 2 (cycler management) is selected. If no tab is enabled, FirstOrDefault gives
            // null and no screen is activated.
            if (selectedTab == null)
            {
                SelectedTab = Tabs.FirstOrDefault(tab => tab.IsEnabled);
            }
            else
            {
                // The remembered tab is activated directly, because assigning the same value to
                // SelectedTab would return early and activate nothing.
                selectedTab.Screen.Activate();
            }
        }

        protected override void OnDeactivate()
        {
            if (selectedTab != null)
            {
                selectedTab.Screen.Deactivate();
            }

            base.OnDeactivate();
        }

        protected override void OnRelease()
        {
            foreach (var tab in Tabs)
            {
                // Every screen is released, including ones never selected, because all of them
                // were prepared.
                tab.Screen.Release();
            }

            base.OnRelease();
        }
    }
}
