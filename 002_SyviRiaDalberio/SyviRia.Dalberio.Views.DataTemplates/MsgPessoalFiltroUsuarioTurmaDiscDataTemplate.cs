/*
 * Builds the list cell for one TurmaDisciplina entry of a recipient filter. The cell has a divider
 * line above a grid, and the grid holds a checkbox, a block with CodPerlet, CodTurma and
 * Disciplina, and a collapse glyph. Every text and state is bound by nameof-derived path names
 * against the cell's BindingContext. One tap recognizer is shared by the middle block and the
 * collapse glyph: for a TurmaDisciplina item it runs the item's selection command and then has the
 * view model load that item's children. The constructor builds the whole view once through
 * ViewFiltro.
 */
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel.Interface;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Item;
using SyviRia.Dalberio.ViewModel.Item.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using System;
using Xamarin.Forms;
using static SyviRia.Lib.Xamarin.Common.DependencyService.SOLRITRADependencyResolver;
namespace SyviRia.Dalberio.Views.DataTemplates
{
    public class MsgPessoalFiltroUsuarioTurmaDiscDataTemplate : Xamarin.Forms.ViewCell
    {

        /// <summary>
        /// Looked up through Container on every read, so each use inside ViewFiltro resolves the
        /// settings service again and takes its current Theme.
        /// </summary>
        protected IAppTheme Theme => Container.GetService<IDalbeRioSettings>().Theme;

        /// <summary>
        /// Resolved on each read as well, which means the tap command gets the view model at the
        /// moment the tap fires, not when the cell is built.
        /// </summary>
        protected IMsgPessoalFiltroUsuarioViewModel ViewModel => Container.GetService<IMsgPessoalFiltroUsuarioViewModel>();


        /// <summary>
        /// A subclass can override this to resize all three labels; since ViewFiltro runs from the
        /// base constructor, the override runs before the subclass constructor body and cannot rely
        /// on fields that body sets.
        /// </summary>
        protected virtual int FontSizeTurmaDisc { get { return 16; } }

        public virtual StackLayout ViewFiltro()
        {
          
            // The checkbox shows IsCheckedTurmaDisc, while the recognizer added to its container
            // below binds CheckedCommandTurmaDisc, so the bound item needs both members.
            var editTurmaDisc = DesingPage.CheckBox(Theme.TextColorPrimary, nameof(MsgPessoalFiltroUsuarioTurmaDiscItem.IsCheckedTurmaDisc), NamedSize.Large);

            var lytTurmaDisc = new StackLayout()
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                Margin = new Thickness(0, 0, 5, 0),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions=LayoutOptions.CenterAndExpand,
                Children =
                        {
                            editTurmaDisc
                        }
            };

            // Attached to the whole checkbox column, so a tap anywhere in it runs the item's
            // CheckedCommandTurmaDisc.
            var CheckedCommandTapTurmaDisc = new TapGestureRecognizer() { NumberOfTapsRequired = 1 };
            CheckedCommandTapTurmaDisc.SetBinding(TapGestureRecognizer.CommandProperty, nameof(MsgPessoalFiltroUsuarioTurmaDiscItem.CheckedCommandTurmaDisc));
            lytTurmaDisc.GestureRecognizers.Add(CheckedCommandTapTurmaDisc);


            var lblCodPerlet = SOLRITRABaseControl<SOLRITRALabel>.Control;
            lblCodPerlet.FontSize = FontSizeTurmaDisc;
            lblCodPerlet.VerticalOptions = LayoutOptions.CenterAndExpand;
            lblCodPerlet.Margin = new Thickness(5, 0, 0, 0);
            lblCodPerlet.TextColor = Color.FromHex(Theme.TextColorPrimary);
            lblCodPerlet.SetBinding(Label.TextProperty, nameof(MsgPessoalFiltroUsuarioTurmaDiscItem.CodPerlet));


            var lblCodTurma = SOLRITRABaseControl<SOLRITRALabel>.Control;
            lblCodTurma.FontSize = FontSizeTurmaDisc;
            lblCodTurma.VerticalOptions = LayoutOptions.CenterAndExpand;
            lblCodTurma.Margin = new Thickness(5, 0, 0, 0);
            lblCodTurma.TextColor = Color.FromHex(Theme.TextColorPrimary);
            lblCodTurma.SetBinding(Label.TextProperty, nameof(MsgPessoalFiltroUsuarioTurmaDiscItem.CodTurma));

