/*
 * Code-behind for the application settings view: when either of two text boxes loses focus, its
 * handler reads the matching nullable int from the view model and writes it back as the box's
 * text, so the box shows the stored number rather than the raw typed text.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Xceed.Wpf.Controls;
using TextBox = System.Windows.Controls.TextBox;

namespace Ident.Configuration.Dialogs.ApplicationSettings
{
    /// <summary>
    /// Interaction logic for ApplicationSettingsView.xaml
    /// </summary>
    public partial class ApplicationSettingsView : QiaViewBase, IApplicationSettingsView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationSettingsView"/> class.
        /// </summary>
        public ApplicationSettingsView()
        {
            this.InitializeComponent();
        }

        private void TxtPwdRenewalTimespan_LostFocus(object sender, RoutedEventArgs e)
        {
            ApplicationSettingsViewModel viewModel = this.ViewModel as ApplicationSettingsViewModel;
            int? value = viewModel.PasswordRenewalInterval;
            // When the property is null, the typed text is left as it is; otherwise, for a stored
            // 30, the box is set to "30" whatever was typed.
            if (value.HasValue)
            {
                this.txtPwdRenewalTimespan.Text = value.ToString();
            }
        }

        private void TxtAutoLockTimeInterval_LostFocus(object sender, RoutedEventArgs e)
        {
            ApplicationSettingsViewModel viewModel = this.ViewModel as ApplicationSettingsViewModel;
            int? value = viewModel.AutoLockTimer;
            // Same rule as the password renewal handler, applied to the auto-lock timer.
            if (value.HasValue)
            {
                this.txtAutoLockTimeInterval.Text = value.ToString();
            }
        }
    }
}
