/*
 * Produces PNG bytes for a QR code of a given text. The platform barcode service is tried first.
 * If the service is missing, throws, or yields an empty stream, the text is encoded locally with
 * ZXing into a bit matrix. That matrix is written as a minimal greyscale PNG whose chunks are
 * framed with a length and a CRC-32 taken from a lazily built shared table.
 */
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;

namespace SyviRia.Dalberio.Helpers
{
    /// <summary>
    /// Imagem (PNG) de um QR code: pelo serviço de código de barras da plataforma (IRMSBarcodeService) quando
    /// registrado, senão gerada aqui com o ZXing (matriz) e um codificador PNG em tons de cinza.
    /// </summary>
    public static class QrCodeImageHelper
    {
        public static byte[] GerarQrCode(string texto, int tamanho = 300)
        {
            // Blank text returns null without touching either encoder.
            if (string.IsNullOrWhiteSpace(texto))
                return null;

            var servico = SOLRITRADependencyResolver.Container.GetService<IRMSBarcodeService>();
            if (servico != null)
            {
                try
                {
                    using (var stream = servico.ConvertImageStream(texto, tamanho, tamanho))
                    {
                        if (stream != null)
                        {
                            using (var ms = new MemoryStream())
                            {
                                stream.CopyTo(ms);
                                if (ms.Length > 0)
                                    return ms.ToArray();
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // segue com a geração local
                }
            }

            // UTF-8 character set and a one-module margin; tamanho is requested as both width and
            // height of the matrix.
            var matriz = new QRCodeWriter().encode(texto, BarcodeFormat.QR_CODE, tamanho, tamanho,
                new System.Collections.Generic.Dictionary<EncodeHintType, object> { { EncodeHintType.MARGIN, 1 }, { EncodeHintType.CHARACTER_SET, "UTF-8" } });

            return Png(matriz);
        }

        private static byte[] Png(BitMatrix matriz)
        {
            int largura = matriz.Width, altura = matriz.Height;

            // linhas com o byte de filtro 0 seguido dos pixels (8 bits, tons de cinza)
            var bruto = new byte[(largura + 1) * altura];
            // Set modules are drawn black (0) and unset ones white (255). A matrix 300 wide and
            // 300 high gives (300+1)×300 = 90,300 raw bytes.
            for (int y = 0; y < altura; y++)
            {
                int linha = y * (largura + 1);
                bruto[linha] = 0;
                for (int x = 0; x < largura; x++)
                    bruto[linha + 1 + x] = matriz[x, y] ? (byte)0 : (byte)255;
            }

            byte[] comprimido;
            using (var ms = new MemoryStream())
            {
                // leaveOpen keeps ms usable after the zlib stream closes. That close must happen
                // before ms.ToArray, or the compressed data is not fully written out.
                using (var z = new ZLibStream(ms, CompressionLevel.Optimal, true))
                    z.Write(bruto, 0, bruto.Length);
                comprimido = ms.ToArray();
            }

            using (var png = new MemoryStream())
            {
                png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);

                var ihdr = new byte[13];
                EscreveInt(ihdr, 0, largura);
                EscreveInt(ihdr, 4, altura);
                ihdr[8] = 8;  // bits por amostra
                ihdr[9] = 0;  // tons de cinza
                ihdr[10] = 0; // deflate
                ihdr[11] = 0; // filtro adaptativo
                ihdr[12] = 0; // sem entrelaçamento

                // Chunks have to appear in this order: header, image data, end.
                Bloco(png, "IHDR", ihdr);
                Bloco(png, "IDAT", comprimido);
                Bloco(png, "IEND", new byte[0]);

                return png.ToArray();
            }
        }

        /// <summary>
        /// Chunk layout: the data length (not counting the type or CRC), the four-byte type, the
        /// data, then a CRC computed over type and data only.
        /// </summary>
        private static void Bloco(Stream saida, string tipo, byte[] dados)
        {
            var tamanho = new byte[4];
            EscreveInt(tamanho, 0, dados.Length);
            saida.Write(tamanho, 0, 4);

            var tipoBytes = Encoding.ASCII.GetBytes(tipo);
            saida.Write(tipoBytes, 0, 4);
            saida.Write(dados, 0, dados.Length);

            // The CRC starts from all ones and is inverted at the end, the CRC-32 convention PNG
            // uses.
            uint crc = Crc(tipoBytes, 0xFFFFFFFFu);
            crc = Crc(dados, crc) ^ 0xFFFFFFFFu;
            var crcBytes = new byte[4];
            EscreveInt(crcBytes, 0, unchecked((int)crc));
            saida.Write(crcBytes, 0, 4);
        }

        /// <summary>
        /// Built by Crc on its first call and reused by every later call.
        /// </summary>
        private static uint[] _tabelaCrc;

        private static uint Crc(byte[] dados, uint crc)
        {
            if (_tabelaCrc == null)
            {
                var tabela = new uint[256];
                for (uint n = 0; n < 256; n++)
                {
                    uint c = n;
                    for (int k = 0; k < 8; k++)
                        c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                    tabela[n] = c;
                }
                _tabelaCrc = tabela;
            }

            foreach (var b in dados)
                crc = _tabelaCrc[(crc ^ b) & 0xFF] ^ (crc >> 8);
            return crc;
        }

        /// <summary>
        /// Writes the most significant byte first, as PNG requires. The unchecked cast in Bloco
        /// keeps all 32 bits of the CRC.
        /// </summary>
        private static void EscreveInt(byte[] destino, int posicao, int valor)
        {
            destino[posicao] = (byte)(valor >> 24);
            destino[posicao + 1] = (byte)(valor >> 16);
            destino[posicao + 2] = (byte)(valor >> 8);
            destino[posicao + 3] = (byte)valor;
        }
    }
}
