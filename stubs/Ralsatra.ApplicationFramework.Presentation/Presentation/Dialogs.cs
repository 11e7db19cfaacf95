// Stand-in for the framework's dialogs: message boxes and the file and folder choosers of WPF.
using System.Windows;
using Microsoft.Win32;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs
{
    public interface IConfirmationDialogViewModel
    {
        MessageBoxResult ShowConfirmation(RalsatraMessageBase message, string caption);
    }

    public interface IErrorDialogViewModel
    {
        void ShowError(RalsatraMessageBase message, string caption);

        void ShowError(RalsatraMessageBase message, string caption, bool isModal);
    }

    public interface IInformationDialogViewModel
    {
        void ShowInformation(RalsatraMessageBase message, string caption);
    }

    /// <summary>
    /// Shows the framework's messages in WPF message boxes.
    /// </summary>
    public class MessageBoxDialogViewModel : IConfirmationDialogViewModel, IErrorDialogViewModel, IInformationDialogViewModel
    {
        public MessageBoxResult ShowConfirmation(RalsatraMessageBase message, string caption)
        {
            return MessageBox.Show(message.ToStringUI(), caption, MessageBoxButton.OKCancel, MessageBoxImage.Question);
        }

        public void ShowError(RalsatraMessageBase message, string caption)
        {
            MessageBox.Show(message.ToStringUI(), caption, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// Message boxes are always modal here.
        /// </summary>
        public void ShowError(RalsatraMessageBase message, string caption, bool isModal)
        {
            ShowError(message, caption);
        }

        public void ShowInformation(RalsatraMessageBase message, string caption)
        {
            MessageBox.Show(message.ToStringUI(), caption, MessageBoxButton.OK, MessageBoxImage.Information);
        }
    }
}

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Progress
{
    public interface IBusyDialogViewModel
    {
        void Show(string message);

        void Close();
    }

    /// <summary>
    /// Shows a small window with the message while work goes on.
    /// </summary>
    public class BusyDialogViewModel : IBusyDialogViewModel
    {
        private Window _window;

        public void Show(string message)
        {
            Close();
            _window = new Window { Content = message, SizeToContent = SizeToContent.WidthAndHeight, WindowStyle = WindowStyle.ToolWindow };
            _window.Show();
        }

        public void Close()
        {
            if (_window != null)
            {
                _window.Close();
                _window = null;
            }
        }
    }
}

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Files
{
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Presentation.Events;

    /// <summary>
    /// Published while a file dialog closes on a chosen path; a subscriber that finds the path
    /// unusable keeps the dialog open.
    /// </summary>
    public class ValidateFileDialogSelectedPathEventArgs
    {
        public ValidateFileDialogSelectedPathEventArgs(string path)
        {
            Path = path;
            IsPathValid = true;
        }

        public string Path { get; private set; }

        public bool IsPathValid { get; set; }
    }

    public class ValidateFileDialogSelectedPathEvent : CompositePresentationEvent<ValidateFileDialogSelectedPathEventArgs>
    {
    }

    public interface ISaveFileDialogViewModel
    {
        string SelectedPath { get; }

        MessageBoxResult ShowDialog(string caption, string initialPath, string filter, string defaultFileName);
    }

    public interface IOpenFileDialogViewModel
    {
        string SelectedPath { get; }

        MessageBoxResult ShowDialog(string caption, string initialPath, string filter);
    }

    public interface IFolderBrowserDialogViewModel
    {
        string SelectedPath { get; }

        MessageBoxResult ShowDialog(string caption, string initialPath);
    }

    /// <summary>
    /// Chooses a file or a folder with WPF's own dialogs.
    /// </summary>
    public class FileSystemDialogViewModel : IOpenFileDialogViewModel, IFolderBrowserDialogViewModel, ISaveFileDialogViewModel
    {
        private readonly IEventAggregator _eventAggregator;

        public FileSystemDialogViewModel(IEventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;
        }

        public string SelectedPath { get; private set; }

        /// <summary>
        /// The chosen file is offered to the ValidateFileDialogSelectedPathEvent subscribers before
        /// the dialog closes.
        /// </summary>
        public MessageBoxResult ShowDialog(string caption, string initialPath, string filter)
        {
            var dialog = new OpenFileDialog { Title = caption, InitialDirectory = initialPath, Filter = filter };
            dialog.FileOk += (sender, e) =>
            {
                var args = new ValidateFileDialogSelectedPathEventArgs(dialog.FileName);
                _eventAggregator.GetEvent<ValidateFileDialogSelectedPathEvent>().Publish(args);
                e.Cancel = !args.IsPathValid;
            };
            return Show(dialog.ShowDialog() == true, dialog.FileName);
        }

        public MessageBoxResult ShowDialog(string caption, string initialPath, string filter, string defaultFileName)
        {
            var dialog = new SaveFileDialog { Title = caption, InitialDirectory = initialPath, Filter = filter, FileName = defaultFileName };
            return Show(dialog.ShowDialog() == true, dialog.FileName);
        }

        public MessageBoxResult ShowDialog(string caption, string initialPath)
        {
            var dialog = new OpenFolderDialog { Title = caption, InitialDirectory = initialPath };
            return Show(dialog.ShowDialog() == true, dialog.FolderName);
        }

        private MessageBoxResult Show(bool chosen, string path)
        {
            if (!chosen)
            {
                return MessageBoxResult.Cancel;
            }

            SelectedPath = path;
            return MessageBoxResult.OK;
        }
    }
}

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs
{
    using Ralsatra.ApplicationFramework.Presentation.MVVM;
    using Unity;

    /// <summary>
    /// Presents an environment in the shell's selection by its display name.
    /// </summary>
    public class DefaultEnvironmentPreviewViewModel : ViewModelBase
    {
        private IViewModel _environment;

        public DefaultEnvironmentPreviewViewModel(IUnityContainer container)
            : base(container)
        {
        }

        public IViewModel Environment
        {
            get
            {
                return _environment;
            }

            set
            {
                _environment = value;
                OnPropertyChanged(nameof(Environment));
                OnPropertyChanged(nameof(Title));
            }
        }

        public string Title
        {
            get { return _environment == null ? null : _environment.DisplayName; }
        }
    }
}
