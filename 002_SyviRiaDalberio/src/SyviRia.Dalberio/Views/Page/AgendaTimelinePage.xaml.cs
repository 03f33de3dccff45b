/*
 * Builds the item template for an agenda timeline: a stacked bold title label above a word-wrapped
 * body label whose formatted text goes through a converter and carries an expand behavior. Styles
 * and the converter come from FindStaticResource, which checks the view's own resources before the
 * application's.
 */
using SyviRia.Dalberio.Model.Model;
using SyviRia.Dalberio.Views.Behaviors;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page {
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class AgendaTimelinePage : global::Xamarin.Forms.ContentView, IAgendaTimelinePage, IRMSPage {

        private ControlTemplate CreateItemTemplate() {
            // The factory lambda runs each time the template is applied, so every item gets its
            // own layout, labels and behavior instance.
            return new ControlTemplate(() => {
                var layout = new StackLayout();
                // A missing key yields null here, which leaves the default style rather than
                // throwing.
                layout.Style = (global::Xamarin.Forms.Style)FindStaticResource("StackLayoutStyle");

                var lblTitulo = new SOLRITRABaseLabel();
                lblTitulo.LineBreakMode = LineBreakMode.WordWrap;
                lblTitulo.Style = (global::Xamarin.Forms.Style)FindStaticResource("LabelBoldStyle");
                // TemplateBinding reads Titulo from the templated parent's BindingContext, not the
                // label's own.
                lblTitulo.SetBinding(Label.TextProperty, new TemplateBinding("BindingContext.Titulo"));
                layout.Children.Add(lblTitulo);

                var lblTexto = new SOLRITRABaseLabel();
                lblTexto.LineBreakMode = LineBreakMode.WordWrap;
                lblTexto.Style = (global::Xamarin.Forms.Style)FindStaticResource("LabelStyle");
                lblTexto.SetBinding(Label.FormattedTextProperty,
                    new TemplateBinding("BindingContext.TextoLongo",
                        converter: (IValueConverter)FindStaticResource("ConverterUrlTextToLink")));

                var expandBehavior = new LabelExpandBehavior();
                expandBehavior.SetValue(LabelExpandBehavior.MaxSizeTextProperty, 70);
                lblTexto.Behaviors.Add(expandBehavior);
                layout.Children.Add(lblTexto);

                return layout;
            });
        }

        private object FindStaticResource(string key) {
            object value;
            // Local resources are checked first, so a key defined here shadows the same key at
            // application level.
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value;
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
