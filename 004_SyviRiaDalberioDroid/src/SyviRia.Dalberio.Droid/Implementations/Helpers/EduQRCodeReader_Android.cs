using System.Threading.Tasks;
using SyviRia.Dalberio.Helpers;
using ZXing.Mobile;

namespace SyviRia.Dalberio.Droid.Implementations.Helpers
{
    /// <summary>
    /// Leitura de QR code pela câmera com o leitor do ZXing.
    /// </summary>
    public class EduQRCodeReader_Android : IEduQRCodeReader
    {
        public async Task<string> ReadAsync()
        {
            var resultado = await new MobileBarcodeScanner().Scan();
            return resultado?.Text;
        }
    }
}
