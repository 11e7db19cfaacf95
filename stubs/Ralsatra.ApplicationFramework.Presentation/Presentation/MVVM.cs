// Stand-in for the framework's MVVM base types. The view model base holds no WPF type; the view
// base is a WPF user control whose data context is its view model.
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Ralsatra.ApplicationFramework.Foundation.Logging;
using Unity;

namespace Ralsatra.ApplicationFramework.Presentation.MVVM
{
    /// <summary>
    /// A view model that the host prepares, activates and releases.
    /// </summary>
    public interface IViewModel : INotifyPropertyChanged
    {
        string DisplayName { get; }

        bool UserCanActivate { get; }

        bool IsActive { get; }

        void Prepare();

        void Activate();

        void Deactivate();

        void Release();
    }

    /// <summary>
    /// Base of the view models: the container, the display name, the activation gate and the
    /// life cycle that the host drives.
    /// </summary>
    public abstract class ViewModelBase : IViewModel
    {
        private string _displayName;
        private bool _userCanActivate = true;

        protected ViewModelBase(IUnityContainer container)
        {
            Container = container;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string DisplayName
        {
            get { return _displayName; }
            protected set
            {
                _displayName = value;
                OnPropertyChanged(nameof(DisplayName));
            }
        }

        public bool UserCanActivate
        {
            get { return _userCanActivate; }
            protected set
            {
                _userCanActivate = value;
                OnPropertyChanged(nameof(UserCanActivate));
            }
        }

        public bool IsActive { get; private set; }

        protected IUnityContainer Container { get; private set; }

        public void Prepare()
        {
            OnPrepare();
        }

        /// <summary>
        /// Activates the view model when the current user may.
        /// </summary>
        public void Activate()
        {
            if (UserCanActivate)
            {
                IsActive = true;
                OnActivate();
            }
        }

        public void Deactivate()
        {
            IsActive = false;
            OnDeactivate();
        }

        public void Release()
        {
            OnRelease();
        }

        protected virtual void OnPrepare()
        {
        }

        protected virtual void OnActivate()
        {
        }

        protected virtual void OnDeactivate()
        {
        }

        protected virtual void OnRelease()
        {
        }

        protected virtual void ReevaluateCommandsCanExecute()
        {
        }

        protected IRalsatraLoggerFacade GetLogger()
        {
            return Container.Resolve<IRalsatraLoggerFacade>();
        }

        protected void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Base of the views: a user control that shows its view model. Setting the view model makes
    /// it the data context, then lets the view attach its handlers to it.
    /// </summary>
    public class QiaViewBase : UserControl
    {
        public IViewModel ViewModel
        {
            get
            {
                return DataContext as IViewModel;
            }

            set
            {
                DataContext = value;
                OnAddAllViewModelHandlers(value);
            }
        }

        protected virtual void OnAddAllViewModelHandlers(IViewModel newViewModel)
        {
        }
    }
}
