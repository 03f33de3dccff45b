namespace SyviRia.Lib.Xamarin.Forms.Cross.Interface
{
    /// <summary>
    /// Página (ou view) que recebe um view model como BindingContext.
    /// </summary>
    public interface IRMSPage
    {
        object BindingContext { get; set; }
    }
}
