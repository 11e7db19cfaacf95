// Stand-in for the framework's value converters.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Data;

namespace Ralsatra.ApplicationFramework.Presentation.Converters
{
    /// <summary>
    /// Shows an enum value as the text of its Description attribute, or as its name.
    /// </summary>
    public class AttributedEnumValueToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return string.Empty;
            }

            var field = value.GetType().GetField(value.ToString());
            var description = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return description == null ? value.ToString() : description.Description;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
