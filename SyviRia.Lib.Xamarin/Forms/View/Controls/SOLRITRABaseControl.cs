using System;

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
    }
}
