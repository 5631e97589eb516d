using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using QRCoder;

namespace POS.Class
{
    /// <summary>
    /// Draws a digital coupon (firm, customer, code, amount, validity and a QR of the code) and
    /// saves it as a JPEG under the coupon path; the caller sends the file and deletes it.
    /// </summary>
    public class DigitalCouponGenerator
    {
        public string GenerateCoupon(int copy, string cname, string couponcode, decimal amount, DateTime validto, string firm, string couponpath)
        {
            using (Bitmap bmp = new Bitmap(600, 300))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font big = new Font("Arial", 22F, FontStyle.Bold))
            using (Font small = new Font("Arial", 12F, FontStyle.Regular))
            {
                g.Clear(Color.White);
                g.DrawRectangle(new Pen(Color.DarkOrange, 6), 3, 3, 593, 293);
                g.DrawString(firm, big, Brushes.DarkOrange, 20, 15);
                g.DrawString("GIFT COUPON  Rs. " + amount.ToString("0.00"), big, Brushes.Black, 20, 70);
                g.DrawString("Dear " + (string.IsNullOrEmpty(cname) ? "Customer" : cname), small, Brushes.Black, 20, 130);
                g.DrawString("Coupon Code : " + couponcode, small, Brushes.Black, 20, 160);
                g.DrawString("Valid Till : " + validto.ToString("dd/MM/yyyy"), small, Brushes.Black, 20, 190);
                QRCodeData data = new QRCodeGenerator().CreateQrCode(couponcode, QRCodeGenerator.ECCLevel.Q);
                using (Bitmap qr = new QRCode(data).GetGraphic(4))
                {
                    g.DrawImage(qr, 430, 120, 150, 150);
                }
                string file = Path.Combine(couponpath ?? "", REPLACEPATTERN.GetReplaceValue(couponcode) + "-" + copy + "-Coupon.jpg");
                bmp.Save(file, ImageFormat.Jpeg);
                return file;
            }
        }
    }
}
