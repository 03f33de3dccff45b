using System.Threading.Tasks;

namespace SyviRia.Dalberio.Helpers
{
    /// <summary>Registro do aparelho no serviço de push.</summary>
    public interface IDalbeRioPush
    {
        /// <summary>
        /// This is synchronous and returns nothing, so callers cannot await the registration or
        /// learn whether it worked.
        /// </summary>
        void AzureRegister();
    }

    /// <summary>Permissão de leitura de imagens e vídeos do aparelho.</summary>
    public interface IEduPermissionReadMediaService
    {
        Task<bool> CheckAndRequestPermissionMediaAsync();
    }

    /// <summary>
    /// Leitura de QR code pela câmera (implementada na cabeça Android, por exemplo sobre o leitor do ZXing).
    /// Devolve o texto lido, ou null se o usuário cancelar.
    /// </summary>
    public interface IEduQRCodeReader
    {
        Task<string> ReadAsync();
    }
}
