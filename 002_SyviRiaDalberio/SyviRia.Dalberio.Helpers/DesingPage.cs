using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Dalberio.Views.Components;
using SyviRia.Dalberio.Views.Style;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Helpers
{
    /// <summary>
    /// Static builders for shared views. Colors are bound by name (DividerBottomColor,
    /// MenuBackGroundColor, MenuTextColor, TextColorPrimary, PageBackgroundColor), so the
    /// BindingContext must expose these properties.
    /// </summary>
    public class DesingPage
    {
        /// <summary>
        /// Cria a linha conta de campo
        /// </summary>
        /// <param name="color">cor em Hex</param>
        /// <returns></returns>
        public static StackLayout CreateStackLine(string color)
        {
            return CreateLine(color);
        }
        
        public static StackLayout CreateStackLine()
        {
            return CreateLine(string.Empty);
        }

        private static StackLayout CreateLine(string color)
        {
            // A 0.6-unit height draws a hairline.
            var BoxLine = new BoxView { HeightRequest = 0.6, VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand };

            // Blank color binds to DividerBottomColor; any other text is read as hex.
            if (string.IsNullOrWhiteSpace(color))
            {
                BoxLine.SetBinding(BoxView.ColorProperty, "DividerBottomColor", BindingMode.TwoWay);
            }
            else
            {
                BoxLine.Color = Color.FromHex(color);
            }

            // The background follows PageBackgroundColor whichever color branch ran.
            BoxLine.SetBinding(VisualElement.BackgroundColorProperty, "PageBackgroundColor", BindingMode.TwoWay);

            var StackDireito = new StackLayout { Spacing = 0, VerticalOptions = LayoutOptions.Start, Orientation = StackOrientation.Vertical, HorizontalOptions = LayoutOptions.FillAndExpand };
            StackDireito.Children.Add(BoxLine);

            return StackDireito;

        }

        /// <summary>
        /// Cria o retangulo do menu
        /// </summary>
        /// <returns>Retorna o retangulo para o menu</returns>
        public static StackLayout CreateStackRectangle()
        {
            // A 5 by 10 block whose color and background both follow MenuBackGroundColor.
            var BoxLine = new BoxView { WidthRequest = 5, HeightRequest = 10, VerticalOptions = LayoutOptions.Start, HorizontalOptions = LayoutOptions.StartAndExpand };
            BoxLine.SetBinding(BoxView.ColorProperty, "MenuBackGroundColor", BindingMode.TwoWay);
            BoxLine.SetBinding(VisualElement.BackgroundColorProperty, "MenuBackGroundColor", BindingMode.TwoWay);
            var StackDireito = new StackLayout { Spacing = 0, VerticalOptions = LayoutOptions.Start, HorizontalOptions = LayoutOptions.Start };

            StackDireito.Children.Add(BoxLine);

            return StackDireito;

        }

        /// <summary>
        /// Cria um frame.
        /// </summary>
        /// <returns>Retorna um frame.</returns>
        public static Frame CreateFrame()
        {
            var frame = new Frame() { HasShadow = false, VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand };
            frame.SetBinding(Frame.BorderColorProperty, "DividerBottomColor", BindingMode.TwoWay);

            return frame;
        }

        /// <summary>
        /// Cria um botao que pode ser resuado em toda aplicacao
        /// </summary>
        /// <param name="text">Texto do botao</param>
        /// <param name="commandName">nome do comando associado ao botao</param>
        /// <returns></returns>
        public static StackLayout CreateSearchButton(string text, string commandName)
        {
            var btnSearch = SOLRITRABaseControl<SOLRITRAButton>.Control;

            btnSearch.HorizontalOptions = LayoutOptions.FillAndExpand;
            btnSearch.VerticalOptions = LayoutOptions.Fill;
            btnSearch.Text = text;
            btnSearch.BorderWidth = 1;
            btnSearch.CornerRadius = 10;
            btnSearch.FontSize = EduFontSizeStyle.Medium;

            btnSearch.SetBinding(VisualElement.BackgroundColorProperty, "MenuBackGroundColor", BindingMode.TwoWay);
            btnSearch.SetBinding(Button.BorderColorProperty, "MenuTextColor", BindingMode.TwoWay);
            btnSearch.SetBinding(Button.TextColorProperty, "MenuTextColor", BindingMode.TwoWay);
            // commandName is a binding path, resolved against the BindingContext.
            btnSearch.SetBinding(Button.CommandProperty, commandName);

            StackLayout Stack = new StackLayout()
            {
                Padding = new Thickness(10, 0, 10, 15),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.EndAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 0
            };

            Stack.Children.Add(btnSearch);

            return Stack;

        }

        /// <summary>
        /// Monta uma stack com label e switch
        /// </summary>
        /// <param name="text">texto a ser exibido ao lado do switch</param>
        /// <param name="isTextBind">se o texto e ligado com algo de contexto</param>
        /// <param name="commandToggle">propriedade ligada ao switch, obrigatoria</param>
        /// <returns>stack com mensagem e switch</returns>
        public static StackLayout CreateSwitch(string text, bool isTextBind, string commandToggle)
        {
            // The overloads take their arguments in different orders: text first here, the bool
            // first in the other.
            return CreateSwitch(isTextBind, text, commandToggle, null, null);

        }

        /// <summary>
        /// Monta uma stack com label e switch
        /// </summary>
        /// <param name="isTextProperty">se o texto e ligado com algo de contexto</param>
        /// <param name="text">texto a ser exibido ao lado do switch</param>
        /// <param name="toggleProperty">switch obrigatório</param>
        /// <param name="visibleProperty">propriedade de visibilidade do elemento, opcional</param>
        /// <param name="enableSwitchProperty">propriedade que desabilita o switch quando verdadeira, opcional</param>
        /// <returns></returns>
        public static StackLayout CreateSwitch(bool isTextProperty, string text, string toggleProperty, string visibleProperty,
            string enableSwitchProperty)
        {
            var Switch = new Switch();
            Switch
                .SetBinding(Switch.IsToggledProperty, toggleProperty, BindingMode.TwoWay);

            if (!string.IsNullOrWhiteSpace(enableSwitchProperty))
            {
                // The switch is disabled while the bound property is true. Through
                // InverseBooleanConverter a null value leaves it enabled.
                Switch
                .SetBinding(Switch.IsEnabledProperty, enableSwitchProperty, BindingMode.Default, new Helpers.Converter.InverseBooleanConverter());
            }

            var lbl = SOLRITRABaseControl<SOLRITRALabel>.Control;

            if (isTextProperty)
            {
                // With isTextProperty, text is a binding path, not the label's text.
                lbl.SetBinding(Label.TextProperty, text);
            }
            else
            {
                lbl.Text = text;
            }

            lbl.HorizontalTextAlignment = TextAlignment.Start;
            lbl.VerticalOptions = LayoutOptions.CenterAndExpand;

            lbl.SetBinding(Label.TextColorProperty, "TextColorPrimary", BindingMode.TwoWay);

            var stack = new StackLayout { HorizontalOptions = LayoutOptions.Start, Orientation = StackOrientation.Horizontal, Spacing = 5 };
            stack.Children.Add(Switch);
            stack.Children.Add(lbl);

            // Without visibleProperty the stack is always visible.
            if (!string.IsNullOrWhiteSpace(visibleProperty))
            {
                stack.SetBinding(VisualElement.IsVisibleProperty, visibleProperty, BindingMode.TwoWay);
            }

           

            return stack;
        }

        /// <summary>
        /// Monta uma stack mesclando uma stack modelo Label com um icone
        /// </summary>
        /// <param name="placeHolder"></param>
        /// <param name="iconFont"></param>
        /// <param name="textBinding"></param>
        /// <param name="isPassord"></param>
        /// <returns></returns>
        public static StackLayout CreateStackEntryLabel(string placeHolder, string iconFont, string textBinding, bool isPassord, out SOLRITRAEntry txt)
        {
            txt = SOLRITRABaseControl<SOLRITRAEntry>.Control;

            StackLayout stack = new StackLayout { Orientation = StackOrientation.Horizontal };

            txt = SOLRITRABaseControl<SOLRITRAEntry>.Control;
            txt.IsPassword = isPassord;
            txt.Placeholder = placeHolder;
            txt.HorizontalOptions = LayoutOptions.FillAndExpand;
            txt.SetBinding(Entry.TextProperty, textBinding, BindingMode.TwoWay);
            txt.SetBinding(Entry.TextColorProperty, "TextColorPrimary");

            txt.SetBinding(Entry.PlaceholderColorProperty, "DividerBottomColor");

            // The icon sits before the entry and shares the placeholder's color.
            EduLabel lab = new EduLabel { IconText = iconFont, VerticalOptions = LayoutOptions.CenterAndExpand };
            lab.SetBinding(Label.TextColorProperty, "DividerBottomColor");

            stack.Children.Add(lab);
            stack.Children.Add(txt);

            return stack;

        }

        /// <summary>
        /// Monta stack com Icone de ação + Label
        /// </summary>
        /// <param name="label">texto exibido ou, com isLabelAction, propriedade ligada ao texto</param>
        /// <param name="command">comando de ação ao pressionar o botao, via binding</param>
        /// <param name="icon">icone a ser exibido</param>
        /// <param name="iconFontSize">tamanho da fonte</param>
        /// <param name="isLabelAction">se o texto e ligado a propriedade do contexto, opcional</param>
        /// <param name="padding">espacamento da stack, opcional</param>
        public static StackLayout StackBottomBotoesAcao(string label, string command, string icon, double iconFontSize, bool isLabelAction = false, Thickness? padding =null)
        {
            TapGestureRecognizer gesture_Button = new TapGestureRecognizer();
            gesture_Button.NumberOfTapsRequired = 1;
            gesture_Button.SetBinding(TapGestureRecognizer.CommandProperty, command);

            var lbl_Icon = new EduLabel();

            lbl_Icon.IconText = icon;
            lbl_Icon.VerticalOptions = LayoutOptions.CenterAndExpand;
            lbl_Icon.HorizontalTextAlignment = TextAlignment.Center;
            lbl_Icon.FontSize = iconFontSize;


            var label_constent = SOLRITRABaseControl<SOLRITRALabel>.Control;

            label_constent.HorizontalOptions = LayoutOptions.Center;
            label_constent.VerticalOptions = LayoutOptions.Start;
            label_constent.HorizontalTextAlignment = TextAlignment.Center;
            label_constent.VerticalTextAlignment = TextAlignment.Start;
            label_constent.FontSize = EduFontSizeStyle.Micro;
            label_constent.LineBreakMode = LineBreakMode.TailTruncation;

            if (isLabelAction)
            {
                // With isLabelAction, label is a binding path. ConverterNameLinkAcao shows the
                // translated action text when the bound value is filled, and empty text otherwise.
                label_constent.SetBinding(Label.TextProperty, label, BindingMode.OneWay, new ConverterNameLinkAcao());
            }
            else
            {
                label_constent.Text = label;
            }

            label_constent.SetBinding(Label.TextColorProperty, "DividerBottomColor", BindingMode.OneWay);


            // Nullable because a default parameter value must be a compile-time constant. The
            // fallback is 20 units of bottom padding.
            if (!padding.HasValue)
            {
                padding = new Thickness(0, 0, 0, 20);
            }

            StackLayout stack = new StackLayout
            {
                VerticalOptions = LayoutOptions.End,
                Padding = padding.Value,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Spacing = 0
            };

            stack.Children.Add(lbl_Icon);
            stack.Children.Add(label_constent);
            stack.GestureRecognizers.Add(gesture_Button);

            return stack;


        }

        /// <summary>
        /// Cria o form padrão da ações tanto normais quanto actionsheet com apenas um ícone sem stack por causa do layout na página.
        /// </summary>
        /// <param name="commandBinder">nome do comando no viewmodel de ação</param>
        /// <param name="isVisibleBinder">flag de ocultação</param>
        /// <param name="icon">ícone deseja</param>
        /// <param name="iconFontSize">tamaho de ícone, ver tabela EduFontSizeStyle</param>
        /// <returns>Componente de ação</returns>
        public static Label CreatelabelIcon(string commandBinder, string isVisibleBinder, string icon, double iconFontSize)
        {
            // The gesture is attached even without commandBinder, and a tap then does nothing.
            TapGestureRecognizer gesture = new TapGestureRecognizer() { NumberOfTapsRequired = 1 };

            // The icon goes into Text here, not IconText as in StackBottomBotoesAcao.
            EduLabel lbl_Icon = new EduLabel
            {
                Text = icon,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = iconFontSize
            };

            if (!string.IsNullOrWhiteSpace(commandBinder))
                gesture.SetBinding(TapGestureRecognizer.CommandProperty, commandBinder);

            if (!string.IsNullOrWhiteSpace(isVisibleBinder))
                lbl_Icon.SetBinding(EduLabel.IsVisibleProperty, isVisibleBinder);

            lbl_Icon.SetBinding(Label.TextColorProperty, "DividerBottomColor");

            lbl_Icon.GestureRecognizers.Add(gesture);

            return lbl_Icon;
        }

        /// <summary>
        /// Text comes from the bound property through ConverterBoolToCheckBoxIcon. The color is the
        /// fixed hex given, not a theme binding.
        /// </summary>
        public static SOLRITRALabelIcon CheckBox(string textColorFromHex, string isCkeckedProperty, NamedSize namedSize = NamedSize.Large)
        {
            var check = SOLRITRABaseControl<SOLRITRALabelIcon>.Control;

            check.FontSize = Device.GetNamedSize(namedSize, typeof(Label));
            check.TextColor = Color.FromHex(textColorFromHex);

            check.SetBinding(Label.TextProperty, isCkeckedProperty, BindingMode.OneWay, new ConverterBoolToCheckBoxIcon());

            return check;
        }

        /// <summary>
        /// Same as CheckBox, with ConverterBoolToCollapseIcon.
        /// </summary>
        public static SOLRITRALabelIcon Collapse(string textColorFromHex, string isClickProperty, NamedSize namedSize = NamedSize.Large)
        {
            var check = SOLRITRABaseControl<SOLRITRALabelIcon>.Control;

            check.FontSize = Device.GetNamedSize(namedSize, typeof(Label));
            check.TextColor = Color.FromHex(textColorFromHex);

            check.SetBinding(Label.TextProperty, isClickProperty, BindingMode.OneWay, new ConverterBoolToCollapseIcon());

            return check;
        }

        /// <summary>
        /// Cria o Grid das linhas que envolve as informações do documento.
        /// </summary>
        /// <param name="heightRows">Tamanho das linhas</param>
        /// <param name="widthColumns">Largura das colunas</param>
        /// <param name="rowSpacing">Espacamento entre as linhas</param>
        /// <param name="columnSpacing"> Espacamento entre as colunas</param>
        /// <returns></returns>
        public static Grid NewGrid(GridLength[] heightRows, GridLength[] widthColumns, int rowSpacing = 0, int columnSpacing = 0)
        {

            // Null or empty arrays leave the grid without row or column definitions.
            Grid grid = new Grid();
            grid.RowSpacing = rowSpacing;
            grid.ColumnSpacing = columnSpacing;

            if (heightRows != null && heightRows.Length > 0)
            {
                foreach (var height in heightRows)
                {
                    grid.RowDefinitions.Add(
                        new RowDefinition
                        {
                            Height = height
                        });
                }
            }

            if (widthColumns != null && widthColumns.Length > 0)
            {
                foreach (var width in widthColumns)
                {
                    grid.ColumnDefinitions.Add(
                        new ColumnDefinition
                        {
                            Width = width
                        });
                }
            }


            return grid;
        }
        public static Grid NewGridTwoRowsColumns()
        {
            // Two auto rows, a star column and a 30-unit column. The third argument is rowSpacing,
            // 8.
            return NewGrid(
                new GridLength[] { GridLength.Auto, GridLength.Auto },
                new GridLength[] { new GridLength(1, GridUnitType.Star), new GridLength(30, GridUnitType.Absolute) }, 8);
        }

        public static void SetViewInGrid(Grid grid, View view, int row, int column)
        {
            // Last valid indexes. A grid without definitions gives -1, so nothing can be added to
            // it.
            int rowsCount = grid.RowDefinitions.Count - 1;
            int colsCount = grid.ColumnDefinitions.Count - 1;
            // An out-of-range cell is skipped silently. Children.Add takes the column before the
            // row.
            if (row >= 0 && row <= rowsCount && column >= 0 && column <= colsCount)
                grid.Children.Add(view, column, row);


        }

    }
}
