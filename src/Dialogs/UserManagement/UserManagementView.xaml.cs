/*
 * Code-behind for the user list view: besides loading the XAML it handles a routed copy command on
 * the registered-users grid, copying the current row's name, user-name and role cells to the
 * clipboard as text.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Ident.Configuration.UIFramework;
using Ident.Infrastructure.Utility;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Xceed.Wpf.DataGrid;
using Ralsatra.ApplicationFramework.Presentation.Utility;

namespace Ident.Configuration.Dialogs.UserManagement
{
    /// <summary>
    /// Interaction logic for UserManagementView.xaml
    /// </summary>
    public partial class UserManagementView : QiaViewBase, IUserManagementView
    {
        public UserManagementView()
        {
            InitializeComponent();
        }

		private void RegisteredUsersCopyCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = true;
			// Always enabled, and routing stops here so ancestor elements do not also handle this
			// copy.
			e.ContinueRouting = false;
		}

		private void RegisteredUsersCopyCommandExecuted(object sender, ExecutedRoutedEventArgs e)
		{
			// Nothing is copied unless the sender is a grid control with a current item.
			DataGridControl registeredUsersGridControl = sender as DataGridControl;
			if (registeredUsersGridControl != null)
			{
				//make sure we have a selected cell to copy from
				if (registeredUsersGridControl.CurrentItem != null)
				{
					var usersToCopy = string.Empty;
					// The column list fixes which cells are copied and in what order.
					var copiedRows = DataGridCopyUtility.CopySingleSelectedRow(registeredUsersGridControl, new List<int>
					{
						(int) UserManagementViewColumns.FirstName,
						(int) UserManagementViewColumns.LastName,
						(int) UserManagementViewColumns.UserName,
						(int) UserManagementViewColumns.Role
					});
					// Drops the final character of the copied text before it goes to the
					// clipboard.
					usersToCopy = copiedRows.Remove(copiedRows.Length - 1, 1);
					Clipboard.SetText(usersToCopy);
				}
			}
		}
	}
}
