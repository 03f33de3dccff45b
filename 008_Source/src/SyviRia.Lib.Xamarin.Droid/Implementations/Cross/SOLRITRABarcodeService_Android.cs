/*
 * Renders text as a QR code bitmap with ZXing, with no quiet-zone margin, at the requested size
 * (300x130 by default). It then compresses the bitmap to PNG in an in-memory stream and returns
 * that stream rewound to the start, so the caller can read it straight away and is responsible for
 * disposing it.
 */
using Android.Graphics;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System.IO;
using ZXing;
using ZXing.Common;
using ZXing.Mobile;

namespace SyviRia.Lib.Xamarin.Droid
{
    public class SOLRITRABarcodeService_Android : IRMSBarcodeService
    {
        public Stream ConvertImageStream(string text, int width = 300, int height = 130)
        {
            BarcodeWriter barcodeWriter = new BarcodeWriter
            {
                Format = BarcodeFormat.QR_CODE,
                Options = new EncodingOptions
                {
                    Width = width,
                    Height = height,
                    Margin = 0
                },
                Renderer = new BitmapRenderer()
            };

            Bitmap bitmap = barcodeWriter.Write(text);
            MemoryStream ms = new MemoryStream();
            // PNG is lossless, so Android ignores the quality value of 100 for this format.
            bitmap.Compress(Bitmap.CompressFormat.Png, 100, ms);
            // Writing leaves the position at the end; without the rewind a reader would see zero
            // bytes.
            ms.Position = 0;

            return ms;
        }
    }
}
