// Stand-in for the Xceed data grid, as a thin subclass of WPF's own DataGrid: columns are bound
// to a field by name; a bool field shows as a check box.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/datagrid", "Xceed.Wpf.DataGrid")]

namespace Xceed.Wpf.DataGrid
{
    using System.Collections;

    /// <summary>
    /// A filtered view of a list that may change on another thread.
    /// </summary>
    public class DataGridCollectionView : ListCollectionView
    {
        public DataGridCollectionView(IList source)
            : base(source)
        {
            BindingOperations.EnableCollectionSynchronization(source, new object());
        }
    }

    /// <summary>
    /// Users add and delete no rows here.
    /// </summary>
    public class DataGridControl : System.Windows.Controls.DataGrid
    {
        public DataGridControl()
        {
            CanUserAddRows = false;
            CanUserDeleteRows = false;
        }

        public bool AutoCreateColumns
        {
            get { return AutoGenerateColumns; }
            set { AutoGenerateColumns = value; }
        }
    }

    /// <summary>
    /// A column that shows the field named by FieldName.
    /// </summary>
    public class Column : DataGridBoundColumn
    {
        private string _fieldName;

        public string FieldName
        {
            get
            {
                return _fieldName;
            }

            set
            {
                _fieldName = value;
                Binding = new Binding(value);
            }
        }

        public bool IsMainColumn { get; set; }

        public object Title
        {
            get { return Header; }
            set { Header = value; }
        }

        public bool ReadOnly
        {
            get { return IsReadOnly; }
            set { IsReadOnly = value; }
        }

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            return Generate(dataItem, false);
        }

        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            return Generate(dataItem, true);
        }

        private FrameworkElement Generate(object dataItem, bool editing)
        {
            var property = dataItem == null ? null : dataItem.GetType().GetProperty(FieldName);
            if (property != null && property.PropertyType == typeof(bool))
            {
                var checkBox = new CheckBox { IsEnabled = editing || !IsReadOnly };
                checkBox.SetBinding(ToggleButton.IsCheckedProperty, Binding);
                return checkBox;
            }

            if (editing)
            {
                var textBox = new TextBox();
                textBox.SetBinding(TextBox.TextProperty, Binding);
                return textBox;
            }

            var textBlock = new TextBlock();
            textBlock.SetBinding(TextBlock.TextProperty, Binding);
            return textBlock;
        }
    }
}
