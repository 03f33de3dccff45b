/*
 * Turns plain text into a FormattedString whose URL-like parts become blue, tappable spans.
 * SplitText cuts the text into alternating plain and link sections by regex, and CreateSpan builds
 * one span per section. CreateUri turns each link into an absolute Uri, which the shared command
 * opens through Launcher.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Helpers.Converter
{
    public class ConverterUrlTextToLink : IValueConverter
    {
        /// <summary>
        /// One command instance is shared by every link span; the Uri it opens comes from the
        /// CommandParameter set on each tap recognizer.
        /// </summary>
        private readonly ICommand _navigationCommand = new Command<Uri>(async uri => await Launcher.OpenAsync(uri));
        /// <summary>
        /// Matches an optional scheme, dotted name parts, and a dot or colon followed by word
        /// characters (such as ".com" or ":8080"). After that it matches optional path, query or
        /// fragment segments.
        /// </summary>
        private const string LinkPattern = "([\\w+]+\\:\\/\\/)?([\\w\\d-]+\\.)*[\\w-]+[\\.\\:]\\w+([\\/\\?\\=\\&\\#.]?[\\w-]+)*\\/?";

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            
            if (value is string rawString && !string.IsNullOrEmpty(rawString))
            {
                var fs = new FormattedString();

                foreach (var item in SplitText(rawString))
                {
                    fs.Spans.Add(CreateSpan(item));
                }

                return fs;
            }

            return value;
        }

        private Span CreateSpan(StringSection item)
        {
            var span = new Span { Text = item.Text };
            var uri = CreateUri(item.Link);

            if (string.IsNullOrEmpty(item.Link) || uri is null)
            {
                return span;
            }
                
            span.GestureRecognizers.Add(new TapGestureRecognizer { Command = _navigationCommand, CommandParameter = uri});
            span.TextColor = Color.Blue;
            return span;
        }

        private IEnumerable<StringSection> SplitText(string rawText)
        {
            var sections = new List<StringSection>();
            MatchCollection matches = Regex.Matches(rawText, LinkPattern);
            int lastStart = 0;
            foreach (Match match in matches)
            {
                if (match.Index > lastStart)
                {
                    sections.Add(new StringSection { Text = rawText.Substring(lastStart, match.Index - lastStart) });
                }
                sections.Add(new StringSection { Text = match.Value.Trim(), Link = match.Value.Trim() });
                lastStart = match.Index + match.Length;
            }
            if (lastStart < rawText.Length) {
                sections.Add(new StringSection { Text = rawText.Substring(lastStart) });
            }
            return sections;
        }

        private Uri CreateUri(string link)
        {
            if (string.IsNullOrEmpty(link))
            {
                return null;
            }

            if (!link.Contains("://"))
            {
                link = "http://" + link;
            }
            if (Uri.TryCreate(link, UriKind.Absolute, out Uri uri))
            {
                return uri;
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return new NotImplementedException();
        }
    }
}
