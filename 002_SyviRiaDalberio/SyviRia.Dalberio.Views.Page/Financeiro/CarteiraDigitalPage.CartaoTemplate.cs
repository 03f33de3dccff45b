/*
 * Builds the visual tree for a card item of the digital wallet page in code: a stack with the
 * Primary color holding a fixed-size rounded frame, which contains a four-row, two-column grid.
 * The item's CardFlag, TextoTipoCartao, ImageCenterVisible and CardNumber values drive the colors,
 * images, text and visibility through bindings, some passed through converters fetched by
 * FindResource. Tapping the frame runs the IncluirCartaoCarteiraCenter_Tapped handler on root.
 * Resources are looked up on root first, then on the application, and a key found in neither
 * throws.
 */
using SyviRia.Dalberio.Views.Page.Interface.Financeiro;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Pages;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page.Financeiro {
	
	[XamlFilePath("Views/Page/Financeiro/CarteiraDigitalPage.xaml")]
	public partial class CarteiraDigitalPage : SOLRITRAContentPage, ICarteiraDigitalPage, IRMSPage {

		private sealed partial class CartaoTemplateLoader {

			internal object LoadDataTemplate() {
				var nameScope = new NameScope();
				var layout = new StackLayout();
				var cardFrame = new Frame();
				var gridCard = new Grid();
				var imgCenterCard = new Image();
				var lblTipoCartao = new Label();
				var imgCenter = new Image();
				var lblCardNumber = new Label();
				var tapGesture = new TapGestureRecognizer();

				// The scope is attached to the stack, so each built instance resolves gridCard,
				// imgCenterCard and lblCardNumber inside its own copy. StyleId takes the
				// registered name only when nothing set it before.
				NameScope.SetNameScope(layout, nameScope);
				((INameScope)nameScope).RegisterName("gridCard", gridCard);
				if (gridCard.StyleId == null) {
					gridCard.StyleId = "gridCard";
				}
				((INameScope)nameScope).RegisterName("imgCenterCard", imgCenterCard);
				if (imgCenterCard.StyleId == null) {
					imgCenterCard.StyleId = "imgCenterCard";
				}
				((INameScope)nameScope).RegisterName("lblCardNumber", lblCardNumber);
				if (lblCardNumber.StyleId == null) {
					lblCardNumber.StyleId = "lblCardNumber";
				}

				// The resource must be a Color, or the cast throws while the template is built.
				layout.BackgroundColor = (Color)FindResource("Primary");
				layout.HorizontalOptions = LayoutOptions.FillAndExpand;
				layout.VerticalOptions = LayoutOptions.Start;

				cardFrame.Margin = new Thickness(20d, 10d, 20d, 30d);
				cardFrame.Padding = new Thickness(20d);
				// The background color is chosen from CardFlag by the CardColorConverter resource.
				// The converter is fetched once, when this instance is built.
				cardFrame.SetBinding(VisualElement.BackgroundColorProperty,
					new Binding("CardFlag", converter: (IValueConverter)FindResource("CardColorConverter")));
				cardFrame.CornerRadius = 10f;
				cardFrame.HeightRequest = 200d;
				cardFrame.HorizontalOptions = LayoutOptions.Center;
				cardFrame.WidthRequest = 300d;
				// Each built instance gets its own recognizer, but all of them call the same
				// handler on root.
				tapGesture.Tapped += root.IncluirCartaoCarteiraCenter_Tapped;
				cardFrame.GestureRecognizers.Add(tapGesture);

				gridCard.ColumnSpacing = 30d;
				gridCard.RowSpacing = 0d;
				// RowDefinition defaults to star height. Rows 0, 2 and 3 therefore share whatever
				// height the fixed 80-unit row leaves. Row 2 holds no child, so it only adds space
				// between the center image and the number.
				gridCard.RowDefinitions.Add(new RowDefinition());
				gridCard.RowDefinitions.Add(new RowDefinition { Height = new GridLength(80d) });
				gridCard.RowDefinitions.Add(new RowDefinition());
				gridCard.RowDefinitions.Add(new RowDefinition());
				// Column 0 sizes to the type label, and column 1 takes the rest. This pushes the
				// flag image to the right, 30 units away.
				gridCard.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
				gridCard.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

				Grid.SetRow(imgCenterCard, 0);
				Grid.SetColumn(imgCenterCard, 1);
				imgCenterCard.HeightRequest = 40d;
				imgCenterCard.HorizontalOptions = LayoutOptions.EndAndExpand;
				imgCenterCard.SetBinding(Image.SourceProperty,
					new Binding("CardFlag", converter: (IValueConverter)FindResource("CardLightConverter")));
				imgCenterCard.WidthRequest = 40d;
				gridCard.Children.Add(imgCenterCard);

				Grid.SetRow(lblTipoCartao, 0);
				Grid.SetColumn(lblTipoCartao, 0);
				lblTipoCartao.FontSize = 10d;
				lblTipoCartao.SetBinding(Label.TextProperty, "TextoTipoCartao");
				lblTipoCartao.TextColor = (Color)FindResource("Secondary");
				gridCard.Children.Add(lblTipoCartao);

				Grid.SetRow(imgCenter, 1);
				Grid.SetColumnSpan(imgCenter, 2);
				imgCenter.Aspect = Aspect.Fill;
				imgCenter.HeightRequest = 80d;
				imgCenter.HorizontalOptions = LayoutOptions.CenterAndExpand;
				imgCenter.SetBinding(VisualElement.IsVisibleProperty, "ImageCenterVisible");
				// The source is lblCardNumber's Text, not the item, so the image follows the
				// number as displayed once lblCardNumber gets its own CardNumber binding below.
				imgCenter.SetBinding(Image.SourceProperty,
					new Binding("Text", converter: (IValueConverter)FindResource("CardCenterImageConverter"), source: lblCardNumber));
				imgCenter.WidthRequest = 80d;
				gridCard.Children.Add(imgCenter);

				Grid.SetRow(lblCardNumber, 3);
				Grid.SetColumnSpan(lblCardNumber, 2);
				lblCardNumber.Margin = new Thickness(0d, 0d, 3d, 0d);
				lblCardNumber.FontSize = 15d;
				lblCardNumber.HorizontalOptions = LayoutOptions.CenterAndExpand;
				lblCardNumber.SetBinding(Label.TextProperty, "CardNumber");
				lblCardNumber.TextColor = (Color)FindResource("Secondary");
				gridCard.Children.Add(lblCardNumber);

				cardFrame.Content = gridCard;
				layout.Children.Add(cardFrame);
				return layout;
			}

			/// <summary>
			/// Keys on root win over application keys of the same name. If Application.Current is
			/// null and root lacks the key, the lookup also ends in KeyNotFoundException.
			/// </summary>
			object FindResource(string key) {
				object value;
				if (root.Resources != null && root.Resources.TryGetValue(key, out value)) {
					return value;
				}
				if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value)) {
					return value;
				}
				throw new KeyNotFoundException($"StaticResource not found for key {key}");
			}
		}
	}
}
