/*
 * Builds a control template whose only content is a numeric-keyboard Entry, styled from app
 * resources and bound to a number on the templated view's BindingContext.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.Helpers;
using Acr.UserDialogs;
using SyviRia.Dalberio.Views.Behaviors;

namespace SyviRia.Dalberio.Views.Page
{
    public partial class AgendaEventoPage : ContentView, IAgendaEventoPage, IRMSPage
    {
        #region Constructor


        #endregion

        #region Templates

        private ControlTemplate CriarTemplateEntradaNumerica()
        {
            // The factory runs each time the template is applied, so every templated view gets its
            // own Entry and behavior instance.
            return new ControlTemplate(() =>
            {
                var entry = new Entry
                {
                    Keyboard = Keyboard.Numeric
                };
                // Dynamic resources keep the font in step if these resource keys change later.
                entry.SetDynamicResource(Entry.FontFamilyProperty, "FontFamilyStyle");
                entry.SetDynamicResource(Entry.FontSizeProperty, "FontSizeMedium");
                // TemplateBinding resolves the path against the templated parent, not the Entry's
                // own BindingContext.
                entry.SetBinding(Entry.TextProperty, new TemplateBinding("BindingContext.Numero"));
                entry.Behaviors.Add(new EntryNumericBehavior());
                return entry;
            });
        }

        #endregion
    }
}
