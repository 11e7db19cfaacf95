/*
 * Code-behind for the assay profile management view. It loads the XAML-defined layout and handles
 * a copy command on the data grid, which puts the current row's chosen columns on the clipboard as
 * separator-delimited text.
 */
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;
using Ident.Infrastructure;
using Ident.Infrastructure.Utility;
using Xceed.Wpf.DataGrid;
using System.Windows;

namespace Ident.Configuration.Dialogs.AssayProfiles
{
    /// <summary>
    /// Interaction logic for AssayProfileManagementView.xaml
    /// </summary>
    public partial class AssayProfileManagementView : QiaViewBase, IAssayProfileManagementView
    {
        #region Constructors

        public AssayProfileManagementView()
        {
            this.InitializeComponent();
        }

        #endregion // Constructors

        #region Private methods
        /// <summary>
        /// Copy is always allowed, and stopping routing keeps ancestor elements from answering this
        /// query for the command.
        /// </summary>
        private void AssayProfileCopyCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
            e.ContinueRouting = false;
        }

        private void AssayProfileCopyCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // The handler expects to be attached to a DataGridControl, because the sender is used
            // as the grid without a fallback.
            DataGridControl dataGrid = sender as DataGridControl;

            // Nothing is copied when the grid has no current row.
            if (dataGrid.CurrentItem != null)
            {
                string copy = string.Empty;
                // only export columns Assay-Kit Name, State, TestID, Version, External ControlID
                copy = DataGridCopyUtility.CopySingleSelectedRow(dataGrid, new List<int> { 1, 2, 3, 4, 5 });
                // An empty result leaves the clipboard untouched; otherwise the trailing character
                // is dropped, so "A\tB\t" becomes "A\tB".
                if (copy.Length > 0)
                {
                    // omit last separator (i.e. tabulator)
                    Clipboard.SetText(copy.Remove(copy.Length - 1, 1));
                }
            }
        }


        #endregion
    }
}
