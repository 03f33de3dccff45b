/*
 * Builds the library-publication page from its XAML at run time and supplies a loader that builds
 * each group header in code. __InitComponentRuntime loads the XAML and fills the page field. The
 * header loader later reads that field through root as a binding source, so root must be set
 * before a header is built. Each header is a two-column grid: a bold title and a chevron icon that
 * flips up or down with the group's IsSelected value. Styles are looked up in the supplied parent
 * elements' resources first, then in the application's resources.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Lib.Xamarin.Forms.View.Pages;
using System.Collections.Generic;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Page
{
    using Style = Xamarin.Forms.Style;
    public partial class PublicacaoBibliotecaPage : SOLRITRAContentPage, Interface.IPublicacaoBibliotecaPage, IRMSPage
    {
		[global::System.CodeDom.Compiler.GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private global::SyviRia.Lib.Xamarin.Forms.View.Pages.SOLRITRAContentPage page;

		private void __InitComponentRuntime() {
			global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml (this, typeof(global::SyviRia.Dalberio.Views.Page.PublicacaoBibliotecaPage));
			// Resolves the element named page from the loaded XAML; header bindings use it as the
			// source for their text color.
			page = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SyviRia.Lib.Xamarin.Forms.View.Pages.SOLRITRAContentPage> (this, "page");
		}

		private sealed class GroupHeaderTemplateLoader {
			internal object[] parentValues;
			internal global::SyviRia.Dalberio.Views.Page.PublicacaoBibliotecaPage root;

			public GroupHeaderTemplateLoader () {}

			/// <summary>
			/// Returns a new grid with its own name scope on each call, so headers never share
			/// controls.
			/// </summary>
			internal object LoadDataTemplate () {
				var grid = new Grid {
					Margin = new Thickness (0),
					Padding = new Thickness (10),
					RowSpacing = 0,
					VerticalOptions = LayoutOptions.CenterAndExpand,
					RowDefinitions = { new RowDefinition { Height = new GridLength (30) }, },
					ColumnDefinitions = {
						new ColumnDefinition { Width = GridLength.Star },
						new ColumnDefinition { Width = GridLength.Auto },
					},
				};
				global::Xamarin.Forms.Internals.NameScope.SetNameScope (grid, new global::Xamarin.Forms.Internals.NameScope ());

				var title = new SOLRITRABaseLabel {
					Style = FindStyle ("LabelStyleBold"),
					VerticalOptions = LayoutOptions.CenterAndExpand,
					VerticalTextAlignment = TextAlignment.Center,
				};
				Grid.SetRow (title, 0);
				Grid.SetColumn (title, 0);
				title.SetBinding (Label.TextProperty, new TemplateBinding ("BindingContext.Titulo"));
				// The color comes from the page's BindingContext, not the group's, so all headers
				// from this loader share one menu color.
				title.SetBinding (Label.TextColorProperty, new Binding ("BindingContext.MenuBackGroundColor", source: root.page));
				grid.Children.Add (title);

				var chevron = new SOLRITRALabelIcon {
					HorizontalOptions = LayoutOptions.End,
					Style = FindStyle ("LabelIconStyle"),
					VerticalOptions = LayoutOptions.Center,
					VerticalTextAlignment = TextAlignment.Center,
				};
				Grid.SetRow (chevron, 0);
				Grid.SetColumn (chevron, 1);
				chevron.SetBinding (Label.TextColorProperty, new Binding ("BindingContext.MenuBackGroundColor", source: root.page));
				// Two triggers cover both states: IsSelected true shows ChevronUp and false shows
				// ChevronDown; no text is set outside them.
				chevron.Triggers.Add (new DataTrigger (typeof(Label)) {
					Binding = new TemplateBinding ("BindingContext.IsSelected"),
					Value = "True",
					Setters = {
						new Setter {
							Property = Label.TextProperty,
							Value = SOLRITRALabelIcons.ChevronUp,
						}
					},
				});
				chevron.Triggers.Add (new DataTrigger (typeof(Label)) {
					Binding = new TemplateBinding ("BindingContext.IsSelected"),
					Value = "False",
					Setters = {
						new Setter {
							Property = Label.TextProperty,
							Value = SOLRITRALabelIcons.ChevronDown,
						}
					},
				});
				grid.Children.Add (chevron);

				return grid;
			}

			/// <summary>
			/// Checks each parent's Resources in array order and returns the first match, then
			/// falls back to application resources. A value that is not a Style makes the cast
			/// throw.
			/// </summary>
			private Style FindStyle (string key) {
				if (parentValues != null) {
					foreach (var parent in parentValues) {
						if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue (key, out var value))
							return (Style)value;
					}
				}
				if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue (key, out var applicationValue))
					return (Style)applicationValue;
				// A key found nowhere ends in an exception, not a null style.
				throw new KeyNotFoundException ($"StaticResource not found for key {key}");
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private sealed partial class ItemTemplateLoader {
			internal object[] parentValues;
			internal global::SyviRia.Dalberio.Views.Page.PublicacaoBibliotecaPage root;

			public ItemTemplateLoader () {}
		}
	}
}
