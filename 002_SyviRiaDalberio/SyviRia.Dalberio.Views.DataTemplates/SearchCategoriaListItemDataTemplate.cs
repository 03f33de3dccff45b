/*
 * Builds the list row for one category result: a horizontal layout with a 40×40 image column on
 * the left and the category title on the right, all bound against the row's BindingContext. The
 * constructor assembles the view through the virtual StackMain, which pulls in StackColumSelection
 * and StackContent, so a subclass can replace either column by overriding it.
 */
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Lib.Xamarin.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.DataTemplates
{
    public class SearchCategoriaListItemDataTemplate : Xamarin.Forms.ViewCell
    {
        /// <summary>
        /// StackMain is virtual and called from the constructor, so an override runs before any
        /// derived constructor body and cannot rely on state set there.
        /// </summary>
        public SearchCategoriaListItemDataTemplate()
        {
            View = StackMain();
        }
        public virtual StackLayout StackMain()
        {
            var stackCell = new StackLayout()
            {
                Padding = new Thickness(20, 10),
                Spacing = 10,
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
                Children = {StackColumSelection(),StackContent()}
            };
            return stackCell;
        }

        public virtual StackLayout StackContent()
        {
            var stack = new StackLayout() { VerticalOptions = LayoutOptions.Center };

            var labelTitle = SOLRITRABaseControl<SOLRITRALabel>.Control;
            // nameof yields only the last member name, so this path is the string
            // "Categoria.NomeCategoria", resolved against the bound list item.
            labelTitle.SetBinding(Label.TextProperty, nameof(CategoriaViewModel.Categoria) + "." + nameof(CategoriaViewModel.Categoria.NomeCategoria));
            labelTitle.SetBinding(Label.TextColorProperty, nameof(BaseViewModel.Settings) + "." + nameof(Config.Theme) + "." + nameof(Config.Theme.TextColorPrimary));

            stack.Children.Add(labelTitle);

            return stack;
        }
        public virtual StackLayout StackColumSelection()
        {
            var checkBox = new Image()
            {
                WidthRequest = 40,
                HeightRequest = 40,
                Aspect = Aspect.AspectFit,

            };

            // Binds to the Categoria.Imagem path through ConverterByteArraytoImage; OneWay means
            // the image follows the item and never writes back to it.
            checkBox.SetBinding(Image.SourceProperty, nameof(CategoriaViewModel.Categoria) + "." + nameof(CategoriaViewModel.Categoria.Imagem), converter: new ConverterByteArraytoImage(), mode: BindingMode.OneWay);
            var stackSelection = new StackLayout()
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start,
                Padding = new Thickness(5, 5, 0, 0),
                Children = {
                                checkBox,
                }
            };
            return stackSelection;
        }
    }
}
