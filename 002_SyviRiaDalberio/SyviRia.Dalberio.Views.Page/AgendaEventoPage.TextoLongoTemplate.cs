/*
 * Builds in code the template for a long-text field that is shown either read-only or editable.
 * One grid holds both views in the same cell, and triggers on the templated parent's
 * BindingContext.IsReadOnly decide which one is visible. In the read-only view, a label shows the
 * text through a converter pulled from resources, while the editable view is an editor bound to
 * the same TextoLongo.
 */
using System;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page {
    public partial class AgendaEventoPage : ContentView, Interface.IAgendaEventoPage, IRMSPage {
        private Grid CreateTextoLongoTemplate() {
            var grid = new Grid();
            // A name scope per grid keeps the registered names local to each template instance, so
            // "StackLayout" and "Editor" can repeat across instances.
            var nameScope = new NameScope();
            NameScope.SetNameScope(grid, nameScope);

            var stackLayout = new StackLayout {
                StyleId = "StackLayout",
                Style = (Xamarin.Forms.Style)FindResource("StackLayoutStyle")
            };
            nameScope.RegisterName("StackLayout", stackLayout);
            // With this pair, the label stack is visible only when IsReadOnly matches "True".
            stackLayout.Triggers.Add(CreateReadOnlyTrigger(typeof(StackLayout), "False", false));
            stackLayout.Triggers.Add(CreateReadOnlyTrigger(typeof(StackLayout), "True", true));

            var label = new SOLRITRABaseLabel {
                LineBreakMode = LineBreakMode.WordWrap,
                Style = (Xamarin.Forms.Style)FindResource("LabelStyle")
            };
            label.SetBinding(Label.FormattedTextProperty,
                new TemplateBinding("BindingContext.TextoLongo", converter: (IValueConverter)FindResource("ConverterUrlTextToLink")));
            stackLayout.Children.Add(label);
            grid.Children.Add(stackLayout);

            // MaxLength caps input at 4000 characters, and AutoSize grows the editor as the text
            // changes.
            var editor = new SOLRITRAEditor {
                StyleId = "Editor",
                AutoSize = EditorAutoSizeOption.TextChanges,
                Keyboard = Keyboard.Text,
                MaxLength = 4000,
                MaxLines = -1
            };
            nameScope.RegisterName("Editor", editor);
            editor.SetDynamicResource(Editor.FontFamilyProperty, "FontFamilyStyle");
            editor.SetDynamicResource(Editor.FontSizeProperty, "FontSizeMedium");
            editor.SetBinding(Editor.TextProperty, new TemplateBinding("BindingContext.TextoLongo"));
            // This pair is the reverse of the stack's, so the editor is hidden while read-only and
            // shown otherwise.
            editor.Triggers.Add(CreateReadOnlyTrigger(typeof(SOLRITRAEditor), "True", false));
            editor.Triggers.Add(CreateReadOnlyTrigger(typeof(SOLRITRAEditor), "False", true));
            grid.Children.Add(editor);

            return grid;
        }

        /// <summary>
        /// The trigger compares IsReadOnly, read from the templated parent's BindingContext, with
        /// the given text, and sets IsVisible on a match.
        /// </summary>
        private DataTrigger CreateReadOnlyTrigger(Type targetType, string isReadOnly, bool isVisible) {
            var trigger = new DataTrigger(targetType) {
                Binding = new Binding("BindingContext.IsReadOnly", source: RelativeBindingSource.TemplatedParent),
                Value = isReadOnly
            };
            trigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = isVisible });
            return trigger;
        }

        /// <summary>
        /// Page resources win over application resources. A missing key returns null, and the
        /// callers' casts then pass on null.
        /// </summary>
        private object FindResource(string key) {
            if (Resources != null && Resources.TryGetValue(key, out object value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
