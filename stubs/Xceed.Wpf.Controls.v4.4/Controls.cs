// Stand-in for the Xceed WPF controls, as thin subclasses of WPF's own controls.
using System.Windows.Input;

namespace Xceed.Wpf.Controls
{
    /// <summary>
    /// A text box that takes digits only.
    /// </summary>
    public class NumericTextBox : System.Windows.Controls.TextBox
    {
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            e.Handled = !int.TryParse(e.Text, out _);
            base.OnPreviewTextInput(e);
        }
    }
}
