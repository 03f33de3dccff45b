/*
 * Image controls whose extra bindable properties are either passed on to the base Image or only
 * stored. In SOLRITRAImage, the propertyChanged callbacks of Image, ImageAspect, ImageHeight and
 * ImageWidth copy each new value into Source, Aspect, HeightRequest and WidthRequest. The colour
 * and tap properties have no callback and nothing in this file reads them. SOLRITRAImageCircle
 * only stores border and fill values, and SOLRITRAZoomImage adds no members.
 */
using global::Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    /// <summary>
    /// Imagem com propriedades de tamanho e aspecto ligáveis (<see cref="Image"/>, <see cref="ImageAspect"/>,
    /// <see cref="ImageHeight"/>, <see cref="ImageWidth"/>) e cores de tinta.
    /// </summary>
    public class SOLRITRAImage : global::Xamarin.Forms.Image
    {
        /// <summary>
        /// The callback runs only when Image changes. Setting Source directly is not copied back
        /// into Image, and a later Image assignment overwrites it. Until Image is first set, Source
        /// is left alone.
        /// </summary>
        public static readonly BindableProperty ImageProperty =
            BindableProperty.Create(nameof(Image), typeof(ImageSource), typeof(SOLRITRAImage), null,
                propertyChanged: (b, o, n) => ((SOLRITRAImage)b).Source = (ImageSource)n);

        /// <summary>
        /// The callback does not run for the default, so Aspect is touched only after ImageAspect
        /// is given a different value.
        /// </summary>
        public static readonly BindableProperty ImageAspectProperty =
            BindableProperty.Create(nameof(ImageAspect), typeof(Aspect), typeof(SOLRITRAImage), Aspect.AspectFit,
                propertyChanged: (b, o, n) => ((SOLRITRAImage)b).Aspect = (Aspect)n);

        /// <summary>
        /// Default -1 is left to layout until set; setting the property back to -1 later copies -1
        /// into HeightRequest, and ImageWidth does the same for WidthRequest.
        /// </summary>
        public static readonly BindableProperty ImageHeightProperty =
            BindableProperty.Create(nameof(ImageHeight), typeof(double), typeof(SOLRITRAImage), -1d,
                propertyChanged: (b, o, n) => ((SOLRITRAImage)b).HeightRequest = (double)n);

        public static readonly BindableProperty ImageWidthProperty =
            BindableProperty.Create(nameof(ImageWidth), typeof(double), typeof(SOLRITRAImage), -1d,
                propertyChanged: (b, o, n) => ((SOLRITRAImage)b).WidthRequest = (double)n);

        /// <summary>
        /// Like TextColor, Report and SimulateTap below, this has no callback and is not read in
        /// this class.
        /// </summary>
        public static readonly BindableProperty ColorProperty =
            BindableProperty.Create(nameof(Color), typeof(Color), typeof(SOLRITRAImage), Color.Default);

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(SOLRITRAImage), Color.Default);

        public static readonly BindableProperty ReportProperty =
            BindableProperty.Create(nameof(Report), typeof(bool), typeof(SOLRITRAImage), false);

        public static readonly BindableProperty SimulateTapProperty =
            BindableProperty.Create(nameof(SimulateTap), typeof(bool), typeof(SOLRITRAImage), false);

        public ImageSource Image { get => (ImageSource)GetValue(ImageProperty); set => SetValue(ImageProperty, value); }
        public Aspect ImageAspect { get => (Aspect)GetValue(ImageAspectProperty); set => SetValue(ImageAspectProperty, value); }
        public double ImageHeight { get => (double)GetValue(ImageHeightProperty); set => SetValue(ImageHeightProperty, value); }
        public double ImageWidth { get => (double)GetValue(ImageWidthProperty); set => SetValue(ImageWidthProperty, value); }

        /// <summary>Cor de tinta da imagem.</summary>
        public Color Color { get => (Color)GetValue(ColorProperty); set => SetValue(ColorProperty, value); }

        /// <summary>Cor do texto alternativo.</summary>
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }

        /// <summary>Se o toque é repassado ao item que contém a imagem.</summary>
        public bool Report { get => (bool)GetValue(ReportProperty); set => SetValue(ReportProperty, value); }

        /// <summary>Se a imagem mostra o efeito de toque.</summary>
        public bool SimulateTap { get => (bool)GetValue(SimulateTapProperty); set => SetValue(SimulateTapProperty, value); }
    }

    /// <summary>
    /// Imagem recortada em círculo, com preenchimento e borda (desenhados pelo renderer).
    /// </summary>
    public class SOLRITRAImageCircle : global::Xamarin.Forms.Image
    {
        /// <summary>
        /// Thickness defaults to 0, so no border shows until it is set, whatever BorderColor holds.
        /// </summary>
        public static readonly BindableProperty BorderThicknessProperty =
            BindableProperty.Create(nameof(BorderThickness), typeof(float), typeof(SOLRITRAImageCircle), 0f);

        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(SOLRITRAImageCircle), Color.White);

        /// <summary>
        /// Transparent by default, so only the image itself shows behind a zero border.
        /// </summary>
        public static readonly BindableProperty FillColorProperty =
            BindableProperty.Create(nameof(FillColor), typeof(Color), typeof(SOLRITRAImageCircle), Color.Transparent);

        public float BorderThickness { get => (float)GetValue(BorderThicknessProperty); set => SetValue(BorderThicknessProperty, value); }
        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
        public Color FillColor { get => (Color)GetValue(FillColorProperty); set => SetValue(FillColorProperty, value); }
    }

    /// <summary>Imagem ampliável (gesto de pinça no renderer).</summary>
    public class SOLRITRAZoomImage : global::Xamarin.Forms.Image
    {
    }
}
