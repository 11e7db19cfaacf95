/*
 * Code-behind of the configuration environment's tab strip view; its constructor builds the
 * controls declared in the paired markup.
 */
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Ident.Configuration.Dialogs
{
    /// <summary>
    /// Interaction logic for ConfigurationEnvironmentTabView.xaml
    /// </summary>
    public partial class ConfigurationEnvironmentTabView : QiaViewBase, IConfigurationEnvironmentTabView
    {
        public ConfigurationEnvironmentTabView()
        {
            this.InitializeComponent();
        }
    }
}
