/*
 * Builds a profile screen as one vertical stack holding a circular user picture, a bold name
 * caption beside the bound user name, a bold user-code caption beside the bound code, and a menu
 * list. Init creates the stack, then calls the four Add methods in that order. Each Add method
 * appends one child, so the call order sets the on-screen order, and StackContent must exist
 * before any of them runs. Values come through bindings to paths named after MeusDadosViewModel
 * members, so data appears only once a matching binding context is set.
 */
using SyviRia.Lib.Xamarin.Common.DependencyService;
using Xamarin.Forms;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Dalberio.Model;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Dalberio.Views.DataTemplates;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;

namespace SyviRia.Dalberio.Views.Page
{
    public class MeusDadosPage : BaseContentPage, IMeusDadosPage, IRMSPage
    {
        public StackLayout StackContent;

        /// <summary>
        /// Expression-bodied, so the settings service is looked up from the container on every read
        /// rather than cached; AddUserImage reads it once for the border colour.
        /// </summary>
        protected Model.AzureModel.Interface.IAppTheme Theme => SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme;

        public MeusDadosPage()  :base()
        { }

        public override void Init()
        {
            // StackContent must be assigned first because every Add method appends to it; the top
            // padding of 20 keeps the picture off the page edge.
            StackContent = new StackLayout { Padding = new Thickness(0, 20, 0, 0) };

            AddUserImage();
            AddUserName();
            AddUserCode();
            AddMeusDadosListView();

            // Content is assigned only after all children are added.
            Content = StackContent;
        }

        /// <summary>
        /// Virtual so subclasses can replace or restyle the picture while Init keeps it as the
        /// first child.
        /// </summary>
        public virtual void AddUserImage()
        {
            // The same 160 value feeds both width and height, so the circular control gets a
            // square box.
            int imageSize = 160;
            var userImage = new SOLRITRAImageCircle { WidthRequest = imageSize, HeightRequest = imageSize, BorderThickness = 1, Aspect = Xamarin.Forms.Aspect.AspectFill, FillColor = Color.White, HorizontalOptions = LayoutOptions.CenterAndExpand, BorderColor = Color.FromHex(Theme.ThemeColor), Opacity = .5 };
            // One-way binding: the byte array in ImagemUsuario is turned into an image source by
            // the converter whenever the view model raises a change, and nothing is written back.
            userImage.SetBinding(Image.SourceProperty, nameof(ViewModel.MeusDadosViewModel.ImagemUsuario), BindingMode.OneWay, new ConverterByteArraytoImage());

            StackContent.Children.Add(userImage);
        }

        public virtual void AddUserName()
        {
            // Two auto-width columns put the caption and the value side by side, each only as wide
            // as its text; the padding is 40 horizontally and 10 vertically.
            var grid = new Grid { ColumnDefinitions = new ColumnDefinitionCollection { new ColumnDefinition { Width = GridLength.Auto }, new ColumnDefinition { Width = GridLength.Auto } }, RowDefinitions = new RowDefinitionCollection { new RowDefinition { Height = GridLength.Auto } }, Padding = new Thickness(40, 10) };

            var lblUserNameLabel = SOLRITRABaseControl<SOLRITRALabel>.Control;
            lblUserNameLabel.HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Start;
            // The text colour is bound by the string path TextColorPrimary, so it resolves against
            // the same binding context as the data properties.
            lblUserNameLabel.SetBinding(Label.TextColorProperty, "TextColorPrimary");
            // The caption is a translated string read once at build time, unlike the bound value
            // label beside it.
            lblUserNameLabel.Text = SOLRITRATranslator.Instance["SEduLabelNome"];
            lblUserNameLabel.FontAttributes = Xamarin.Forms.FontAttributes.Bold;

            var lblUserName = SOLRITRABaseControl<SOLRITRALabel>.Control;
            lblUserName.HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Start;
            lblUserName.SetBinding(Label.TextColorProperty, "TextColorPrimary");
            lblUserName.SetBinding(Label.TextProperty, nameof(ViewModel.MeusDadosViewModel.NomeUsuario), BindingMode.OneWay);

            // Column 0 holds the caption and column 1 the value, both in row 0.
            grid.Children.Add(lblUserNameLabel, 0, 0);
            grid.Children.Add(lblUserName, 1, 0);

            StackContent.Children.Add(grid);
        }

        public virtual void AddUserCode()
        {
            // Same two-column layout as AddUserName, so both rows line up their captions.
            var grid = new Grid { ColumnDefinitions = new ColumnDefinitionCollection { new ColumnDefinition { Width = GridLength.Auto }, new ColumnDefinition { Width = GridLength.Auto } }, RowDefinitions = new RowDefinitionCollection { new RowDefinition { Height = GridLength.Auto } }, Padding = new Thickness(40, 10) };

            var lblUserCodeLabel = SOLRITRABaseControl<SOLRITRALabel>.Control;
            lblUserCodeLabel.HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Start;
            lblUserCodeLabel.SetBinding(Label.TextColorProperty, "TextColorPrimary");
            lblUserCodeLabel.Text = SOLRITRATranslator.Instance["SEduLabelUsuario"];
            lblUserCodeLabel.FontAttributes = Xamarin.Forms.FontAttributes.Bold;

            var lblUserCode = SOLRITRABaseControl<SOLRITRALabel>.Control;
            lblUserCode.HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Start;
            lblUserCode.SetBinding(Label.TextColorProperty, "TextColorPrimary");
            lblUserCode.SetBinding(Label.TextProperty, nameof(ViewModel.MeusDadosViewModel.CodUsuario));

            grid.Children.Add(lblUserCodeLabel, 0, 0);
            grid.Children.Add(lblUserCode, 1, 0);

            StackContent.Children.Add(grid);
        }

        /// <summary>
        /// Not virtual, unlike the other Add methods, so subclasses cannot replace it; appended
        /// last, the list takes the remaining height through FillAndExpand.
        /// </summary>
        public void AddMeusDadosListView()
        {
            var listView = new ListView { VerticalOptions = LayoutOptions.FillAndExpand, SeparatorVisibility = SeparatorVisibility.None, BackgroundColor = Color.Transparent };
            listView.SetBinding(ListView.ItemsSourceProperty, nameof(ViewModel.MeusDadosViewModel.MenuList), BindingMode.TwoWay);
            // Two-way, so a tap writes the chosen item into SelectedMenu, and setting SelectedMenu
            // from the view model changes the highlighted row.
            listView.SetBinding(ListView.SelectedItemProperty, nameof(ViewModel.MeusDadosViewModel.SelectedMenu), BindingMode.TwoWay);
            // Each row is built from SettingsListViewDataTemplate, with one MenuList item as its
            // binding context.
            listView.ItemTemplate = new DataTemplate(typeof(SettingsListViewDataTemplate));

            StackContent.Children.Add(listView);
        }
    }
}
