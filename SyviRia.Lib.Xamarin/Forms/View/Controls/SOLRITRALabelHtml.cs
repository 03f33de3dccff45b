using global::Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    /// <summary>
    /// Label que mostra o texto como HTML.
    /// </summary>
    public class SOLRITRALabelHtml : Label
    {
        public SOLRITRALabelHtml()
        {
            TextType = TextType.Html;
        }
    }

    /// <summary>
    /// Grafia usada pela aplicação e pelo XAML para <see cref="SOLRITRALabelHtml"/>.
    /// </summary>
    public class SOLRITRALabelHTML : SOLRITRALabelHtml
    {
    }

    /// <summary>
    /// Label de HTML formatado (o renderer converte o HTML e aplica a fonte padrão).
    /// </summary>
    public class SOLRITRAHtmlFormatedLabel : Label
    {
        public SOLRITRAHtmlFormatedLabel()
        {
            TextType = TextType.Html;
        }
    }
}
