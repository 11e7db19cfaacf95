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

        public void ShowInformation(RalsatraMessageBase message, string caption)
        {
            MessageBox.Show(message.ToStringUI(), caption, MessageBoxButton.OK, MessageBoxImage.Information);
        }
    }
}

namespace Ralsatra.ApplicationFramework.Presentation.Dialogs.Files
{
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
    public class FileSystemDialogViewModel : IOpenFileDialogViewModel, IFolderBrowserDialogViewModel
    {
        public string SelectedPath { get; private set; }

        public MessageBoxResult ShowDialog(string caption, string initialPath, string filter)
        {
            var dialog = new OpenFileDialog { Title = caption, InitialDirectory = initialPath, Filter = filter };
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
