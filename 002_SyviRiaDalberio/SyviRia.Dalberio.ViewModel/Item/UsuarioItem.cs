/*
 * Bindable user entry with code, name and image bytes. None of its properties raise change
 * notification.
 */
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Dalberio.ViewModel.Item
{
    public class UsuarioItem : SOLRITRANotifyObject
    {
        public string CodUsuario { get; set; }
        public string Nome { get; set; }
        public byte[] Imagem { get; set; }
    }
}
