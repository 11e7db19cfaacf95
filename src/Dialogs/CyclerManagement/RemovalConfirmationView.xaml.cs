/*
 * Code-behind for the cycler removal confirmation view; its constructor only loads the
 * XAML-defined layout and adds no behaviour beyond its base class.
 */
using System.Windows.Controls;
using Ralsatra.ApplicationFramework.Presentation.MVVM;
using Ident.Infrastructure;
namespace Ident.Configuration.Dialogs.CyclerManagement
{
    /// <summary>
    /// Interaction logic for RemovalConfirmationView.xaml
    /// </summary>
    public partial class RemovalConfirmationView : QiaViewBase, IRemovalConfirmationView
    {
        #region Constructors

        public RemovalConfirmationView()
        {
            this.InitializeComponent();
        }

        #endregion // Constructors

    }
}
