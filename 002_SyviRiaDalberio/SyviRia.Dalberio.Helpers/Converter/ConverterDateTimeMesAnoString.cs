/*
 * Formats a date as a localized month name, a slash and the four-digit year, with optional letter
 * casing named by the converter parameter. Convert checks that the value is a date and reads the
 * casing, MesDescricaoComAno joins the month text with the year and applies the casing, and
 * MesDescricao looks the month up through SOLRITRATranslator keys. Any other value, and any
 * exception, gives an empty string; ConvertBack throws.
 */
using SyviRia.Lib.Xamarin.Localization;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Helpers.Converter
{
    public class ConverterDateTimeMesAnoString : IValueConverter
    {
        /// <summary>
        /// Casing options named by the parameter text; Default keeps the translator's text
        /// unchanged.
        /// </summary>
        enum EduMesCharcase
        {
            Default,
            LowerCase,
            UpperCase
        }

        /// <summary>
        /// Numbered from 1 so a DateTime.Month value maps directly onto a member.
        /// </summary>
        enum EduMesEnum
        {
            Janeiro = 1,
            Fevereiro,
            Marco,
            Abril,
            Maio,
            Junho,
            Julho,
            Agosto,
            Setembro,
            Outubro,
            Novembro,
            Dezembro
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value != null)
                {
                    // A boxed DateTime? arrives as a plain DateTime, since a null one was already
                    // excluded above.
                    if (value is DateTime || value is DateTime?)
                    {
                        if (parameter != null)
                        {
                            // Case-sensitive; text matching no member, such as "upper", leaves
                            // parseCharCase at Default, while numeric text such as "2" selects
                            // UpperCase.
                            Enum.TryParse<EduMesCharcase>(parameter.ToString(), out EduMesCharcase parseCharCase);
                            return MesDescricaoComAno(System.Convert.ToDateTime(value), parseCharCase);
                        }
                        else
                        {
                            return MesDescricaoComAno(System.Convert.ToDateTime(value));
                        }
                    }
                }
                
                return string.Empty;
            }
            catch
            {
                // Any exception on the formatting path also becomes an empty string.
                return string.Empty;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        private string MesDescricaoComAno(DateTime data, EduMesCharcase charCaseMes = EduMesCharcase.Default)
        {
            // Example: Month 3 gives the SEduMarco translation, a slash and the year; LowerCase or
            // UpperCase then change the whole text, leaving the digits as they are.
            var texto = $"{MesDescricao(data)}/{data.Year}";


            switch (charCaseMes)
            {
                case EduMesCharcase.Default:
                    return texto;
                case EduMesCharcase.LowerCase:
                    // ToLower and ToUpper follow the current culture's casing rules.
                    return texto.ToLower();
                case EduMesCharcase.UpperCase:
                    return texto.ToUpper();
                default:
                    return texto;
            }
        }

        private string MesDescricao(DateTime data)
        {
            var mes = (int)data.Month;
            // The month number is turned into text and parsed back as the enum; DateTime.Month is
            // 1 to 12, so a named case always matches.
            switch ((EduMesEnum)Enum.Parse(typeof(EduMesEnum), mes.ToString()))
            {
                case EduMesEnum.Janeiro:
                    return SOLRITRATranslator.Instance["SEduJaneiro"];
                case EduMesEnum.Fevereiro:
                    return SOLRITRATranslator.Instance["SEduFevereiro"];
                case EduMesEnum.Marco:
                    return SOLRITRATranslator.Instance["SEduMarco"];
                case EduMesEnum.Abril:
                    return SOLRITRATranslator.Instance["SEduAbril"];
                case EduMesEnum.Maio:
                    return SOLRITRATranslator.Instance["SEduMaio"];
                case EduMesEnum.Junho:
                    return SOLRITRATranslator.Instance["SEduJunho"];
                case EduMesEnum.Julho:
                    return SOLRITRATranslator.Instance["SEduJulho"];
                case EduMesEnum.Agosto:
                    return SOLRITRATranslator.Instance["SEduAgosto"];
                case EduMesEnum.Setembro:
                    return SOLRITRATranslator.Instance["SEduSetembro"];
                case EduMesEnum.Outubro:
                    return SOLRITRATranslator.Instance["SEduOutubro"];
                case EduMesEnum.Novembro:
                    return SOLRITRATranslator.Instance["SEduNovembro"];
                case EduMesEnum.Dezembro:
                    return SOLRITRATranslator.Instance["SEduDezembro"];
                default:
                    return string.Empty;
            }
        }
    }
}
