/*
 * Builds the control template for a short-text field: a label showing BindingContext.TextoCurto
 * with URLs converted to links, and an editor bound to the same value. Data triggers on the
 * templated parent's BindingContext.IsReadOnly pick which one is visible: the label when it is
 * true, the editor when it is false. Styles and the converter come from this view's resources
 * first, then the application's.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Dalberio.Views.Page.Interface;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FormsStyle = Xamarin.Forms.Style;

namespace SyviRia.Dalberio.Views.Page {
	public partial class AgendaEventoPage : ContentView, IAgendaEventoPage, IRMSPage {
		
		private ControlTemplate CreateTextoCurtoTemplate () {
			return new ControlTemplate (() => {
				var stackLayout = new StackLayout {
					StyleId = "StackLayout",
					Style = (FormsStyle) GetResource ("StackLayoutStyle")
				};
				// The stack hides when IsReadOnly is false and shows when it is true. A value
				// matching neither trigger leaves the styled visibility unchanged.
				stackLayout.Triggers.Add (CreateReadOnlyTrigger (typeof (StackLayout), false, false));
				stackLayout.Triggers.Add (CreateReadOnlyTrigger (typeof (StackLayout), true, true));

				var label = new SOLRITRABaseLabel {
					LineBreakMode = LineBreakMode.WordWrap,
					Style = (FormsStyle) GetResource ("LabelStyle")
				};
				label.SetBinding (Label.FormattedTextProperty,
					new TemplateBinding ("BindingContext.TextoCurto", converter: (IValueConverter) GetResource ("ConverterUrlTextToLink")));
				stackLayout.Children.Add (label);

				var editor = new SOLRITRAEditor {
					StyleId = "Editor",
					AutoSize = EditorAutoSizeOption.TextChanges,
					Keyboard = Keyboard.Text,
					MaxLength = 100
				};
				editor.SetDynamicResource (Editor.FontFamilyProperty, "FontFamilyStyle");
				editor.SetDynamicResource (Editor.FontSizeProperty, "FontSizeMedium");
				editor.SetBinding (Editor.TextProperty, new TemplateBinding ("BindingContext.TextoCurto"));
				// These mirror the stack's triggers, so only one of the two overlapping children
				// shows.
				editor.Triggers.Add (CreateReadOnlyTrigger (typeof (SOLRITRAEditor), true, false));
				editor.Triggers.Add (CreateReadOnlyTrigger (typeof (SOLRITRAEditor), false, true));

				var grid = new Grid ();
				// Both children share the Grid's single default cell.
				grid.Children.Add (stackLayout);
				grid.Children.Add (editor);
				return grid;
			});
		}

		/// <summary>
		/// For example, (true, false) hides the target whenever the templated parent's
		/// BindingContext.IsReadOnly is true.
		/// </summary>
		private static DataTrigger CreateReadOnlyTrigger (Type targetType, bool isReadOnly, bool isVisible) {
			var trigger = new DataTrigger (targetType) {
				Binding = new Binding ("BindingContext.IsReadOnly", source: RelativeBindingSource.TemplatedParent),
				Value = isReadOnly
			};
			trigger.Setters.Add (new Setter { Property = VisualElement.IsVisibleProperty, Value = isVisible });
			return trigger;
		}

		private object GetResource (string key) {
			if (Resources != null && Resources.TryGetValue (key, out var value))
				return value;
			return Application.Current.Resources [key];
		}
	}
}
