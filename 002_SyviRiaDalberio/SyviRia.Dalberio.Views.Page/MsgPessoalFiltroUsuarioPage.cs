/*
 * Builds, in code, a screen for choosing who receives a personal message. The screen is a
 * one-column grid: an auto-height top row holds tappable filters for student, father, mother and
 * academic and financial guardians, and a star-sized bottom row stacks a list, a loading spinner
 * and a round send button. Init must run first because it creates _gridPage, which AddFiltro and
 * AddContentMaster then fill at rows 0 and 1. Checked, visible, item and loading states come from
 * bindings by property name on the binding context, while taps run view model commands.
 */
using System.Windows.Input;
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.Views.Components;
using SyviRia.Dalberio.Views.DataTemplates;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.Views.Style;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.Utils;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Page
{
	public class MsgPessoalFiltroUsuarioPage : BaseContentPage, IMsgPessoalFiltroUsuarioPage
    {
	    #region -- Atributos --

        /// <summary>
        /// Created in AddContentMaster and null until then; the list's selection handler refers
        /// back to it.
        /// </summary>
        private EduListView _eduListView;
        /// <summary>
        /// Root layout created by Init; AddFiltro and AddContentMaster both add children to it, so
        /// they fail if called before Init.
        /// </summary>
        private Grid _gridPage;

        #endregion

        protected virtual IAppTheme Theme
        {
	        // Resolves the settings from the container on every read; nothing is cached, so each
	        // color lookup in this page queries the container again.
	        get
	        {
		        IDalbeRioSettings dalbeRioSettings = (IDalbeRioSettings)SOLRITRADependencyResolver.Container.GetService(typeof(IDalbeRioSettings));
		        return dalbeRioSettings.Theme;
	        }
        }

        /// <summary>
        /// Uses BindingContext when it implements the interface, otherwise resolves an instance
        /// from the container; in that case commands come from the resolved instance while string
        /// bindings still target BindingContext.
        /// </summary>
        protected virtual IMsgPessoalFiltroUsuarioViewModel ViewModel => BindingContext as IMsgPessoalFiltroUsuarioViewModel ?? (IMsgPessoalFiltroUsuarioViewModel) SOLRITRADependencyResolver.Container.GetService(typeof(IMsgPessoalFiltroUsuarioViewModel));

		#region Metodos

        public virtual SOLRITRALabelIcon GetCheckBox(string isCkeckedProperty)
        {
	        // Passes the theme's primary text color, a large size and the given binding path, so
	        // the icon's checked look follows that view model property.
	        return DesingPage.CheckBox(Theme.TextColorPrimary, isCkeckedProperty, NamedSize.Large);
        }

        /// <summary>
        /// Returns a horizontal row of checkbox icon plus caption; the gesture sits on the whole
        /// row, so tapping the caption also runs the command. With the default margins the row is
        /// offset only 5 from the top.
        /// </summary>
        public virtual StackLayout GetFiltro(string descricao, string isCkeckedProperty, string isVisibleCheckedProperty, ICommand command, int marginLeft = 0, int marginTop = 5, int marginRight = 0, int marginBotton = 0)
        {
	        SOLRITRALabelIcon rCheckBox = GetCheckBox(isCkeckedProperty);
	        SOLRITRALabel rLabel = SOLRITRABaseControl<SOLRITRALabel>.Control;
	        rLabel.FontSize = EduFontSizeStyle.Small;
	        rLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
	        rLabel.Text = descricao;
	        rLabel.Margin = new Thickness(5, 0, 0, 0);
	        rLabel.TextColor = Color.FromHex(Theme.TextColorPrimary);

	        StackLayout rStackFiltro = new StackLayout
	        {
		        Orientation = StackOrientation.Horizontal,
		        Spacing = 0,
		        Margin = new Thickness(marginLeft, marginTop, marginRight, marginBotton),
		        HorizontalOptions = LayoutOptions.StartAndExpand,
		        VerticalOptions = LayoutOptions.Center,
		        Children =
		        {
			        rCheckBox,
			        rLabel
		        }
	        };
	        // Lets the view model hide a filter that does not apply; the binding path is resolved
	        // against the inherited binding context.
	        rStackFiltro.SetBinding(StackLayout.IsVisibleProperty, isVisibleCheckedProperty);

	        // The page never flips the checked state itself; the bound IsChecked property changes
	        // only through whatever the command does.
	        TapGestureRecognizer tapIsCheckedUsuario = new TapGestureRecognizer
	        {
		        NumberOfTapsRequired = 1,
		        Command = command
	        };
	        rStackFiltro.GestureRecognizers.Add(tapIsCheckedUsuario);

	        return rStackFiltro;
        }

        /// <summary>
        /// Adds the header panel to row 0: a bold "send to" caption, then a horizontal line of
        /// student, father and mother filters, then a vertical pair of guardian filters.
        /// </summary>
        public virtual void AddFiltro()
        {
	        SOLRITRALabel rLabelEnviarPara = SOLRITRABaseControl<SOLRITRALabel>.Control;
	        rLabelEnviarPara.VerticalOptions = LayoutOptions.Start;
	        rLabelEnviarPara.Margin = new Thickness(5, 0, 0, 0);
	        rLabelEnviarPara.TextColor = Color.FromHex(Theme.TextColorPrimary);
	        rLabelEnviarPara.Text = Translator["SEduCaptionEnviarPara"];
	        rLabelEnviarPara.FontAttributes = FontAttributes.Bold;
	        rLabelEnviarPara.FontSize = EduFontSizeStyle.Medium;

	        StackLayout rStackLayoutChecked = new StackLayout
	        {
		        Orientation = StackOrientation.Horizontal,
		        VerticalOptions = LayoutOptions.FillAndExpand,
		        HorizontalOptions = LayoutOptions.StartAndExpand,
		        Children =
		        {
			        rLabelEnviarPara
		        },
		        Spacing = 0
	        };

	        StackLayout rStackFiltrosAluno = new StackLayout
	        {
		        Orientation = StackOrientation.Horizontal,
		        VerticalOptions = LayoutOptions.FillAndExpand,
		        HorizontalOptions = LayoutOptions.StartAndExpand,
		        Children =
		        {
			        GetFiltro(Translator["SEduCaptionAluno"], "IsCheckedAluno", "IsVisibleCheckedAluno", ViewModel.CheckedAlunoCommand, 0,5,10,0),
			        GetFiltro(Translator["SEduCaptionPai"], "IsCheckedPai", "IsVisibleCheckedPais", ViewModel.CheckedPaiCommand, 0,5,10,0),
			        GetFiltro(Translator["SEduCaptionMae"], "IsCheckedMae", "IsVisibleCheckedPais", ViewModel.CheckedMaeCommand, 0,5,10,0)
		        },
		        Spacing = 0,
		        Margin = new Thickness(10,0,0,0)
	        };

	        StackLayout rStackFiltrosUsuarios = new StackLayout
	        {
		        Orientation = StackOrientation.Vertical,
		        VerticalOptions = LayoutOptions.FillAndExpand,
		        HorizontalOptions = LayoutOptions.StartAndExpand,
		        Children =
		        {
			        GetFiltro(Translator["SEduCaptionRespAcademico"], "IsCheckedRespAcademico", "IsVisibleCheckedRespAcad", ViewModel.CheckedRespAcademicoCommand,0,5),
			        GetFiltro(Translator["SEduCaptionRespFinanceiro"], "IsCheckedRespFinanceiro", "IsVisibleCheckedRespFin", ViewModel.CheckedRespFinanceiroCommand, 0, 5)
		        },
		        Spacing = 0,
		        Margin = new Thickness(10, 0, 0, 5)
	        };

	        // Placed at column 0, row 0; because that row is Auto-sized, its height follows this
	        // panel and the list gets the rest.
	        _gridPage.Children.Add(new StackLayout
	        {
		        Children =
		        {
			        rStackLayoutChecked,
			        rStackFiltrosAluno,
			        rStackFiltrosUsuarios
		        },
		        Padding = new Thickness(5,10,5,0),
		        BackgroundColor = Color.FromHex("#F0F0F0"),
		        Spacing = 0
	        }, 0, 0);
        }

        /// <summary>
        /// Fills row 1 with three overlapping children. Later children are drawn above earlier
        /// ones, so this order keeps the send button over the list and spinner.
        /// </summary>
        public virtual void AddContentMaster()
        {
	        DataTemplateSelector rMsgPessoalFiltroUsuarioDataTemplateSelector = new MsgPessoalFiltroUsuarioDataTemplateSelector();
	        _eduListView = new EduListView(rMsgPessoalFiltroUsuarioDataTemplateSelector, true)
	        {
		        IsPullToRefreshEnabled = false,
		        VerticalOptions = LayoutOptions.FillAndExpand,
		        Margin = new Thickness(0)
	        };

	        ActivityIndicator rActivityIndicatorFooter = new ActivityIndicator
	        {
		        IsRunning = true,
		        IsVisible = true,
		        BackgroundColor = Color.Transparent,
		        VerticalOptions = LayoutOptions.Start,
		        HorizontalOptions = LayoutOptions.CenterAndExpand
	        };
	        // The footer spinner shows only while LoadMoreExecuting is true, giving a loading cue
	        // at the list's end.
	        rActivityIndicatorFooter.SetBinding(ActivityIndicator.ColorProperty, "TextColorPrimary");
	        rActivityIndicatorFooter.SetBinding(ActivityIndicator.IsVisibleProperty, "LoadMoreExecuting");

	        _eduListView.Footer = rActivityIndicatorFooter;
	        _eduListView.SetBinding(ItemsView<Cell>.ItemsSourceProperty, "LstItens");
            // Clears the selection at once so rows do not stay highlighted and the same row can
            // raise ItemSelected again.
            _eduListView.ItemSelected += (o, e) => _eduListView.SelectedItem  = null;

            _gridPage.Children.Add(_eduListView, 0, 1);

	        ActivityIndicator rActivityIndicator = new ActivityIndicator
	        {
		        IsRunning = true
	        };
	        // A second, centered spinner covers the list area while
	        // IsLoadingMsgPessoalFiltroUsuario is true.
	        rActivityIndicator.SetBinding(ActivityIndicator.IsVisibleProperty,
		        "IsLoadingMsgPessoalFiltroUsuario");
	        rActivityIndicator.VerticalOptions = LayoutOptions.CenterAndExpand;
	        rActivityIndicator.HorizontalOptions = LayoutOptions.CenterAndExpand;

	        _gridPage.Children.Add(rActivityIndicator, 0, 1);

			//Adiciona o botão enviar
            SOLRITRAButton rSolritraButton = new SOLRITRAButton(SOLRITRAFont.DefaultIconFontFamily)
	        {
		        BackgroundColor = Color.FromHex(Theme.MenuBackGroundColor),
		        TextColor = Color.FromHex(Theme.MenuTextColor),
		        Text = SOLRITRALabelIcons.MsgPessoal,
		        FontSize = EduFontSizeStyle.SizeIconToFloat,
		        CornerRadius = 30,
				WidthRequest = 60,
				HeightRequest = 60,
		        Margin = new Thickness(0,0,20,10),
		        VerticalOptions = LayoutOptions.End,
		        HorizontalOptions = LayoutOptions.End,

            };

	        // Bound by name on the binding context, unlike the filter commands, which are read
	        // from the ViewModel property when the page is built.
	        rSolritraButton.SetBinding(Button.CommandProperty, "EnviarMensagemCommand");

	        _gridPage.Children.Add(rSolritraButton, 0, 1);
		}

        #endregion

        #region --Métodos

        /// <summary>
        /// Defines one star column and two rows, Auto for filters and Star for the list, then
        /// builds both sections and assigns Content last.
        /// </summary>
        public override void Init()
        {
	        _gridPage = new Grid
	        {
		        Margin = new Thickness(0),
		        RowSpacing = 0,
		        ColumnSpacing = 0
	        };

	        _gridPage.ColumnDefinitions = new ColumnDefinitionCollection
	        {
		        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
	        };

	        _gridPage.RowDefinitions = new RowDefinitionCollection
	        {
		        new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
		        new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
            };

            // Order matters only in that both calls need _gridPage; each targets its own row.
            AddFiltro();
	        AddContentMaster();

	        Content = _gridPage;
		}

        #endregion
    }
}
