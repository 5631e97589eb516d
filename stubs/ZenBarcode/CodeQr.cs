// Stands for Zen.Barcode: the QR drawer the program calls (BarcodeDrawFactory.CodeQr.Draw).
// The symbol is made by QRCoder. As in Zen.Barcode, the height argument does not size a QR code:
// its default metrics apply (4 pixels a module).
using System.Drawing;
using QRCoder;

namespace Zen.Barcode
{
    public class CodeQrBarcodeDraw
    {
        public Image Draw(string text, int maxBarHeight)
        {
            using (var generator = new QRCodeGenerator())
            using (var data = generator.CreateQrCode(text, QRCodeGenerator.ECCLevel.M))
                return new QRCode(data).GetGraphic(4);
        }
    }

    public static class BarcodeDrawFactory
    {
        public static CodeQrBarcodeDraw CodeQr { get; } = new CodeQrBarcodeDraw();
    }
}
