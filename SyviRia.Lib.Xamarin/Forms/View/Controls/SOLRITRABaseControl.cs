using System;
using System.Linq.Expressions;
using global::Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    /// <summary>
    /// Fábrica de controles: <c>SOLRITRABaseControl&lt;SOLRITRALabel&gt;.Control</c> devolve um controle novo.
    /// </summary>
    public static class SOLRITRABaseControl<T> where T : new()
    {
        public static T Control => new T();
    }

    public static class SOLRITRAControlExtensions
    {
        /// <summary>Aplica <paramref name="setter"/> ao controle e o devolve (encadeável).</summary>
        public static T SetValue<T>(this T control, Action<T> setter) where T : global::Xamarin.Forms.BindableObject
        {
            setter(control);
            return control;
        }

        /// <summary>Liga <paramref name="property"/> ao caminho <paramref name="path"/> e devolve o controle (encadeável).</summary>
        public static T SetBinding<T>(this T control, BindableProperty property, string path, BindingMode mode = BindingMode.Default, IValueConverter converter = null, string stringFormat = null) where T : BindableObject
        {
            BindableObjectExtensions.SetBinding(control, property, path, mode, converter, stringFormat);
            return control;
        }

        /// <summary>Liga <paramref name="property"/> ao membro do view model indicado pela expressão e devolve o controle (encadeável).</summary>
        public static T SetBinding<T, TSource>(this T control, BindableProperty property, Expression<Func<TSource, object>> source, BindingMode mode = BindingMode.Default, IValueConverter converter = null, string stringFormat = null) where T : BindableObject
        {
            BindableObjectExtensions.SetBinding(control, property, source, mode, converter, stringFormat);
            return control;
        }
    }
}
