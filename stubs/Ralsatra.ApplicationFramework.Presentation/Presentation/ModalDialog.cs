// Stand-in for the framework's modal dialogs and the association of view models with their
// views. A dialog shows its associated view in a WPF window and returns the result that its close
// command was given.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Ralsatra.ApplicationFramework.Foundation.Utility.Wrappers;
using Ralsatra.ApplicationFramework.Presentation.Commands;
using Ralsatra.ApplicationFramework.Presentation.Utility;
using Unity;

namespace Ralsatra.ApplicationFramework.Presentation.Utility
{
    /// <summary>
    /// Records which view shows which view-model class.
    /// </summary>
    public static class ViewAssociationExtensions
    {
        private static readonly Dictionary<Type, Type> viewTypes = new Dictionary<Type, Type>();

        public static void InjectAssociatedViewType<TViewModel, TView>(this IUnityContainer container)
        {
            lock (viewTypes)
            {
                viewTypes[typeof(TViewModel)] = typeof(TView);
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
    }
}

namespace Ralsatra.ApplicationFramework.Presentation.MVVM
{
    /// <summary>
    /// Base of the modal dialogs: ShowModal shows the associated view until the close command
    /// closes it, and returns the result the command was given. Validation results set from
    /// outside are shown on the fields while validation is active.
    /// </summary>
    public abstract class ModalDialogViewModelBase : ViewModelBase, IDataErrorInfo
    {
        private readonly Dictionary<object, ValidationResults> _externalResults = new Dictionary<object, ValidationResults>();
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

        public MessageBoxResult DialogResult
        {
            get { return (MessageBoxResult)_dialogResult; }
            set { _dialogResult = (int)value; }
        }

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
                if (!IsValidationActive())
                {
                    return null;
                }

                var result = _externalResults.Values.SelectMany(results => results).FirstOrDefault(r => r.Key == columnName);
                return result == null ? null : result.Message;
            }
        }

        public void SetExternalValidationResult(object source, ValidationResults results)
        {
            _externalResults[source] = results;
        }

        /// <summary>
        /// Shows the associated view in a modal window; the result is Cancel when the window is
        /// closed without the close command.
        /// </summary>
        public MessageBoxResult ShowModal()
        {
            DialogResult = MessageBoxResult.Cancel;
            var view = (MVVM.QiaViewBase)Activator.CreateInstance(ViewAssociationExtensions.GetAssociatedViewType(GetType()));
            view.ViewModel = this;
            _window = new Window
            {
                Content = view,
                Title = DisplayName,
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                Owner = Application.Current == null ? null : Application.Current.MainWindow
            };
            Activate();
            _window.ShowDialog();
            Deactivate();
            _window = null;
            return DialogResult;
        }

        public void Close()
        {
            if (_window != null)
            {
                _window.Close();
            }
        }

        protected virtual bool IsValidationActive()
        {
            return false;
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
            DialogResult = result;
            OnCloseCommandExecute(result);
        }
    }
}
