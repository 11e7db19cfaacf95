/*
 * View model for a modal dialog that asks the user to confirm removing a cycler. ShowDialog stores
 * the cycler and opens the dialog through the base class, returning the chosen MessageBoxResult.
 * While the dialog is open, the view can read SelectedCycler and the instrument limit from the
 * system constants service. The close command is enabled unless OK is pressed with no cycler set,
 * and executing it simply closes the dialog.
 */
using System;
using System.Windows;
using Unity;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Internationalization;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ident.Infrastructure.TransferObjects;
using Ident.Infrastructure;
using Ident.Infrastructure.Services;

namespace Ident.Configuration.Dialogs.CyclerManagement
{
    public class RemovalConfirmationViewModel : ModalDialogViewModelBase, IRemovalConfirmationViewModel
    {
        #region Member Variables
        private readonly ISystemConstantsService _systemConstantsService;
        private CyclerTO _selectedCycler;
        #endregion // Member Variables

        #region Constructor

        public RemovalConfirmationViewModel(
            IUnityContainer container,
            IDispatcher dispatcher,
            IComponentDispatcher componentDispatcher,
            ISystemConstantsService systemConstantsService)
            : base(container, dispatcher, componentDispatcher)
        {
            _systemConstantsService = systemConstantsService;

            // The dialog title comes from the localized language resources and is set once at
            // construction.
            base.DisplayName = LanguageResourceHandler.GetString(LanguageResourceIdentifier.RemovalConfirmationHeader);

        }

        #endregion // Constructor

        #region Properties

        public int MaximumNumberOfActivatedInstruments
        {
            get { return _systemConstantsService.MaximumNumberOfActivatedInstruments; }
        }

        public CyclerTO SelectedCycler 
        { 
            get { return _selectedCycler; } 
            private set { _selectedCycler = value; }
        }
        #endregion // Properties

        #region IRemovalConfirmationViewModel Members

        public MessageBoxResult ShowDialog(CyclerTO selectedCycler)
        {
            // A cycler is required; without one the dialog is not shown and
            // InvalidOperationException is thrown.
            if (null == selectedCycler)
            {
                throw new InvalidOperationException();
            }

            // Assigned before the dialog opens so that its content and the OK check in
            // OnCloseCommandCanExecute can see it.
            SelectedCycler = selectedCycler;

            return base.ShowModal();
        }



        #endregion // IRemovalConfirmationViewModel Members

        #region Private Methods

        /// <summary>
        /// Override for close behaviour.
        /// </summary>
        /// <param name="result">Cloasing result</param>
        protected override void OnCloseCommandExecute(MessageBoxResult result)
        {
            base.Close();  
        }

        protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
           // Only an OK result needs a cycler; any other result can always close.
           if ((MessageBoxResult.OK == result) && (null == this.SelectedCycler))
           {
               return false;
           }

           return true;
        }
        #endregion // Private Methods
    }
}
