/*
 * Builds the visual tree for one list cell that shows a boleto due for payment, and returns that
 * cell. LoadDataTemplate creates a cell, a frame and a grid, then fills the grid with a round
 * image, a stack of text labels and a column of icon labels, each bound to a property of the item
 * the cell later receives as binding context. Styles, converters and the named page view are
 * looked up through FindResource and FindReference, which both walk parentValues in order;
 * resources also fall back to the application dictionary. Either lookup yields null when nothing
 * matches, and the casts in LoadDataTemplate pass that null through unchanged.
 */
namespace SyviRia.Dalberio.Views.Page {
    public partial class FinanceiroPage : global::SyviRia.Dalberio.Views.Page.BaseContentView, global::SyviRia.Dalberio.Views.Page.Interface.IFinanceiroPage, global::SyviRia.Lib.Xamarin.Forms.Cross.Interface.IRMSPage {
        private sealed partial class BoletoAVencerCellLoader {
            /// <summary>
            /// Every call creates a fresh set of controls and shares none of them with earlier
            /// calls, so each cell gets its own tree and its own bindings.
            /// </summary>
            internal object LoadDataTemplate() {
                var itemCellBoletosAVencer = new global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAViewCell();
                var frame = new global::Xamarin.Forms.Frame();
                var grid = new global::Xamarin.Forms.Grid();
                // The id is assigned only when none is present, so an existing StyleId is kept.
                if (((global::Xamarin.Forms.Element)itemCellBoletosAVencer).StyleId == null) {
                    ((global::Xamarin.Forms.Element)itemCellBoletosAVencer).StyleId = "itemCellBoletosAVencer";
                }

                // ParentContext is bound to the BindingContext of the element found under the name
                // "viewExtratoFinanceiro", giving the cell the page-level context as well as its
                // own item. The tap command below is reached through this property, so the lookup
                // must succeed for taps to reach a command.
                itemCellBoletosAVencer.SetBinding(global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAViewCell.ParentContextProperty,
                    new global::Xamarin.Forms.Binding("BindingContext", source: FindReference("viewExtratoFinanceiro")));

                // The outline color follows the item's ColorFrame property, so it can differ from
                // one row to the next.
                frame.SetBinding(global::Xamarin.Forms.Frame.OutlineColorProperty, new global::Xamarin.Forms.Binding("ColorFrame"));
                frame.Style = (global::Xamarin.Forms.Style)FindResource("styleFrameCards");

                var tapGesture = new global::Xamarin.Forms.TapGestureRecognizer();
                // This binding uses the cell itself as its source, not the item, so the path
                // ParentContext.SelectedCommand resolves to the command on the page context.
                tapGesture.SetBinding(global::Xamarin.Forms.TapGestureRecognizer.CommandProperty,
                    new global::Xamarin.Forms.Binding("ParentContext.SelectedCommand", source: itemCellBoletosAVencer));
                // The path "." passes the whole bound item as the command parameter.
                tapGesture.SetBinding(global::Xamarin.Forms.TapGestureRecognizer.CommandParameterProperty, new global::Xamarin.Forms.Binding("."));
                frame.GestureRecognizers.Add(tapGesture);

                grid.Style = (global::Xamarin.Forms.Style)FindResource("styleGrid");
                // The two star columns split the width 2 to 8, so a 300-unit-wide grid gives 60
                // units to the image column and 240 to the text column.
                grid.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition { Width = new global::Xamarin.Forms.GridLength(2, global::Xamarin.Forms.GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new global::Xamarin.Forms.ColumnDefinition { Width = new global::Xamarin.Forms.GridLength(8, global::Xamarin.Forms.GridUnitType.Star) });
                grid.RowDefinitions.Add(new global::Xamarin.Forms.RowDefinition { Height = global::Xamarin.Forms.GridLength.Auto });

                var imagemUsuario = new global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAImageCircle();
                imagemUsuario.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
                imagemUsuario.SetValue(global::Xamarin.Forms.Grid.RowSpanProperty, 2);
                imagemUsuario.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 0);
                imagemUsuario.Margin = new global::Xamarin.Forms.Thickness(0.0);
                imagemUsuario.Aspect = global::Xamarin.Forms.Aspect.AspectFit;
                imagemUsuario.SetValue(global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAImageCircle.BorderThicknessProperty, 0.0f);
                imagemUsuario.SetValue(global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRAImageCircle.FillColorProperty, global::Xamarin.Forms.Color.Transparent);
                // The height and width requests use the same value, so the image is laid out in a
                // square box.
                imagemUsuario.HeightRequest = global::SyviRia.Dalberio.Views.Style.EduFontSizeStyle.SizeImagemListView;
                imagemUsuario.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.Center;
                // The item's ImagemUsuario value goes through cvByteArrayToImage, and the
                // converter parameter is passed as the string "True", not as a boolean.
                imagemUsuario.SetBinding(global::Xamarin.Forms.Image.SourceProperty,
                    new global::Xamarin.Forms.Binding("ImagemUsuario",
                        converter: (global::Xamarin.Forms.IValueConverter)FindResource("cvByteArrayToImage"),
                        converterParameter: "True"));
                imagemUsuario.VerticalOptions = global::Xamarin.Forms.LayoutOptions.Start;
                imagemUsuario.WidthRequest = global::SyviRia.Dalberio.Views.Style.EduFontSizeStyle.SizeImagemListView;
                grid.Children.Add(imagemUsuario);

