/*
 * Renders a timestamp as a short timeline label followed by three spaces: the translated "now"
 * text, the translated "yesterday" text, the time of day for today, or day and month for other
 * dates. The constructor flag decides whether the bound value is read as DateTimeOffset (the
 * default) or DateTime; both branches fill the same comparison fields, and the shared rules at the
 * end turn them into a label.
 */
using System;
using System.Globalization;
using SyviRia.Lib.Xamarin.Localization;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Helpers.Converter
{
    public class ConverterDateTimelineListView : IValueConverter
    {
        /// <summary>
        /// False unless set through the constructor; the parameterless constructor leaves it false,
        /// so DateTimeOffset input is expected.
        /// </summary>
        private readonly bool _useDateTime;
        public ConverterDateTimelineListView(bool useDateTime = false) => _useDateTime = useDateTime;
        public ConverterDateTimelineListView()
        {
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Trailing padding appended to every non-empty label and returned alone on failure.
            string _spacer = "   ";
            if (value == null)
            {
                return string.Empty;
            }

            try
            {
                bool result = false;
                int _minCompare = 0;
                int _dayCompare = 0, _hourCompare = 0;
                string dateNormal = string.Empty, hour = string.Empty;

                if (!_useDateTime)
                {
                    // Direct cast: a value of the other type throws and ends in the catch, giving
                    // just the spacer.
                    var dtValue = (DateTimeOffset)value;

                    if (dtValue == DateTimeOffset.MinValue)
                    {
                        return string.Empty;
                    }

                    // Shifted to the device's local time zone so day and hour comparisons follow
                    // the local clock.
                    var dataComparer = TimeZoneInfo.ConvertTime(dtValue, TimeZoneInfo.Local);
                    if (dataComparer.Equals(DateTime.MinValue))
                    {
                        return string.Empty;
                    }

                    // These take the Minutes and Hours components of the elapsed time, not totals,
                    // while the day count compares calendar dates. Example: 1 hour 5 minutes ago
                    // on the same date gives 5, 0 and 1.
                    _minCompare = (DateTimeOffset.Now - dataComparer).Minutes;
                    _dayCompare = (DateTimeOffset.Now.Date - dataComparer.Date).Days;
                    _hourCompare = (DateTimeOffset.Now - dataComparer).Hours;
                    // The slash in the custom format becomes the current culture's date separator.
                    dateNormal = dataComparer.ToString("dd/MM");
                    hour = dataComparer.Hour.ToString("00") + ":" + dataComparer.Minute.ToString("00");
                    result = true;
                }
                else
                {
                    var dateTime = (DateTime)value;
                    if (dateTime == DateTime.MinValue)
                    {
                        return string.Empty;
                    }

                    if (dateTime.Equals(DateTime.MinValue))
                    {
                        return string.Empty;

                    }
                    _minCompare = (DateTime.Now - dateTime).Minutes;
                    _dayCompare = (DateTime.Now.Date - dateTime.Date).Days;
                    _hourCompare = (DateTime.Now - dateTime).Hours;
                    dateNormal = dateTime.ToString("dd/MM");
                    hour = ((DateTime)value).Hour.ToString("00") + ":" + ((DateTime)value).Minute.ToString("00");
                    result = true;
                }

                if (result)
                {
                    // All three must be zero, e.g. 40 seconds ago; the day check keeps an entry
                    // exactly one day old, whose minute and hour components are also 0, out of
                    // this case.
                    if (_minCompare == 0 && _hourCompare == 0 && _dayCompare == 0)//Agora
                    {
                        return SOLRITRATranslator.Instance["SEduLabelAgora"] + _spacer;
                    }

                    // Yesterday: the previous calendar date, or the same date with an hour
                    // component larger than the current hour.
                    if (_dayCompare == 1 || (_dayCompare == 0 && DateTime.Now.Hour - _hourCompare < 0))//Ontem
                    {
                        return SOLRITRATranslator.Instance["SEduLabelOntem"] + _spacer;
                    }

                    // Otherwise the same date shows hour and minute, e.g. "09:05".
                    if (_dayCompare == 0)//hoje
                    {
                        return hour + _spacer;
                    }

                    // Two or more days back, or a date after today, shows day and month.
                    return dateNormal + _spacer;
                }

                return string.Empty;
            }
            catch
            {
                // Cast errors and other exceptions yield only the padding.
                return _spacer;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
