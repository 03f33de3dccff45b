/*
 * Builds two control templates, one yielding a date picker and one a time picker, each styled from
 * shared font resources and bound to the templated control's binding context.
 */
using SyviRia.Dalberio.Extensions;
using SyviRia.Dalberio.Model.Model;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.Utils;

using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Page
{
    public partial class AgendaEventoPage : ContentView, IAgendaEventoPage, IRMSPage
    {
        private static ControlTemplate CreateDataPickerTemplate()
        {
            // The lambda runs each time the template is applied, so every templated control gets
            // its own picker.
            return new ControlTemplate(() =>
            {
                var datePicker = new DatePicker();
                // TemplateBinding resolves against the templated control, so the date reads and
                // writes its BindingContext.Data.
                datePicker.SetBinding(DatePicker.DateProperty, new TemplateBinding("BindingContext.Data"));
                // Dynamic resources are looked up by key and reapplied if the resource changes
                // later.
                datePicker.SetDynamicResource(DatePicker.FontFamilyProperty, "FontFamilyStyle");
                datePicker.SetDynamicResource(DatePicker.FontSizeProperty, "FontSizeMedium");
                return datePicker;
            });
        }

        private static ControlTemplate CreateHoraPickerTemplate()
        {
            return new ControlTemplate(() =>
            {
                var timePicker = new TimePicker();
                timePicker.SetDynamicResource(TimePicker.FontFamilyProperty, "FontFamilyStyle");
                timePicker.SetDynamicResource(TimePicker.FontSizeProperty, "FontSizeMedium");
                // Same pattern as the date template, with the time going to BindingContext.Hora.
                timePicker.SetBinding(TimePicker.TimeProperty, new TemplateBinding("BindingContext.Hora"));
                return timePicker;
            });
        }
    }
}