                var dadosBoleto = new global::Xamarin.Forms.StackLayout();
                dadosBoleto.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
                dadosBoleto.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 1);

                var mesAno = new global::Xamarin.Forms.Label();
                mesAno.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.StartAndExpand;
                mesAno.HorizontalTextAlignment = global::Xamarin.Forms.TextAlignment.Start;
                mesAno.Style = (global::Xamarin.Forms.Style)FindResource("styleLabel");
                // dueDate is bound twice in this cell: here through cvDateTimeMesAnoString for the
                // heading, and below through cvDatetimeShortDateFormat for the due-date line.
                mesAno.SetBinding(global::Xamarin.Forms.Label.TextProperty,
                    new global::Xamarin.Forms.Binding("dueDate",
                        converter: (global::Xamarin.Forms.IValueConverter)FindResource("cvDateTimeMesAnoString")));
                mesAno.VerticalOptions = global::Xamarin.Forms.LayoutOptions.Center;
                dadosBoleto.Children.Add(mesAno);

                var valor = new global::Xamarin.Forms.Label();
                // This local font size takes precedence over any FontSize setter in styleLabel,
                // because Xamarin.Forms ranks local values above style values.
                valor.FontSize = 20;
                valor.Style = (global::Xamarin.Forms.Style)FindResource("styleLabel");
                valor.SetBinding(global::Xamarin.Forms.Label.TextProperty,
                    new global::Xamarin.Forms.Binding("paymentValue",
                        converter: (global::Xamarin.Forms.IValueConverter)FindResource("cvNumberToMoney")));
                dadosBoleto.Children.Add(valor);

                var vencimento = new global::Xamarin.Forms.StackLayout();
                vencimento.Orientation = global::Xamarin.Forms.StackOrientation.Horizontal;

                var vencimentoTitulo = new global::Xamarin.Forms.Label();
                vencimentoTitulo.Style = (global::Xamarin.Forms.Style)FindResource("styleLabelVencimento");
                // The caption is translated once, when the cell is built, through
                // TranslateExtension with the key "SEduVenc". It is assigned as a plain string
                // rather than bound, so it is not re-evaluated while the cell stays alive.
                vencimentoTitulo.Text = (string)new global::SyviRia.Dalberio.Localization.TranslateExtension { Text = "SEduVenc" }.ProvideValue(null);
                vencimento.Children.Add(vencimentoTitulo);

                var vencimentoData = new global::Xamarin.Forms.Label();
                // The platform's Small named size is read here for Label, and the style assigned
                // on the next line cannot override it.
                vencimentoData.FontSize = global::Xamarin.Forms.Device.GetNamedSize(global::Xamarin.Forms.NamedSize.Small, typeof(global::Xamarin.Forms.Label));
                vencimentoData.Style = (global::Xamarin.Forms.Style)FindResource("styleLabelVencimento");
                vencimentoData.SetBinding(global::Xamarin.Forms.Label.TextProperty,
                    new global::Xamarin.Forms.Binding("dueDate",
                        converter: (global::Xamarin.Forms.IValueConverter)FindResource("cvDatetimeShortDateFormat")));
                vencimento.Children.Add(vencimentoData);

                dadosBoleto.Children.Add(vencimento);
                grid.Children.Add(dadosBoleto);

                var icones = new global::Xamarin.Forms.StackLayout();
                icones.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
                icones.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 2);
                icones.VerticalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;

                var calendario = new global::SyviRia.Dalberio.Views.Components.EduLabel();
                calendario.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
                calendario.HorizontalTextAlignment = global::Xamarin.Forms.TextAlignment.End;
                // The icon glyph is set through SOLRITRALabelIcon.IconTextProperty on an EduLabel,
                // while the label's color follows the item's CorCalendario property.
                calendario.SetValue(global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRALabelIcon.IconTextProperty, global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRALabelIcons.Calendario);
                calendario.SetBinding(global::Xamarin.Forms.Label.TextColorProperty, new global::Xamarin.Forms.Binding("CorCalendario"));
                icones.Children.Add(calendario);

