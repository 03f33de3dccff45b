// Stand-in for Plugin.InputKit (Xamarin.Forms.InputKit): the CheckBox and RadioButton the app's XAML uses; a tap (their TapGestureRecognizer) checks them.
using System.Windows.Input;
using Xamarin.Forms;

namespace Plugin.InputKit.Shared.Controls
{
	/// <summary>
	/// Nothing is drawn here: Text, TextColor, Type and the colours are only stored, and no box or
	/// label is built, whereas InputKit shows a box with its text; only a tap on the layout toggles
	/// IsChecked.
	/// </summary>
	public class CheckBox : StackLayout
	{
		public enum CheckType { Box, Material }

		public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(CheckBox), false, BindingMode.TwoWay);
		public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color), typeof(CheckBox), Color.Default);
		public static readonly BindableProperty BoxBackgroundColorProperty = BindableProperty.Create(nameof(BoxBackgroundColor), typeof(Color), typeof(CheckBox), Color.Default);
		public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(CheckBox), Color.Default);

		public CheckBox()
		{
			GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => IsChecked = !IsChecked) });
		}

		public bool IsChecked { get => (bool)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
		public Color Color { get => (Color)GetValue(ColorProperty); set => SetValue(ColorProperty, value); }
		public Color BoxBackgroundColor { get => (Color)GetValue(BoxBackgroundColorProperty); set => SetValue(BoxBackgroundColorProperty, value); }
		public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
		public string Text { get; set; }
		public Color TextColor { get; set; }
		public CheckType Type { get; set; }
	}

	/// <summary>
	/// Nothing is drawn here either, unlike InputKit, which shows a circle for the button; only a
	/// tap on the layout reaches Click.
	/// </summary>
	public class RadioButton : StackLayout
	{
		public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(RadioButton), false, BindingMode.TwoWay);
		public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color), typeof(RadioButton), Color.Default);
		public static readonly BindableProperty CircleColorProperty = BindableProperty.Create(nameof(CircleColor), typeof(Color), typeof(RadioButton), Color.Default);
		public static readonly BindableProperty ClickCommandProperty = BindableProperty.Create(nameof(ClickCommand), typeof(ICommand), typeof(RadioButton), null);
		public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(RadioButton), null);

		public RadioButton()
		{
			GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(Click) });
		}

		public bool IsChecked { get => (bool)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
		public bool IsDisabled { get; set; }
		public Color Color { get => (Color)GetValue(ColorProperty); set => SetValue(ColorProperty, value); }
		public Color CircleColor { get => (Color)GetValue(CircleColorProperty); set => SetValue(CircleColorProperty, value); }
		public ICommand ClickCommand { get => (ICommand)GetValue(ClickCommandProperty); set => SetValue(ClickCommandProperty, value); }
		public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }

		void Click()
		{
			if (IsDisabled)
				return;
			IsChecked = true;
			if (ClickCommand?.CanExecute(CommandParameter) == true)
				ClickCommand.Execute(CommandParameter);
		}
	}
}
