/*
 * Chooses an agenda item's ControlTemplate from its TypeItem: Responsavel items get the Aluno
 * template, Professor items the Professor template, and every other TypeItem the default one.
 */
using SyviRia.Dalberio.ViewModel.Item.Interface;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Helpers.Converter
{
    public class ConverterAgendaControlTemplate : IValueConverter
    {
        public ControlTemplate DefaultControlTemplate { get; set; }
        public ControlTemplate ProfessorControlTemplate { get; set; }
        public ControlTemplate AlunoControlTemplate { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing cast: a null value or a value of another type throws here instead of
            // falling back to the default template.
            var itemInterface = (TypeItem)value;

            switch (itemInterface)
            {
                case TypeItem.Responsavel:
                    return AlunoControlTemplate;
                case TypeItem.Professor:
                    return ProfessorControlTemplate;
            }

            return DefaultControlTemplate;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
