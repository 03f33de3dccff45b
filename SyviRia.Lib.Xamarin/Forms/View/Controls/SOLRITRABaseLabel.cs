using global::Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    /// <summary>
    /// Label base da biblioteca; o renderer aplica <see cref="LineSpacing"/> (multiplicador do espaço entre linhas).
    /// </summary>
    public class SOLRITRABaseLabel : Label
    {
        public double LineSpacing { get; set; }
    }
}
