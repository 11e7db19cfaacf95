/*
 * Maps a Boolean bound value to a help topic name for WPF bindings, and supports only the forward
 * direction.
 */
namespace Ident.Configuration.Dialogs.UserManagement
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    /// <summary>
    /// Convertes EditUser.IsEditUserMode, True for Edit User Mode, False f or New User Mode
    /// </summary>
    [ValueConversion(typeof(bool), typeof(String))]
    public class EditUserModeToHelpTopicConverter : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            Object result = DependencyProperty.UnsetValue;

            // An unset source value is passed through as UnsetValue, so the binding falls back to
            // its own defaults instead of reaching the cast below.
            if (value != DependencyProperty.UnsetValue)
            {
                // True selects the change-password topic and false the create-new-user topic; a
                // value that is not a Boolean makes the cast throw.
                result = (Boolean)value ? @"TaskBarHelpIO_UM_HowUserChangePassword" : @"TaskBarHelpIO_UM_CreateNewUser";
            }

            return result;
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
