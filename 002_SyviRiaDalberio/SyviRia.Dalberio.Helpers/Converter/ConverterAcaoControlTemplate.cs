/*
 * Picks the ControlTemplate for an agenda action input by mapping an AgendaTipoAcao value to one
 * of seven template properties set on the converter instance. Only the one-way direction is
 * supported; ConvertBack throws.
 */
using SyviRia.Dalberio.Model.EntityModel;
using Xamarin.Forms;
using System;
using System.Globalization;

namespace SyviRia.Dalberio.Helpers.Converter
{
    public class ConverterAcaoControlTemplate : IValueConverter
    {
        public ControlTemplate TextoCurtoControlTemplate { get; set; }
        public ControlTemplate TextoLongoControlTemplate { get; set; }
        public ControlTemplate DataControlTemplate { get; set; }
        public ControlTemplate HoraControlTemplate { get; set; }
        public ControlTemplate EmoticonControlTemplate { get; set; }
        public ControlTemplate NumeroControlTemplate { get; set; }
        public ControlTemplate SimNaoControlTemplate { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not an AgendaTipoAcao, including null, yields null instead of a
            // template.
            if (!(value is AgendaTipoAcao agendaAcao)) return null;

            switch (agendaAcao)
            {
                case AgendaTipoAcao.TextoCurto:
                    return TextoCurtoControlTemplate;
                case AgendaTipoAcao.TextoLongo:
                    return TextoLongoControlTemplate;
                case AgendaTipoAcao.Data:
                    return DataControlTemplate;
                case AgendaTipoAcao.Hora:
                    return HoraControlTemplate;
                case AgendaTipoAcao.Emoticon:
                    return EmoticonControlTemplate;
                case AgendaTipoAcao.Numero:
                    return NumeroControlTemplate;
                // YesOrNo is served by the SimNao template property.
                case AgendaTipoAcao.YesOrNo:
                    return SimNaoControlTemplate;
                // Enum values without a case here also give null, and so does any template
                // property left unset.
                default:
                    return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
