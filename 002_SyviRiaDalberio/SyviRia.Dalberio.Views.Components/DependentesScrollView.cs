/*
 * Shows the dependents listed in settings as a horizontally scrolling row of tappable cells, each
 * an image over a name. The constructor fills the row once from the settings object resolved from
 * the dependency container. The selected-dependent highlight, the name color and the tap command
 * come from bindings against the inherited binding context. Their paths expect that context to
 * satisfy both ITimelineViewModel and BaseViewModel.
 */
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using System;
using System.Text;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Components
{
    public class DependentesScrollView : ScrollView
    {

        public StackLayout StackHorizontal { get; set; }

        public DependentesScrollView()
        {
            this.StackHorizontal = new StackLayout() { Orientation = StackOrientation.Horizontal };
            this.Orientation = ScrollOrientation.Horizontal;
            this.HorizontalScrollBarVisibility = ScrollBarVisibility.Never;
            this.Content = this.StackHorizontal;
            this.HorizontalOptions = LayoutOptions.CenterAndExpand;

            // Height follows Settings.Dependentes through a converter configured with Size 60, so
            // the settings data drives the row's height rather than its content.
            this.SetBinding(HeightRequestProperty, (BaseViewModel m) => m.Settings.Dependentes, BindingMode.OneWay, new ConverterSizeToZeroIfNotVisible() { Size = 60 });

            this.AddItemImSCroll();
        }

        void AddItemImSCroll()
        {
            // Clearing first keeps a repeated call from adding each dependent twice.
            if (this.StackHorizontal?.Children?.Count > 0)
            {
                this.StackHorizontal.Children.Clear();
            }

            // The list is read from the resolved settings, not from the binding context, and this
            // method runs only from the constructor, so later changes to Dependentes do not
            // rebuild the row.
            var dependentes = SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>().Dependentes;

            // With no dependents the row stays empty.
            if (dependentes == null)
            {
                return;
            }

            foreach (var usu in dependentes)
            {
                this.StackHorizontal.Children.Add(GetCellContent(usu));
            }
        }

        public StackLayout GetCellContent(Model.EntityModel.Interface.IUsuario usu)
        {
            // The border color binds to the selected dependent's CodUsuario, and the converter
            // receives this user's code as Compare, so each cell reacts differently to the same
            // selected code.
            var imgDependente = new SOLRITRAImageCircle()
            {
                WidthRequest = 40,
                HeightRequest = 40,
                BorderThickness = 1,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Source = new ConverterByteArraytoImage().Convert(usu.ImagemUsuario, null, null, null) as ImageSource
            }.SetBinding(SOLRITRAImageCircle.BorderColorProperty, 
              (ITimelineViewModel vm) => vm.SelectedDependente.CodUsuario,
              converter: new ConverterBackgrounColorSelected() { Compare = usu.CodUsuario });

            // The fixed width of 60 with tail truncation keeps long names inside one cell. Font
            // attributes use the same compare-to-selected pattern as the image border.
            var lblNome = SOLRITRABaseControl<SOLRITRALabel>.Control.SetValue(x => x.FontSize = 9)
                                                            .SetValue(x => x.WidthRequest= 60)
                                                            .SetValue(x => x.LineBreakMode = LineBreakMode.TailTruncation)
                                                            .SetValue(x => x.HorizontalTextAlignment = TextAlignment.Center)
                                                            .SetValue(x => x.HorizontalOptions = LayoutOptions.CenterAndExpand)
                                                            .SetValue(x => x.Text = usu.NomeUsuario)
                                                            .SetBinding(Label.TextColorProperty, (BaseViewModel vm) => vm.Settings.Theme.TextColorPrimary, BindingMode.TwoWay)
                                                            .SetBinding(Label.FontAttributesProperty, (ITimelineViewModel vm) => vm.SelectedDependente.CodUsuario, 
                                                                        converter: new ConverterFontAttributeSelected() { Compare = usu.CodUsuario });

            var labelLayout = new StackLayout()
            {
                Spacing = 1,
                VerticalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Children =
                        {
                            imgDependente,
                            lblNome,
                        },
            };

            // Tapping anywhere in the cell runs the context's SelectedDependenteCommand with this
            // user's CodUsuario as the parameter.
            var tap = new TapGestureRecognizer().SetBinding(TapGestureRecognizer.CommandProperty, (ITimelineViewModel f) => f.SelectedDependenteCommand);
            tap.SetValue(TapGestureRecognizer.CommandParameterProperty, usu.CodUsuario);

            labelLayout.GestureRecognizers.Add(tap);

            return labelLayout;
        }
    }
}
