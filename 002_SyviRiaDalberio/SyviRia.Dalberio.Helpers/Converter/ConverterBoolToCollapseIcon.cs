/*
 * Maps a bool collapse flag to a chevron glyph from SOLRITRALabelIcons: true gives ChevronUp,
 * false gives ChevronDown.
 */
using System;
using System.Globalization;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Helpers.Converter
{
    public class ConverterBoolToCollapseIcon : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // ChevronDown is the starting value, so null or non-bool input shows the same glyph as
            // false.
            string icon = SOLRITRALabelIcons.ChevronDown;

            if (value is bool isCollapsed)
            {
                if (isCollapsed)
                {
                    icon = SOLRITRALabelIcons.ChevronUp;
                }
                else
                {
                    icon = SOLRITRALabelIcons.ChevronDown;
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
