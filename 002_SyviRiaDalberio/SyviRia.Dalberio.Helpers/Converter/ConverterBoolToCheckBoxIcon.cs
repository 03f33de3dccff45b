/*
 * Maps a bool to a checkbox glyph from SOLRITRALabelIcons: true gives CheckBox, false gives
 * UnCheckBox.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using SyviRia.Lib.Xamarin.Forms.View.Controls;

namespace SyviRia.Dalberio.Helpers.Converter
{
    public class ConverterBoolToCheckBoxIcon : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Starting from the unchecked glyph means null or any non-bool value also renders as
            // an empty checkbox.
            string icon = SOLRITRALabelIcons.UnCheckBox;

            if (value is bool isChecked)
            {
                if (isChecked)
                {
                    icon = SOLRITRALabelIcons.CheckBox;
                }
                else
                {
                    icon = SOLRITRALabelIcons.UnCheckBox;
                }
            }
            return icon;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
