using System;
using System.Globalization;
using System.Windows.Data;

namespace Ident.Controls.Converter
{
    /// <summary>
    /// Shows a next verification date as a short date, or nothing when there is none.
    /// </summary>
    public class NextCalibrationDateToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var date = value as DateTime?;
            return date.HasValue ? date.Value.ToString("d", culture) : string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
