using System.Collections.Generic;
using System.Text;
using Xceed.Wpf.DataGrid;

namespace Ident.Infrastructure.Utility
{
    /// <summary>
    /// Copies grid rows as text for the clipboard.
    /// </summary>
    public static class DataGridCopyUtility
    {
        /// <summary>
        /// The values of the listed columns (zero-based) of the selected row, each followed by a
        /// tab; empty when no row is selected.
        /// </summary>
        public static string CopySingleSelectedRow(DataGridControl grid, List<int> columnIndexes)
        {
            var text = new StringBuilder();
            object row = grid.SelectedItem;
            if (row == null)
            {
                return string.Empty;
            }

            foreach (int index in columnIndexes)
            {
                var column = grid.Columns[index] as Column;
                var property = column == null ? null : row.GetType().GetProperty(column.FieldName);
                text.Append(property == null ? null : property.GetValue(row)).Append('\t');
            }

            return text.ToString();
        }
    }
}
