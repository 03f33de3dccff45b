/*
 * A XAML markup extension that turns Source, an embedded resource name, into an ImageSource read
 * from this assembly. A blank Source gives null.
 */
using System;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Extensions
{
    /// <summary>
    /// Imagem embutida no aplicativo pelo nome do recurso (ex.: SyviRia.Dalberio.Images.cvv.png).
    /// </summary>
    [ContentProperty(nameof(Source))]
    public class ImageResourceExtension : IMarkupExtension
    {
        public string Source { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (string.IsNullOrWhiteSpace(Source))
                return null;

            var assembly = typeof(ImageResourceExtension).GetTypeInfo().Assembly;
            // The resource stream is opened by the factory when the image loads, not here; Source
            // must be the full manifest resource name.
            return ImageSource.FromStream(() => assembly.GetManifestResourceStream(Source));
        }
    }
}
