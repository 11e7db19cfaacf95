/*
 * Code-behind for the user edit dialog that copies the two password boxes into the view model by
 * hand. On load it either empties the boxes for a new user or fills both boxes and the view model
 * with one fixed string for an existing user. Only after those writes does it attach the
 * PasswordChanged handlers. Each handler copies its box into a fresh PasswordWrapper, passes
 * _ignoreTextBoxTextChanged on as PasswordChanged, runs validation, and then sets the flag. Losing
 * focus clears the boxes, and key presses refresh the caps-lock state.
 */
namespace Ident.Configuration.Dialogs.UserManagement
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Diagnostics.CodeAnalysis;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    public partial class EditUserView : QiaViewBase, IEditUserView
    {
        #region Fields

        /// <summary>
        /// Holds false until a change handler has run; its value before that run is what the view
        /// model receives as PasswordChanged.
        /// </summary>
        private Boolean _ignoreTextBoxTextChanged;

        private SolidColorBrush _solidColorBrush;

        #endregion

        #region Constructor            

        /// <summary>
        /// Constructor of EditUserView
        /// </summary>
        public EditUserView()
        {
            this.InitializeComponent();
            // FindResource throws if the LightGreenSolidBrush key cannot be found.
            _solidColorBrush = (SolidColorBrush)FindResource(@"LightGreenSolidBrush");
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// A direct cast, so this yields null when no view model is set and throws if the view
        /// model is of another type.
        /// </summary>
        private EditUserViewModel LocalViewModel
        {
            get { return (EditUserViewModel)ViewModel; }
        }

        #endregion

        #region Event Handlers 

        #region LayoutRoot_Loaded

        private void EditUserView_LayoutRoot_Loaded(Object sender, RoutedEventArgs e)
        {
            if (LocalViewModel != null)
            {
                // For a new user, boxes and wrappers start empty, and UpdatePasswordProperties
                // refreshes the state derived from them.
                if (LocalViewModel.IsNewDialog)
                {
                    this.txtNewPassword.Password = string.Empty;
                    LocalViewModel.NewPassword = new PasswordWrapper();
                    LocalViewModel.ConfirmPassword = new PasswordWrapper();
                    LocalViewModel.UpdatePasswordProperties();
                }
                else
                {
                    // For an existing user, both boxes and both wrappers get the same string, so
                    // new and confirm match from the start.
                    _ignoreTextBoxTextChanged = false;
                    this.txtNewPassword.Password = @"Ralsatra1234ABCD";
                    _ignoreTextBoxTextChanged = false;
                    this.txtConfirmPassword.Password = @"Ralsatra1234ABCD";
                    LocalViewModel.NewPassword = new PasswordWrapper(@"Ralsatra1234ABCD");
                    LocalViewModel.ConfirmPassword = new PasswordWrapper(@"Ralsatra1234ABCD");
                }
            }

            // These handlers are attached after the writes above, so those writes are not copied
            // through them.
            this.txtNewPassword.PasswordChanged += TxtNewPassword_PasswordChanged; 
            this.txtConfirmPassword.PasswordChanged += TxtConfirmPassword_PasswordChanged; 
        }

        private void TxtNewPassword_LostFocus(Object sender, RoutedEventArgs e)
        {
            // After load, these writes raise PasswordChanged, which pushes the empty values into
            // the view model before UpdatePasswordProperties runs.
            txtNewPassword.Password = String.Empty;
            txtConfirmPassword.Password = String.Empty;
            LocalViewModel.UpdatePasswordProperties();
        }

        private void TxtConfirmPassword_LostFocus(Object sender, RoutedEventArgs e)
        {
            // Only the confirmation box is cleared here, and the new password is kept.
            txtConfirmPassword.Password = String.Empty;
            LocalViewModel.UpdatePasswordProperties();
        }

        private void TxtNewPassword_PasswordChanged(Object sender, RoutedEventArgs e)
        {
            // Password events can fire while no view model is assigned, and LocalViewModel would
            // then be null.
            if (ViewModel == null)
            {
                return;
            }

            LocalViewModel.NewPassword = new PasswordWrapper(txtNewPassword.Password);
			// The first change after the flag is reset reports false, and each later change
			// reports true, because the flag is set only after this line.
			LocalViewModel.PasswordChanged = _ignoreTextBoxTextChanged;
            LocalViewModel.CheckErrorsAndWarnings();
            _ignoreTextBoxTextChanged = true;
        }

        private void TxtConfirmPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            LocalViewModel.ConfirmPassword = new PasswordWrapper(txtConfirmPassword.Password);
            LocalViewModel.PasswordChanged = _ignoreTextBoxTextChanged;
            LocalViewModel.CheckErrorsAndWarnings();
            _ignoreTextBoxTextChanged = true;
        }
		#endregion LayoutRoot_Loaded

		#region ViewModel_FocusWindow

		protected override void OnAddAllViewModelHandlers(IViewModel newViewModel)
        {
            base.OnAddAllViewModelHandlers(newViewModel);
            // The subscription lets the view model ask for focus on the layout root, and the
            // caps-lock state is read once up front.
            LocalViewModel.FocusWindow += this.FocusWindowHandler;
            LocalViewModel.IsCapsLocked = Console.CapsLock;
        }

        private void FocusWindowHandler(Object sender, EventArgs e)
        {
            EditUserView_LayoutRoot.Focus();
        }

        #endregion ViewModel_FocusWindow

        private void EditUserView_LayoutRoot_KeyDown(Object sender, KeyEventArgs e)
        {
            // Caps lock is read again on every key press so the view model's flag follows the
            // keyboard state.
            LocalViewModel.IsCapsLocked = Console.CapsLock;
        }

        private void TextBox_TextChanged(Object sender, TextChangedEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            LocalViewModel.UpdatePasswordProperties();
        }

        #endregion
    }
}
