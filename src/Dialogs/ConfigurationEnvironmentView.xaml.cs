/*
 * Code-behind of the outer configuration environment view; its constructor builds the controls
 * declared in the paired markup.
 */
using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Ident.Configuration.Dialogs
{
    /// <summary>
    /// Interaction logic for ConfigurationEnvironmentView.xaml
    /// </summary>
    public partial class ConfigurationEnvironmentView : QiaViewBase, IConfigurationEnvironmentView
    {
        public ConfigurationEnvironmentView()
        {
            this.InitializeComponent();
        }
    }
}