            // The collapse glyph shows IsCollapsedTurmaDisc but has no command binding of its own;
            // its tap behaviour comes from the shared recognizer added further down.
            var collapseTurmaDisc = DesingPage.Collapse(Theme.TextColorPrimary, nameof(MsgPessoalFiltroUsuarioTurmaDiscItem.IsCollapsedTurmaDisc), NamedSize.Large);
            collapseTurmaDisc.HorizontalOptions = LayoutOptions.EndAndExpand;
            collapseTurmaDisc.VerticalOptions = LayoutOptions.CenterAndExpand;
            collapseTurmaDisc.HorizontalTextAlignment = TextAlignment.Center;
            collapseTurmaDisc.VerticalTextAlignment = TextAlignment.Center;

            var lblDisciplina = SOLRITRABaseControl<SOLRITRALabel>.Control;
            lblDisciplina.FontSize = FontSizeTurmaDisc;
            lblDisciplina.VerticalOptions = LayoutOptions.CenterAndExpand;
            lblDisciplina.HorizontalOptions = LayoutOptions.FillAndExpand;
            lblDisciplina.LineBreakMode = LineBreakMode.TailTruncation;
            lblDisciplina.TextColor = Color.FromHex(Theme.TextColorPrimary);
            lblDisciplina.Margin = new Thickness(5, 0, 0, 0);
            lblDisciplina.SetBinding(Label.TextProperty, nameof(MsgPessoalFiltroUsuarioTurmaDiscItem.Disciplina));
            // Input-transparent so that taps on the discipline text reach the recognizer on
            // lytDisciplina instead of stopping at the label.
            lblDisciplina.InputTransparent = true;

            var lytCodPerlet = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children =
                    {
                        lblCodPerlet,
                        lblCodTurma

                    }
            };
            // This single recognizer goes on both collapseTurmaDisc and lytDisciplina, so tapping
            // either one runs the same command.
            var tap = new TapGestureRecognizer() { NumberOfTapsRequired = 1 };
            tap.Command = new Command(() =>
            {
                // For any other BindingContext type, or an item whose Tipo is not TurmaDisciplina,
                // the tap does nothing.
                if(BindingContext is MsgPessoalFiltroUsuarioItem item)
                {
                    if(item.Tipo == TypeItem.TurmaDisciplina)
                    {
                        // The item's own selection command runs first, and only then does
                        // LoadChild receive the same item.
                        item.SelectedCommandTurmaDisc.Execute(null);
                        ViewModel.LoadChild(item);
                    }
                }
                
            });
            collapseTurmaDisc.GestureRecognizers.Add(tap);
            // Same reason as for lblDisciplina: taps on the code labels pass through to the
            // recognizer on lytDisciplina.
            lytCodPerlet.InputTransparent = true;


            var lytDisciplina = new StackLayout()
            {
                Spacing = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    lytCodPerlet,
                    lblDisciplina,

                },
                Padding = new Thickness(0, 0, 0, 5)

            };
            lytDisciplina.GestureRecognizers.Add(tap);

           

            // The 1:8:1 star widths split the space left after the two 1-unit column gaps; for
            // example, a 302-wide grid leaves 300, giving 30, 240 and 30 to the checkbox, texts
            // and glyph.
            var lytisCollapsedTurmaDisc = new Grid()
            {
                RowDefinitions =
                {
                    new RowDefinition()

                },
                ColumnDefinitions =
                {
                    new ColumnDefinition{ Width=new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition{ Width=new GridLength(8, GridUnitType.Star) },
                    new ColumnDefinition{ Width=new GridLength(1, GridUnitType.Star) }

                },
                Children =
                {
                    { lytTurmaDisc ,0 ,0 },
                    { lytDisciplina,1 ,0 },
                    { collapseTurmaDisc,2 ,0 }

                },
                ColumnSpacing = 1
            };

            var lineTop = new BoxView()
            {
                HeightRequest = 0.6,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Color = Color.FromHex(Theme.DividerBottomColor),

            };

            // InverseBooleanConverter hides the divider when IsFirstItem is true, so only later
            // entries get a line above them.
            lineTop.SetBinding(BoxView.IsVisibleProperty, nameof(MsgPessoalFiltroEscolaItem.IsFirstItem), BindingMode.TwoWay, new InverseBooleanConverter());


            // Adds 10 units of padding left and right and 5 top and bottom around the divider and
            // the grid.
            return new StackLayout
            {
                Children = { lineTop, lytisCollapsedTurmaDisc },
                Padding = new Thickness(10, 5, 10, 5),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

                        
        }


        public MsgPessoalFiltroUsuarioTurmaDiscDataTemplate()
        {
            View = ViewFiltro();
        }
    }
}
