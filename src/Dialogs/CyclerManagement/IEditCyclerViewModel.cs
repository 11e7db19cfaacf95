namespace Ident.Configuration.Dialogs.CyclerManagement
{
    using System.Windows;
    using Ident.Infrastructure.TransferObjects;
    using Ralsatra.ApplicationFramework.Presentation.Commands;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// Represents the interface for edit Cycler view model.
    /// </summary>
    public interface IEditCyclerViewModel : IViewModel
    {
        /// <summary>
        /// Displays the dialog box.
        /// </summary>
        /// <param name="selectedCycler">The selected Cycler.</param>
        /// <returns>
        /// A <see cref="System.Windows.MessageBoxResult"/>.
        /// </returns>
        MessageBoxResult ShowDialog(CyclerTO selectedCycler);

        /// <summary>
        /// Gets the close command.
        /// </summary>
        RalsatraParameterCommand<MessageBoxResult> CloseCommand { get; }

        /// <summary>
        /// Gets the selected Cycler.
        /// </summary>
        CyclerTO SelectedCycler { get; }
    }
}
