/*
 * Xamarin.Forms behaviors attached to views. BehaviorEventoComando finds the named event by
 * reflection on its element, hooks one private handler to it and turns each firing into a command
 * call, copying the element's binding context so Command and its parameter can be bound. Changing
 * EventName unhooks the old event and hooks the new one. LabelExpandBehavior trims a label's text
 * and switches to the full text on tap, and EffectButtonBehavior dims a view briefly on tap; each
 * adds its own tap recognizer on attach and removes it on detach.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Input;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Behaviors
{
    /// <summary>
    /// Executa um comando quando o evento <see cref="EventName"/> do elemento acontece (o argumento do evento passa
    /// pelo <see cref="EventArgsConverter"/>, se houver, ou vai o <see cref="CommandParameter"/>).
    /// </summary>
    public class EventToCommandBehavior : BehaviorEventoComando<View>
    {
    }

    /// <summary>
    /// <see cref="EventToCommandBehavior"/> para qualquer elemento visual (ex.: Appearing de uma página).
    /// </summary>
    public class VisualElementEventToCommandBehavior : BehaviorEventoComando<VisualElement>
    {
    }

    /// <summary>
    /// Shared base; T limits what the behavior can attach to, View for one subclass and any
    /// VisualElement for the other.
    /// </summary>
    public abstract class BehaviorEventoComando<T> : Behavior<T> where T : BindableObject
    {
        /// <summary>
        /// Changing the name rewires the handler through OnEventNameChanged.
        /// </summary>
        public static readonly BindableProperty EventNameProperty =
            BindableProperty.Create(nameof(EventName), typeof(string), typeof(BehaviorEventoComando<T>), null, propertyChanged: OnEventNameChanged);
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(BehaviorEventoComando<T>));
        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(BehaviorEventoComando<T>));
        public static readonly BindableProperty EventArgsConverterProperty =
            BindableProperty.Create(nameof(EventArgsConverter), typeof(IValueConverter), typeof(BehaviorEventoComando<T>));

        /// <summary>
        /// The element, the event found on it and the delegate hooked to it are all kept because
        /// unhooking needs all three.
        /// </summary>
        private T _elemento;
        private Delegate _manipulador;
        private EventInfo _evento;

        public string EventName
        {
            get => (string)GetValue(EventNameProperty);
            set => SetValue(EventNameProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        public IValueConverter EventArgsConverter
        {
            get => (IValueConverter)GetValue(EventArgsConverterProperty);
            set => SetValue(EventArgsConverterProperty, value);
        }

        protected override void OnAttachedTo(T bindable)
        {
            base.OnAttachedTo(bindable);
            _elemento = bindable;
            // Taking the element's binding context lets bindings on Command and CommandParameter
            // resolve against the same view model; the handler below keeps it current.
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += Elemento_BindingContextChanged;
            // An EventName set before attaching did nothing until now, because Registra returns
            // while there is no element.
            Registra();
        }

        protected override void OnDetachingFrom(T bindable)
        {
            // Unhooks before _elemento is cleared, because Desregistra needs the element.
            Desregistra();
            bindable.BindingContextChanged -= Elemento_BindingContextChanged;
            _elemento = null;
            base.OnDetachingFrom(bindable);
        }

        private void Elemento_BindingContextChanged(object sender, EventArgs e)
        {
            BindingContext = _elemento?.BindingContext;
        }

        private static void OnEventNameChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var behavior = (BehaviorEventoComando<T>)bindable;
            // The old handler is removed first, so renaming never leaves two events hooked.
            behavior.Desregistra();
            behavior.Registra();
        }

        private void Registra()
        {
            if (_elemento == null || string.IsNullOrWhiteSpace(EventName))
                return;

            // An unknown event name throws when the behavior is attached or renamed, instead of
            // failing silently later.
            _evento = _elemento.GetType().GetRuntimeEvent(EventName)
                ?? throw new ArgumentException($"Evento {EventName} não encontrado em {_elemento.GetType().Name}.");
            // OnEvento takes (object, object), so this one method can be bound to the event's own
            // handler type, such as EventHandler<ItemTappedEventArgs>, through delegate parameter
            // contravariance.
            var metodo = typeof(BehaviorEventoComando<T>).GetTypeInfo().GetDeclaredMethod(nameof(OnEvento));
            _manipulador = metodo.CreateDelegate(_evento.EventHandlerType, this);
            _evento.AddEventHandler(_elemento, _manipulador);
        }

        private void Desregistra()
        {
            if (_elemento != null && _evento != null && _manipulador != null)
                _evento.RemoveEventHandler(_elemento, _manipulador);
            // The fields are cleared even when nothing was hooked.
            _evento = null;
            _manipulador = null;
        }

        private void OnEvento(object sender, object eventArgs)
        {
            var comando = Command;
            if (comando == null)
                return;

            // A set CommandParameter wins; otherwise the event args go through the converter when
            // there is one, or pass as they are. Example: ItemTapped with
            // ItemTappedEventArgsConverter passes the tapped item.
            object parametro = CommandParameter
                ?? (EventArgsConverter != null ? EventArgsConverter.Convert(eventArgs, typeof(object), null, CultureInfo.CurrentUICulture) : eventArgs);

            // The command runs only when CanExecute accepts that same parameter.
            if (comando.CanExecute(parametro))
                comando.Execute(parametro);
        }
    }

    /// <summary>Item tocado de uma lista (argumento do ItemTapped).</summary>
    public class ItemTappedEventArgsConverter : IValueConverter
    {
        /// <summary>
        /// Null for any other argument type.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => (value as ItemTappedEventArgs)?.Item;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Texto longo de um rótulo cortado em <see cref="MaxSizeText"/> caracteres; o toque mostra ou esconde o resto.
    /// </summary>
    public class LabelExpandBehavior : Behavior<Label>
    {
        /// <summary>
        /// 0, the default, or any negative value means no trimming.
        /// </summary>
        public static readonly BindableProperty MaxSizeTextProperty =
            BindableProperty.Create(nameof(MaxSizeText), typeof(int), typeof(LabelExpandBehavior), 0);

        private Label _label;
        private string _textoCompleto;
        private bool _expandido;
        /// <summary>
        /// Set while the behavior writes Text itself, so that change isn't taken as new full text.
        /// </summary>
        private bool _alterando;
        private TapGestureRecognizer _toque;

        public int MaxSizeText
        {
            get => (int)GetValue(MaxSizeTextProperty);
            set => SetValue(MaxSizeTextProperty, value);
        }

        protected override void OnAttachedTo(Label bindable)
        {
            base.OnAttachedTo(bindable);
            _label = bindable;
            _toque = new TapGestureRecognizer();
            _toque.Tapped += (s, e) => { _expandido = !_expandido; AplicaTexto(); };
            bindable.GestureRecognizers.Add(_toque);
            bindable.PropertyChanged += Label_PropertyChanged;
            // The text present at attach becomes the full text; later changes arrive through
            // Label_PropertyChanged.
            _textoCompleto = bindable.Text;
            AplicaTexto();
        }

        protected override void OnDetachingFrom(Label bindable)
        {
            bindable.PropertyChanged -= Label_PropertyChanged;
            bindable.GestureRecognizers.Remove(_toque);
            _label = null;
            base.OnDetachingFrom(bindable);
        }

        private void Label_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Label.TextProperty.PropertyName && !_alterando)
            {
                // New text from a binding or from code becomes the full text, and the label starts
                // collapsed again.
                _textoCompleto = _label.Text;
                _expandido = false;
                AplicaTexto();
            }
        }

        private void AplicaTexto()
        {
            if (_label == null || _textoCompleto == null)
                return;

            _alterando = true;
            // Example: MaxSizeText 10 and a 25-character text show the first 10 characters
            // followed by "..."; a text of 10 characters or fewer is shown whole.
            _label.Text = _expandido || MaxSizeText <= 0 || _textoCompleto.Length <= MaxSizeText
                ? _textoCompleto
                : _textoCompleto.Substring(0, MaxSizeText) + "...";
            _alterando = false;
        }
    }

    /// <summary>Efeito de toque: o elemento fica esmaecido por um instante.</summary>
    public class EffectButtonBehavior : Behavior<View>
    {
        private TapGestureRecognizer _toque;

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            _toque = new TapGestureRecognizer();
            _toque.Tapped += async (s, e) =>
            {
                // Dims for 150 ms, then sets opacity to 1, overwriting any other opacity value the
                // view had.
                bindable.Opacity = 0.6;
                await System.Threading.Tasks.Task.Delay(150);
                bindable.Opacity = 1;
            };
            bindable.GestureRecognizers.Add(_toque);
        }

        protected override void OnDetachingFrom(View bindable)
        {
            // Removing the same recognizer instance stops the effect.
            bindable.GestureRecognizers.Remove(_toque);
            base.OnDetachingFrom(bindable);
        }
    }
}
