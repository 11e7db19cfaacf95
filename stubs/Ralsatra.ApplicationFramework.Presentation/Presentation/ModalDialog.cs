// Stand-in for the framework's modal dialogs and the association of view models with their
// views. A dialog shows its associated view in a WPF window, or through the IModalDialogPresenter
// registered in the container, and returns the result that its close command was given.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Ralsatra.ApplicationFramework.Foundation.Model;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Utility;
using Unity;

namespace Ralsatra.ApplicationFramework.Presentation.Utility
{
    /// <summary>
    /// Records which view shows which view-model class, and which preview view model presents
    /// an environment to the shell.
    /// </summary>
    public static class ViewAssociationExtensions
    {
        private static readonly Dictionary<Type, Type> viewTypes = new Dictionary<Type, Type>();
        private static readonly Dictionary<Type, Type> previewViewModelTypes = new Dictionary<Type, Type>();

        public static void InjectAssociatedViewType<TViewModel, TView>(this IUnityContainer container)
        {
            lock (viewTypes)
            {
                viewTypes[typeof(TViewModel)] = typeof(TView);
            }
        }

        public static void InjectAssociatedPreviewViewModelType<TViewModel, TPreviewViewModel>(this IUnityContainer container)
        {
            lock (previewViewModelTypes)
            {
                previewViewModelTypes[typeof(TViewModel)] = typeof(TPreviewViewModel);
            }
        }

        /// <summary>
        /// The view associated with the view model's class, or null.
        /// </summary>
        public static Type GetAssociatedViewType(Type viewModelType)
        {
            lock (viewTypes)
            {
                Type viewType;
                return viewTypes.TryGetValue(viewModelType, out viewType) ? viewType : null;
            }
        }

        public static Type GetAssociatedPreviewViewModelType(Type viewModelType)
        {
            lock (previewViewModelTypes)
            {
                Type previewType;
                return previewViewModelTypes.TryGetValue(viewModelType, out previewType) ? previewType : null;
            }
        }

        /// <summary>
        /// A new view of the class associated with the view model, showing it; null when none is.
        /// </summary>
        public static MVVM.QiaViewBase CreateAssociatedView(MVVM.IViewModel viewModel)
        {
            Type viewType = viewModel == null ? null : GetAssociatedViewType(viewModel.GetType());
            if (viewType == null)
            {
                return null;
            }

            var view = (MVVM.QiaViewBase)Activator.CreateInstance(viewType);
            view.ViewModel = viewModel;
            return view;
        }
    }

    /// <summary>
    /// Shows a view model through its associated view.
    /// </summary>
    public class AssociatedViewConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return ViewAssociationExtensions.CreateAssociatedView(value as MVVM.IViewModel);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}

namespace Ralsatra.ApplicationFramework.Presentation.MVVM
{
    /// <summary>
    /// Base of the modal dialogs: ShowModal shows the associated view until the close command
    /// closes it, and returns the result the command was given. Validation results set from
    /// outside are shown on the fields while validation is active.
    /// </summary>
    /// <summary>
    /// Shows a modal dialog until it is closed, where a WPF window is not to show it.
    /// </summary>
    public interface IModalDialogPresenter
    {
        void Show(ModalDialogViewModelBase dialog);
    }

    public abstract class ModalDialogViewModelBase : ViewModelBase, IDataErrorInfo
    {
        private readonly ExternalValidationResults _externalResults = new ExternalValidationResults();
        private Window _window;
        private int _dialogResult;

        protected ModalDialogViewModelBase(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher)
            : base(container)
        {
            Dispatcher = dispatcher;
            ComponentDispatcher = componentDispatcher;
            CloseCommand = new RalsatraParameterCommand<MessageBoxResult>(this, OnClose, OnCloseCommandCanExecute);
        }

        public RalsatraParameterCommand<MessageBoxResult> CloseCommand { get; private set; }

        /// <summary>
        /// Setting the result closes the dialog with it.
        /// </summary>
        public MessageBoxResult DialogResult
        {
            get
            {
                return (MessageBoxResult)_dialogResult;
            }

            set
            {
                _dialogResult = (int)value;
                Close();
            }
        }

        /// <summary>
        /// Raised when the dialog has finished its work and may have changed data.
        /// </summary>
        public event EventHandler DialogClosed;

        public string Error
        {
            get { return null; }
        }

        protected IDispatcher Dispatcher { get; private set; }

        protected IComponentDispatcher ComponentDispatcher { get; private set; }

        public string this[string columnName]
        {
            get
            {
                return IsValidationActive() ? _externalResults.MessageFor(this, columnName) : null;
            }
        }

        public void SetExternalValidationResult(object source, ValidationResults results)
        {
            _externalResults.Set(source, results);
        }

        /// <summary>
        /// True when the dialog's own [SelfValidation] rules and the outside results find nothing.
        /// </summary>
        public bool IsValid()
        {
            return _externalResults.Validate(this).IsValid;
        }

        /// <summary>
        /// Shows the associated view in a modal window; the result is Cancel when the window is
        /// closed without the close command.
        /// </summary>
        public MessageBoxResult ShowModal()
        {
            _dialogResult = (int)MessageBoxResult.Cancel;
            Activate();
            if (Container.IsRegistered<IModalDialogPresenter>())
            {
                Container.Resolve<IModalDialogPresenter>().Show(this);
            }
            else
            {
                ShowWindow();
            }

            Deactivate();
            return DialogResult;
        }

        /// <summary>
        /// Shows the associated view in a modal WPF window until it is closed.
        /// </summary>
        private void ShowWindow()
        {
            _window = new Window
            {
                Content = ViewAssociationExtensions.CreateAssociatedView(this),
                Title = DisplayName,
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                Owner = Application.Current == null ? null : Application.Current.MainWindow
            };
            _window.ShowDialog();
            _window = null;
        }

        public void Close()
        {
            var window = _window;
            _window = null;
            if (window != null)
            {
                window.Close();
            }
        }

        protected virtual bool IsValidationActive()
        {
            return false;
        }

        /// <summary>
        /// True when no input of the shown view failed its binding validation.
        /// </summary>
        protected bool IsViewValid()
        {
            return _window == null || !HasValidationError(_window);
        }

        protected void OnDialogClosed()
        {
            DialogClosed?.Invoke(this, EventArgs.Empty);
        }

        private static bool HasValidationError(DependencyObject element)
        {
            if (System.Windows.Controls.Validation.GetHasError(element))
            {
                return true;
            }

            return LogicalTreeHelper.GetChildren(element).OfType<DependencyObject>().Any(HasValidationError);
        }

        protected virtual void OnCloseCommandExecute(MessageBoxResult result)
        {
            Close();
        }

        protected virtual bool OnCloseCommandCanExecute(MessageBoxResult result)
        {
            return true;
        }

        private void OnClose(MessageBoxResult result)
        {
            _dialogResult = (int)result;
            OnCloseCommandExecute(result);
        }
    }
}