                var recorrencia = new global::SyviRia.Dalberio.Views.Components.EduLabel();
                recorrencia.SetValue(global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRALabelIcon.IconTextProperty, global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRALabelIcons.PagamentoAutomatico);
                // Each icon below has its own visibility binding, so any combination of them can
                // show at once in the same cell.
                recorrencia.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding("RecurrenceEnabled"));
                recorrencia.Style = (global::Xamarin.Forms.Style)FindResource("styleLabelRecorrencia");
                icones.Children.Add(recorrencia);

                var terceirizado = new global::SyviRia.Dalberio.Views.Components.EduLabel();
                terceirizado.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
                terceirizado.HorizontalTextAlignment = global::Xamarin.Forms.TextAlignment.End;
                // terceirizado, cancelado and inativo all use the CirculoAlerta glyph, so only
                // their fixed text colors and the booleans they are bound to tell them apart.
                terceirizado.SetValue(global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRALabelIcon.IconTextProperty, global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRALabelIcons.CirculoAlerta);
                terceirizado.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding("outSourcedBankBillet"));
                terceirizado.TextColor = global::Xamarin.Forms.Color.Orange;
                icones.Children.Add(terceirizado);

                var cancelado = new global::SyviRia.Dalberio.Views.Components.EduLabel();
                cancelado.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
                cancelado.HorizontalTextAlignment = global::Xamarin.Forms.TextAlignment.End;
                cancelado.SetValue(global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRALabelIcon.IconTextProperty, global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRALabelIcons.CirculoAlerta);
                cancelado.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding("bankBilletCanceled"));
                // The color is given as RGBA components in the 0 to 1 range, with alpha 1.0 making
                // it fully opaque.
                cancelado.TextColor = new global::Xamarin.Forms.Color(0.6352941393852234, 0.6352941393852234, 0.4627451002597809, 1.0);
                icones.Children.Add(cancelado);

                var inativo = new global::SyviRia.Dalberio.Views.Components.EduLabel();
                inativo.HorizontalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand;
                inativo.HorizontalTextAlignment = global::Xamarin.Forms.TextAlignment.End;
                inativo.SetValue(global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRALabelIcon.IconTextProperty, global::SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRALabelIcons.CirculoAlerta);
                inativo.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding("bankBilletInactive"));
                inativo.TextColor = new global::Xamarin.Forms.Color(0.250980406999588, 0.501960813999176, 0.7490196228027344, 1.0);
                icones.Children.Add(inativo);

                grid.Children.Add(icones);

                // The tree is joined from the inside out: the grid goes into the frame, and the
                // frame becomes the cell's View. The cell is returned as object.
                frame.Content = grid;
                itemCellBoletosAVencer.View = frame;
                return itemCellBoletosAVencer;
            }

            /// <summary>
            /// Walks parentValues in order, skips entries that are not VisualElements or have no
            /// Resources, and returns the first match, so a key defined by an earlier entry hides
            /// the same key further on. When no entry has the key, the application-wide dictionary
            /// is tried, and null is returned if that fails too.
            /// </summary>
            private object FindResource(string key) {
                foreach (var value in parentValues) {
                    if (value is global::Xamarin.Forms.VisualElement element
                        && element.Resources != null
                        && element.Resources.TryGetValue(key, out var resource)) {
                        return resource;
                    }
                }
                // Application.Current and its Resources are each checked for null, so building a
                // cell with no running application returns null here instead of throwing.
                if (global::Xamarin.Forms.Application.Current != null
                    && global::Xamarin.Forms.Application.Current.Resources != null
                    && global::Xamarin.Forms.Application.Current.Resources.TryGetValue(key, out var applicationResource)) {
                    return applicationResource;
                }
                return null;
            }

            /// <summary>
            /// Searches the name scope of each Element in parentValues in order and returns the
            /// first non-null match. Entries that are not Elements are skipped. When no scope knows
            /// the name, the result is null, and the ParentContext binding above then gets a null
            /// source.
            /// </summary>
            private object FindReference(string name) {
                foreach (var value in parentValues) {
                    if (value is global::Xamarin.Forms.Element element) {
                        // FindByName is called with object as the type argument, so a match is
                        // returned whatever its actual type is.
                        var found = global::Xamarin.Forms.NameScopeExtensions.FindByName<object>(element, name);
                        if (found != null) {
                            return found;
                        }
                    }
                }
                return null;
            }
        }
    }
}
