/*
 * Builds a list row for one user: a thin coloured line sits above a three-column grid holding a
 * circular picture, the bound Nome text and a check icon. The picture is the Imagem value passed
 * through ConverterByteArraytoImage. The icon is visible only while MensagemLida is true. Theme
 * colours are read once, when the constructor builds the row through ViewLine.
 */
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.ViewModel.Item;
using SyviRia.Dalberio.Views.Style;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;
using static SyviRia.Lib.Xamarin.Common.DependencyService.SOLRITRADependencyResolver;
namespace SyviRia.Dalberio.Views.DataTemplates
{
    public class MsgPessoalListaUsuarioDataTemplate : Xamarin.Forms.ViewCell
    {
        /// <summary>
        /// Resolved from Container on each read, so every colour below is taken from the current
        /// Theme when ViewLine runs.
        /// </summary>
        protected IAppTheme Theme => Container.GetService<IDalbeRioSettings>().Theme;
        public virtual StackLayout ViewLine()
        {
            // Both Color and BackgroundColor use MenuBackGroundColor, so the 0.6-high line is
            // drawn in a single colour, with a 5-unit gap above it.
            var lineBottom = new BoxView
            {
                HeightRequest = 0.6,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Color = Color.FromHex(Theme.MenuBackGroundColor),
                BackgroundColor = Color.FromHex(Theme.MenuBackGroundColor),
                Margin = new Thickness(0, 5, 0, 0)
            };
            // The same value is used for width and height, so the circular image gets a square
            // box.
            int size = 42;
            var image = new SOLRITRAImageCircle()
            {
                WidthRequest = size,
                HeightRequest = size,
                Aspect = Aspect.AspectFit,
                BorderThickness = 0f,
                FillColor = Color.White,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(5, 0, 0, 0)
            };
            // The bound item must expose Imagem in a form the converter can turn into an image
            // source.
            image.SetBinding(Image.SourceProperty, nameof(MsgPessoalListaUsuarioItem.Imagem), BindingMode.TwoWay, new ConverterByteArraytoImage(true));

            var lblNome = SOLRITRABaseControl<SOLRITRALabel>.Control;
            lblNome.FontSize = EduFontSizeStyle.Medium;
            lblNome.HorizontalOptions = LayoutOptions.StartAndExpand;
            lblNome.HorizontalTextAlignment = TextAlignment.Start;
            lblNome.VerticalTextAlignment = TextAlignment.Center;
            lblNome.SetBinding(Label.TextProperty, nameof(MsgPessoalListaUsuarioItem.Nome));
            lblNome.Margin = new Thickness(5, 0, 0, 0);
            lblNome.TextColor = Color.FromHex(Theme.TextColorPrimary);

          

            // The Check glyph text is fixed here; only IsVisible is bound, so the icon appears or
            // disappears but never changes.
            var lblLida = SOLRITRABaseControl<SOLRITRALabelIcon>.Control;
            lblLida.FontSize = EduFontSizeStyle.Medium;
            lblLida.HorizontalOptions = LayoutOptions.End;
            lblLida.HorizontalTextAlignment = TextAlignment.End;
            lblLida.VerticalOptions = LayoutOptions.Center;
            lblLida.VerticalTextAlignment = TextAlignment.Center;
            lblLida.TextColor = Color.FromHex(Theme.TextColorPrimary);
            lblLida.Text = SOLRITRALabelIcons.Check;
            lblLida.SetBinding(Label.IsVisibleProperty, nameof(MsgPessoalListaUsuarioItem.MensagemLida));
            lblLida.Margin = new Thickness(0, 0, 5, 0);

            
            // One auto-height row and three columns: the two fixed 40-unit columns take 80, and
            // the star column gets the rest, e.g. 240 of a 320-wide grid when no spacing is added.
            var layout = DesingPage.NewGrid(new GridLength[] { GridLength.Auto },
                                            new GridLength[]
                                             {
                                                40,
                                                new GridLength(1, GridUnitType.Star),
                                                40
                                             }, 0, 0);
            layout.Margin = new Thickness(0, 5, 0, 0);
            // All three views share row 0, and the last argument places them in columns 0, 1 and 2
            // in the order picture, name, icon.
            DesingPage.SetViewInGrid(layout, image, 0, 0);
            DesingPage.SetViewInGrid(layout, lblNome, 0, 1);
            DesingPage.SetViewInGrid(layout, lblLida, 0, 2);

            // With zero spacing and zero margin, the line and grid sit directly stacked; the only
            // gaps come from their own top margins.
            return new StackLayout()
            {
                Children =
                {
                    lineBottom,
                    layout
                },
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                Margin = 0
            };
        }
       

        public MsgPessoalListaUsuarioDataTemplate()
        {
            View = ViewLine();
        }
    }
}
