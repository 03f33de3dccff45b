/*
 * Picks and builds list rows for filtering users by item kind. A selector reads each item's Tipo
 * and returns one of three DataTemplates, which it creates once per selector and reuses. The
 * student and responsible templates each build their visual tree in ViewFiltro, call it from the
 * constructor, and assign the result to View. Each row's controls bind to properties and commands
 * of its item. Row visibility follows IsCollapsedParentItem. Tapping a student row selects that
 * student and then asks the view model to load the student's children.
 */
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Dalberio.ViewModel.Item;
using SyviRia.Dalberio.ViewModel.Item.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using System.Collections.Generic;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.DataTemplates
{
    /// <summary>
    /// Chooses the row template from the item's Tipo; the three templates are built in the
    /// constructor and shared by every row this selector serves.
    /// </summary>
    public class MsgPessoalFiltroUsuarioDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Each DataTemplate wraps a type, so the framework creates a fresh instance of that type
        /// for each row that uses it.
        /// </summary>
        private readonly DataTemplate _turmaDisciplinaDataTemplate;
        private readonly DataTemplate _alunoDataTemplate;
        private readonly DataTemplate _responsavelDataTemplate;

        public MsgPessoalFiltroUsuarioDataTemplateSelector()
        {
            _turmaDisciplinaDataTemplate = new DataTemplate(typeof(MsgPessoalFiltroUsuarioTurmaDiscDataTemplate));
            _alunoDataTemplate = new DataTemplate(typeof(MsgPessoalFiltroUsuarioAlunoDataTemplate));
            _responsavelDataTemplate = new DataTemplate(typeof(MsgPessoalFiltroUsuarioResponsavelDataTemplate));
        }

        /// <summary>
        /// Items must implement IMsgPessoalFiltroUsuarioItem; otherwise the as-cast yields null and
        /// reading Tipo throws.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var _item = (item as IMsgPessoalFiltroUsuarioItem);

            // Turma and Disciplina share one template, and any other Tipo falls back to it too.
            // For example, Aluno maps to the student template and Responsavel to the responsible
            // template.
            switch (_item.Tipo)
            {
                case TypeItem.Turma:
                    return _turmaDisciplinaDataTemplate;
                case TypeItem.Disciplina:
                    return _turmaDisciplinaDataTemplate;
                case TypeItem.Aluno:
                    return _alunoDataTemplate;
                case TypeItem.Responsavel:
                    return _responsavelDataTemplate;
                default:
                    return _turmaDisciplinaDataTemplate;
            }
        }
    }

    /// <summary>
    /// Row for a responsible person. It is indented further than a student row: a 50 left padding
    /// against 30.
    /// </summary>
    public class MsgPessoalFiltroUsuarioResponsavelDataTemplate : MsgPessoalFiltroUsuarioTurmaDiscDataTemplate
    {
        /// <summary>
        /// ViewFiltro is virtual and runs during construction, so the overriding version below is
        /// the one that builds View.
        /// </summary>
        public MsgPessoalFiltroUsuarioResponsavelDataTemplate()
        {
            View = ViewFiltro();
        }

        /// <summary>
        /// Lays out one horizontal row in this order: checkbox, round photo, name, and a
        /// fixed-width legend.
        /// </summary>
        public override StackLayout ViewFiltro()
        {
            //CheckBox
            var _checBox = DesingPage.CheckBox(Theme.TextColorPrimary, "IsCheckedResponsavel", NamedSize.Large);
            _checBox.WidthRequest = 33;
            //Stack CheckBox
            var _stackCheckBox = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                Margin = new Thickness(0),
                VerticalOptions = LayoutOptions.Center,
                Children = { _checBox }
            };
            //aciona o comando de checkt box 
            var _tapGestureRecognizerCheckt = new TapGestureRecognizer() { NumberOfTapsRequired = 1 };
            // The tap is attached to the stack wrapping the checkbox, so tapping anywhere in that
            // stack runs the item's CheckedCommandResponsavel.
            _tapGestureRecognizerCheckt.SetBinding(TapGestureRecognizer.CommandProperty, nameof(MsgPessoalFiltroUsuarioResponsavelItem.CheckedCommandResponsavel));
            _stackCheckBox.GestureRecognizers.Add(_tapGestureRecognizerCheckt);
              

            //Imagem
            var _imageCircle = new SOLRITRAImageCircle {
                WidthRequest=20,
                HeightRequest=20,
                Aspect = Aspect.AspectFit,
                FillColor= Color.White ,
                Margin = new Thickness(5,0,0,0),
                HorizontalOptions = LayoutOptions.Center
            };
            // The photo arrives as a byte array and is turned into an image source by the
            // converter; OneWay means the view never writes back to the item.
            _imageCircle.SetBinding(Image.SourceProperty, nameof(MsgPessoalFiltroUsuarioResponsavelItem.ImagemResponsavel),
                converter: new ConverterByteArraytoImage(),
                mode: BindingMode.OneWay);

            //Lable Nome
            var _lableNome = SOLRITRALabel.Control;
            // SOLRITRALabel.Control is read separately for each label and is then configured as a
            // distinct control.
            _lableNome.FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
            _lableNome.VerticalOptions = LayoutOptions.CenterAndExpand;
            // FillAndExpand makes the name take the space left between the photo and the 40-wide
            // legend; long names are cut with an ellipsis at the tail.
            _lableNome.HorizontalOptions = LayoutOptions.FillAndExpand;
            _lableNome.LineBreakMode = LineBreakMode.TailTruncation;
            _lableNome.Margin = new Thickness(5, 0, 0, 0);
            _lableNome.TextColor = Color.FromHex(Theme.TextColorPrimary);
            _lableNome.SetBinding(Label.TextProperty, nameof(MsgPessoalFiltroUsuarioResponsavelItem.NomeResponsavel));

            //Lable Legenda
            var _lableLegenda = SOLRITRALabel.Control;
            _lableLegenda.FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
            _lableLegenda.WidthRequest = 40;
            _lableLegenda.HorizontalOptions = LayoutOptions.End;
            _lableLegenda.HorizontalTextAlignment = TextAlignment.Center;
            _lableLegenda.VerticalTextAlignment = TextAlignment.Center;
            _lableLegenda.TextColor = Color.FromHex(Theme.TextColorPrimary);
            // Legend text comes from TipoRelacionamentoResponsavelLegenda and is centred inside
            // its fixed 40 width at the right end.
            _lableLegenda.SetBinding(Label.TextProperty, nameof(MsgPessoalFiltroUsuarioResponsavelItem.TipoRelacionamentoResponsavelLegenda));


            //Stack
            var _stack = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,                
                VerticalOptions = LayoutOptions.Center,
                Children =
                {
                    _stackCheckBox,
                    _imageCircle,
                    _lableNome,
                    _lableLegenda
                }
            };

            //Filtro
            var _viewFiltro = new StackLayout()
            {
                Children = { _stack },
                Spacing = 3,
                Margin = 0,
                Padding = new Thickness(50, 10, 10, 10)
            };
            // The whole row shows only while the item's IsCollapsedParentItem is true.
            _viewFiltro.SetBinding(StackLayout.IsVisibleProperty, nameof(MsgPessoalFiltroUsuarioResponsavelItem.IsCollapsedParentItem));


            //retorna filtro do
            return _viewFiltro;
        }
    }

    /// <summary>
    /// Row for a student. Tapping the row both selects the student and loads its children; the
    /// checkbox can be dimmed, disabled or hidden per item.
    /// </summary>
    public class MsgPessoalFiltroUsuarioAlunoDataTemplate : MsgPessoalFiltroUsuarioTurmaDiscDataTemplate
    {
        public MsgPessoalFiltroUsuarioAlunoDataTemplate()
        {
            View = ViewFiltro();
        }

        /// <summary>
        /// Uses a four-column grid: checkbox, a photo and spinner sharing one cell, name, and a
        /// collapse icon.
        /// </summary>
        public override StackLayout ViewFiltro()
        {
            //CheckBox
            var _checBox = DesingPage.CheckBox(Theme.TextColorPrimary, "IsCheckedAluno", NamedSize.Large);
            _checBox.WidthRequest = 33;

            //Esmaece o check box quando desabilitado
            var _triggerCheckBox = new DataTrigger(typeof(SOLRITRALabelIcon))
            {
                Binding = new Binding(nameof(MsgPessoalFiltroUsuarioAlunoItem.IsEnableCheckedAluno)),
                Value = false,
                Setters = { new Setter { Property = VisualElement.OpacityProperty, Value = 0.3 } }
            };
            // When IsEnableCheckedAluno is false the checkbox drops to 0.3 opacity. The
            // DataTrigger restores the previous opacity once the value turns true. Its target type
            // must match the checkbox control's type for the trigger to attach.
            _checBox.Triggers.Add(_triggerCheckBox);

            //Stack CheckBox
            var _stackCheckBox = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                Margin = new Thickness(0),
                VerticalOptions = LayoutOptions.Center,
                Children = { _checBox }
            };
            var _tapGestureRecognizerCheckt = new TapGestureRecognizer() { NumberOfTapsRequired = 1 };
            _tapGestureRecognizerCheckt.SetBinding(TapGestureRecognizer.CommandProperty, nameof(MsgPessoalFiltroUsuarioAlunoItem.CheckedCommandAluno));
            _stackCheckBox.GestureRecognizers.Add(_tapGestureRecognizerCheckt);
            // Binding IsEnabled to the same flag as the fade keeps the dimmed look and the ignored
            // taps in step. A disabled stack receives no input, so its tap command does not fire.
            _stackCheckBox.SetBinding(VisualElement.IsEnabledProperty, nameof(MsgPessoalFiltroUsuarioAlunoItem.IsEnableCheckedAluno));
            // IsVisibleCheckedAluno can hide the checkbox area entirely; its Auto column then
            // collapses to zero width.
            _stackCheckBox.SetBinding(VisualElement.IsVisibleProperty, nameof(MsgPessoalFiltroUsuarioAlunoItem.IsVisibleCheckedAluno));


            //Imagem
            var _imageCircle = new SOLRITRAImageCircle
            {
                WidthRequest = 20,
                HeightRequest = 20,
                Aspect = Aspect.AspectFit,
                FillColor = Color.White,
                Margin = new Thickness(5, 0, 0, 0),
                HorizontalOptions = LayoutOptions.Center
            };
            _imageCircle.SetBinding(Image.SourceProperty, nameof(MsgPessoalFiltroUsuarioAlunoItem.ImagemAluno),
                converter: new ConverterByteArraytoImage(true),
                mode: BindingMode.OneWay);

            //Indicator
            var _indicator = new ActivityIndicator()
            {
                HeightRequest = 20,
                WidthRequest = 20,
                Color = string.IsNullOrEmpty(Theme.ThemeColor) ? Color.Blue : Color.FromHex(Theme.ThemeColor),
                IsRunning = true,
                IsVisible = true,
                Margin = new Thickness(5, 0, 0, 0),
                HorizontalOptions = LayoutOptions.Center
            };

            // Spinner visibility and running state both follow IsLoadingImage. The photo gets the
            // inverse of the same flag, so in their shared cell only one of the two shows: spinner
            // while loading, photo afterwards.
            _indicator.SetBinding(VisualElement.IsVisibleProperty, nameof(MsgPessoalFiltroUsuarioAlunoItem.IsLoadingImage), mode: BindingMode.TwoWay);
            _indicator.SetBinding(ActivityIndicator.IsRunningProperty, nameof(MsgPessoalFiltroUsuarioAlunoItem.IsLoadingImage), mode: BindingMode.TwoWay);


            //Remove imagem
            _imageCircle.SetBinding(VisualElement.IsVisibleProperty, nameof(MsgPessoalFiltroUsuarioAlunoItem.IsLoadingImage), converter: new InverseBooleanConverter(), mode: BindingMode.TwoWay);

            //Lable NAme
            var _lableNome = SOLRITRALabel.Control;
            _lableNome.FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
            _lableNome.VerticalOptions = LayoutOptions.CenterAndExpand;
            _lableNome.HorizontalOptions = LayoutOptions.FillAndExpand;
            _lableNome.LineBreakMode = LineBreakMode.TailTruncation;
            _lableNome.Margin = new Thickness(5, 0, 0, 0);
            _lableNome.TextColor = Color.FromHex(Theme.TextColorPrimary);
            // Column 2 is Star-sized, so the name gets all width the Auto columns leave, and long
            // names are tail-truncated.
            _lableNome.SetBinding(Label.TextProperty, nameof(MsgPessoalFiltroUsuarioAlunoItem.NomeAluno));


            //Collapsed
            var _collapsed = DesingPage.Collapse(Theme.TextColorPrimary, "IsCollapsedAluno", NamedSize.Large);
            // The collapse icon's state is tied to IsCollapsedAluno through DesingPage.Collapse;
            // it sits right-aligned in the last Auto column.
            _collapsed.HeightRequest = 10;
            _collapsed.HorizontalOptions = LayoutOptions.End;
            _collapsed.HorizontalTextAlignment = TextAlignment.Center;
            _collapsed.VerticalTextAlignment = TextAlignment.Center;


            //Grid
            var _grid = new Grid()
            {
                VerticalOptions = LayoutOptions.Center,
                Children =
                {
                    {_stackCheckBox,0,0 },
                    {_indicator,1,0 },
                    {_imageCircle,1,0 },
                    {_lableNome,2,0},
                    {_collapsed,3,0 }
                },
                ColumnDefinitions =
                    {
                        new ColumnDefinition{ Width = GridLength.Auto},
                        new ColumnDefinition{ Width = GridLength.Auto},
                        new ColumnDefinition{ Width = GridLength.Star},
                        new ColumnDefinition{ Width = GridLength.Auto}
                    }
            };

            //aciona a seleção do aluno e carrega os responsáveis
            var _tapGestureRecognizerChildProgrmaButtom = new TapGestureRecognizer() { NumberOfTapsRequired = 1 };
            // The tap covers the whole grid and reads BindingContext when it fires rather than
            // when it is built, so the same recognizer works after the row is rebound to another
            // item.
            _tapGestureRecognizerChildProgrmaButtom.Command = new Command(() =>
                {
                    // Nothing happens if the context is null, is not a
                    // MsgPessoalFiltroUsuarioItem, or is not of Tipo Aluno.
                    if (BindingContext is MsgPessoalFiltroUsuarioItem _item)
                    {
                        if (_item.Tipo == TypeItem.Aluno)
                        {
                            // Selection runs first, then LoadChild receives the same item, so
                            // loading of the student's children follows its selection.
                            _item.SelectedCommandAluno.Execute(null);
                            this.ViewModel.LoadChild(_item);
                        }
                    }
                });
            _grid.GestureRecognizers.Add(_tapGestureRecognizerChildProgrmaButtom);

            //Filtro
            var _viewFiltro = new StackLayout()
            {
                Children = { _grid },
                Spacing = 3,
                Margin = 0,
                Padding = new Thickness(30, 10, 10, 10)
            };
            // As in the responsible row, visibility follows IsCollapsedParentItem; the smaller 30
            // left padding sets students less deeply indented than responsible persons.
            _viewFiltro.SetBinding(StackLayout.IsVisibleProperty, nameof(MsgPessoalFiltroUsuarioAlunoItem.IsCollapsedParentItem));

            //retorna filtro do
            return _viewFiltro;
        }
    }
}
