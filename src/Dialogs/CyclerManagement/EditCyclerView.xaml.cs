using Ralsatra.ApplicationFramework.Presentation.MVVM;

namespace Ident.Configuration.Dialogs.CyclerManagement
{
    /// <summary>
    /// Interaction logic for EditCyclerView.xaml
    /// </summary>
    public partial class EditCyclerView : QiaViewBase, IEditCyclerView
    {
        public EditCyclerView()
        {
            // Loads the content defined in the XAML file; without this call the dialog is empty.
            this.InitializeComponent();
        }
    }
}
