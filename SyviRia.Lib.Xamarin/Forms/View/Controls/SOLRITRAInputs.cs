using global::Xamarin.Forms;

namespace SyviRia.Lib.Xamarin.Forms.View.Controls
{
    /// <summary>Barra de busca com a fonte da aplicação (renderer).</summary>
    public class SOLRITRASearchBar : SearchBar
    {
    }

    /// <summary>Seletor de data sem borda (renderer).</summary>
    public class SOLRITRABorderlessDatePicker : DatePicker
    {
    }
}
