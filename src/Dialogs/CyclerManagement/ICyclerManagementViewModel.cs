namespace Ident.Configuration.Dialogs.CyclerManagement
{
    using Ident.Infrastructure.TransferObjects;
    using Ralsatra.ApplicationFramework.Foundation.Utility.Collections;
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Ralsatra.Theme.Utility;

    /// <summary>
    /// The view model of the cycler list.
    /// </summary>
    public interface ICyclerManagementViewModel : IViewModel
    {
        int MaximumNumberOfActivatedInstruments { get; }

        RalsatraObservableList<CyclerTO> ActivatedCyclers { get; }

        CyclerTO SelectedCycler { get; set; }

        string VerificationComment { get; }

        bool IsDistributionChannelVisible { get; }

        RalsatraObservableCollection<MessageItem> ValidationErrorMessages { get; }
    }

    /// <summary>
    /// The view of the cycler list.
    /// </summary>
    public interface ICyclerManagementView
    {
    }

    /// <summary>
    /// The view of the edit cycler dialog.
    /// </summary>
    public interface IEditCyclerView
    {
    }

    /// <summary>
    /// The view of the removal confirmation dialog.
    /// </summary>
    public interface IRemovalConfirmationView
    {
    }
}
