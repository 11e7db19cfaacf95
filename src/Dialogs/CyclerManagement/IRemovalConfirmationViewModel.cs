namespace Ident.Configuration.Dialogs.CyclerManagement
{
    using System.Windows;
    using Ident.Infrastructure.TransferObjects;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// Represents the interface for removal confirmation view model.
    /// </summary>
    public interface IRemovalConfirmationViewModel : IViewModel
    {
        /// <summary>
        /// Displays the dialog box.
        /// </summary>
        /// <param name="selectedCycler">The selected Cycler.</param>
        /// <returns>
        /// A <see cref="System.Windows.MessageBoxResult"/>.
        /// </returns>
        MessageBoxResult ShowDialog(CyclerTO selectedCycler);
    }
}
