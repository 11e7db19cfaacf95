/*
 * Code-behind for the archive grid view that handles a copy command. The command is allowed at any
 * time, and running it copies the grid's single selected row to the clipboard as text.
 */
namespace Ident.Configuration.Dialogs.ArchiveManagement
{
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Input;
    using Ident.Infrastructure.Utility;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Xceed.Wpf.DataGrid;

    /// <summary>
    /// Interaction logic for ArchiveManagementView.xaml
    /// </summary>
    public partial class ArchiveManagementView : QiaViewBase, IArchiveManagementView
    {
        public ArchiveManagementView()
        {
            this.InitializeComponent();
        }

        private void ArchiveCopyCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
            // Ends the CanExecute routing here, so no outer handler decides this copy command.
            e.ContinueRouting = false;
        }

        private void ArchiveCopyCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            string copyString = string.Empty;
            DataGridControl dataGrid = sender as DataGridControl;
            // Nothing is copied when the sender is not a grid or no row is selected.
            if (dataGrid != null && dataGrid.SelectedItem != null)
            {
                copyString = DataGridCopyUtility.CopySingleSelectedRow(
                    dataGrid,
                    new List<int>
                    {
                        1, //timeperiod
                        2  //issearchable
                    });

                // Drops the last character of the built text before copying. An empty result
                // leaves the clipboard as it was and keeps Remove from getting an index of -1.
                if (copyString.Length > 0)
                {
                    Clipboard.SetText(copyString.Remove(copyString.Length - 1, 1));
                }
            }
        }
    }
}
