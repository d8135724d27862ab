/*
 * Maps a bool to Visible or Collapsed, inverted when the converter parameter parses as true. It is
 * also a markup extension, so XAML can use it inline, and every use returns one shared instance.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace DralaDex.Converters
{
    internal class BooleanToVisibilityConverter : MarkupExtension, IValueConverter
    {
        // The converter is instancied as static, = singletone
        private static BooleanToVisibilityConverter _converter;

        #region IValueConverter Members

        /// <summary>
        /// Value true with parameter "True" gives Collapsed; false with no parameter gives
        /// Collapsed. A non-bool value throws InvalidCastException, and a parameter other than
        /// true/false throws FormatException.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            // Set the boolean value which will produce the convertion
            var invert = false;
            if (parameter != null)
                // If parameter is not null, parse it as boolean
                invert = Boolean.Parse(parameter.ToString());

            // Convert the real value itself as boolean and xor it to parameter
            if (((bool) value && !invert) || (!(bool) value && invert))
            {
                return Visibility.Visible;
            }
            else
            {
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// One-way only: returns null.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            return null;
        }

        #endregion

        #region MarkupExtension Members

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Converter is instanciated once
            if (_converter == null)
                _converter = new BooleanToVisibilityConverter();
            return _converter;
        }

        #endregion
    }
}
