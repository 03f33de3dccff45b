/*
 * Builds a user profile settings view from a vertical StackContent. Init fills it in a fixed
 * order: the photo, then the name row, the user code row, and a SettingsListView last. All
 * displayed values come from bindings against the BindingContext, which the explicit
 * IRMSPage.BindingContext forwards to the base view. Subclasses can override the virtual section
 * builders to change a section without changing the order.
 */
using Plugin.InputKit.Shared.Controls;
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.Views.Components;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Lib.Xamarin.Localization;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Page
{
    public class SettingsPage : BaseContentView, Interface.ISettingsPage
    {
        /// <summary>
        /// Root layout that the Add methods append to. It is null until Init runs, so an Add call
        /// before Init throws NullReferenceException.
        /// </summary>
        public StackLayout StackContent;
        /// <summary>
        /// Resolved from the container on each read and not cached. AddUserImage uses its
        /// ThemeColor as a hex string for the photo border.
        /// </summary>
        protected IAppTheme Theme { get => SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Theme; }
        /// <summary>
        /// Builds nothing, so the view has no content until Init is called.
        /// </summary>
        public SettingsPage()
        {
        }

        /// <summary>
        /// Each call creates a new StackContent and rebuilds every section, so calling Init again
        /// replaces the rows instead of duplicating them.
        /// </summary>
        public override void Init()
        {
            StackContent = new StackLayout
            {
                Padding = new Thickness(0, 20, 0, 0),

            };

            AddUserImage();
            AddUserName();
            AddUserCode();
            AddMeusDadosListView();
            this.Content = StackContent;             
        }

        public virtual void AddUserImage()
        {
            int size = 80;

            var rmsimageCircle = new SOLRITRAImageCircle
            {
                WidthRequest = size,
                HeightRequest = size,
                BorderThickness = 1,
                Aspect = Aspect.AspectFill,
                FillColor = Color.White,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                BorderColor = Color.FromHex(Theme.ThemeColor)
            };

            rmsimageCircle.SetBinding(Image.SourceProperty, "ImagemUsuario", BindingMode.OneWay, new ConverterByteArraytoImage());

            // The badge shares grid cell 0,0 with the photo and is added second, so it draws on
            // top. With size 80 the margin is 60 on the left and top. Centring the 15-pixel badge
            // in the space that remains puts its centre 30 pixels right of and 30 below the
            // circle's centre, which is the circle's lower right.
            var imgOauthStatus = new Xamarin.Forms.Image
            {
                HeightRequest = 15,
                WidthRequest = 15,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(size - 20, size - 20, 0, 0),
            };

            imgOauthStatus.SetBinding(Image.SourceProperty, "ImagemOAuthConnected", BindingMode.OneWay, new ConverterByteArraytoImage());
            imgOauthStatus.SetBinding(Image.IsVisibleProperty, "IsImagemOAuthConnected");

            // One Auto row and no column definitions give a single cell. The cell's height is the
            // taller child, here the 80-pixel circle.
            var gridLayout = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                Margin = 0,
                RowDefinitions = new RowDefinitionCollection {
                      new RowDefinition { Height = GridLength.Auto },
                }
            };

            gridLayout.Children.Add(rmsimageCircle, 0, 0);
            gridLayout.Children.Add(imgOauthStatus, 0, 0);

            StackContent.Children.Add(gridLayout);

        }

        public virtual void AddUserName()
        {

            // Two Auto columns place the bold caption and the bound name side by side at their
            // natural widths. The padding is 40 on the sides and 10 on the top and bottom.
            Grid gridUser = new Grid
            {
                ColumnDefinitions = new ColumnDefinitionCollection
                { new ColumnDefinition{Width= GridLength.Auto },
                  new ColumnDefinition{Width = GridLength.Auto } },
                RowDefinitions=new RowDefinitionCollection{ new RowDefinition { Height = GridLength.Auto} },
                Padding= new Thickness(40,10)
            };

            var lblUserDescricao = SOLRITRALabel.Control;
            lblUserDescricao.HorizontalTextAlignment = TextAlignment.Start;
            lblUserDescricao.SetBinding(Label.TextColorProperty, "TextColorPrimary");
            // The caption is looked up once, when the row is built, so it keeps this text. The
            // value label is bound and can change.
            lblUserDescricao.Text = SOLRITRATranslator.Instance["SEduLabelNome"];
            lblUserDescricao.FontAttributes = FontAttributes.Bold;

            var lblUser = SOLRITRALabel.Control;
            lblUser.HorizontalTextAlignment = TextAlignment.Start;
            lblUser.SetBinding(Label.TextColorProperty, "TextColorPrimary");
            lblUser.SetBinding(Label.TextProperty, "NomeUsuario", BindingMode.OneWay);

            gridUser.Children.Add(lblUserDescricao, 0, 0);
            gridUser.Children.Add(lblUser, 1, 0);

            StackContent.Children.Add(gridUser);
        }

        public virtual void AddUserCode()
        {
            Grid gridCodUser = new Grid
            {
                ColumnDefinitions = new ColumnDefinitionCollection
                { new ColumnDefinition{Width= GridLength.Auto },
                  new ColumnDefinition{Width = GridLength.Auto } },
                RowDefinitions = new RowDefinitionCollection { new RowDefinition { Height = GridLength.Auto } },
                Padding = new Thickness(40, 10)
            };

            var lblCodUserDescricao = SOLRITRALabel.Control;
            lblCodUserDescricao.HorizontalTextAlignment = TextAlignment.Start;
            lblCodUserDescricao.SetBinding(Label.TextColorProperty, "TextColorPrimary");
            lblCodUserDescricao.Text = SOLRITRATranslator.Instance["SEduLabelUsuario"];
            lblCodUserDescricao.FontAttributes = FontAttributes.Bold;

            var lblCodUser = SOLRITRALabel.Control;
            lblCodUser.HorizontalTextAlignment = TextAlignment.Start;
            lblCodUser.SetBinding(Label.TextColorProperty, "TextColorPrimary");
            lblCodUser.SetBinding(Label.TextProperty, "CodUsuario");

            gridCodUser.Children.Add(lblCodUserDescricao, 0, 0);
            gridCodUser.Children.Add(lblCodUser, 1, 0);

            StackContent.Children.Add(gridCodUser);
        }

        /// <summary>
        /// Not virtual, unlike the other sections. The list is added last, so it sits below the
        /// user rows, with a 20-pixel right margin.
        /// </summary>
        public void AddMeusDadosListView()
        {
            StackContent.Children.Add(new SettingsListView {
                Margin = new Thickness(0, 0, 20, 0),
            });
        }

        /// <summary>
        /// Forwards to the base view, so a context assigned through the interface reaches every
        /// binding set up by the Add methods.
        /// </summary>
        object IRMSPage.BindingContext
        {
            get => base.BindingContext;
            set => base.BindingContext = value;
        }
    }
}
