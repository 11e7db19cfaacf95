/*
 * Code-behind for the cycler management view that handles a copy command on the cycler data grid.
 * When the command runs, the grid's selected cycler becomes one tab-separated line of name, serial
 * number, optical configuration, next verification date and state, which is placed on the
 * clipboard. The date and the state pass through converters, so the copied text follows the
 * current culture.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Ralsatra.ApplicationFramework.Foundation.Utility;
using Ralsatra.ApplicationFramework.Presentation.Converters;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ident.Controls.Converter;
using Ident.Infrastructure.TransferObjects;
using Xceed.Wpf.DataGrid;

namespace Ident.Configuration.Dialogs.CyclerManagement
{
    /// <summary>
    /// Interaction logic for CyclerManagementView.xaml
    /// </summary>
    public partial class CyclerManagementView : QiaViewBase, ICyclerManagementView
    {
        /// <summary>
        /// Fields are joined by tabs so the copied line pastes as separate columns in tab-aware
        /// targets.
        /// </summary>
        private const char COPYING_SEPERATOR = '\t';

        public CyclerManagementView()
        {
            this.InitializeComponent();
        }

        private void CyclerManagementCopyCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
            // The command is always enabled, and routing stops here so outer handlers do not
            // decide its state.
            e.ContinueRouting = false;
        }

        private void CyclerManagementCopyCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            DataGridControl dataControl = sender as DataGridControl;
            StringBuilder copyText = new StringBuilder();
            AttributedEnumValueToStringConverter enumConverter = new AttributedEnumValueToStringConverter();
            NextCalibrationDateToStringConverter dateConverter = new NextCalibrationDateToStringConverter();

            CyclerTO selectedCycler = dataControl.SelectedItem as CyclerTO;
            // Nothing is copied when no row is selected or the selected item is not a CyclerTO.
            if (selectedCycler != null)
            {
                copyText.Append(selectedCycler.CyclerName + COPYING_SEPERATOR);
                copyText.Append(selectedCycler.SerialNumber + COPYING_SEPERATOR);
                copyText.Append(selectedCycler.OpticalConfiguration + COPYING_SEPERATOR);
                string nextCalibrationDateString = dateConverter.Convert(selectedCycler.NextVerification, typeof(DateTime?), null, System.Globalization.CultureInfo.CurrentCulture) as string;
                copyText.Append(nextCalibrationDateString + COPYING_SEPERATOR);
                string cyclerStateString = enumConverter.Convert(selectedCycler.CyclerState, typeof(string), null, System.Globalization.CultureInfo.CurrentCulture) as string;
                // The state is the last field, so no separator follows it: five fields give four
                // tabs.
                copyText.Append(cyclerStateString);
                Clipboard.SetText(copyText.ToString());
            }
        }
    }
}
