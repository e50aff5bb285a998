/*
 * Serves a four-digit check code as a small JPEG and stores the same code in Session["checkCode"].
 * The digits come from a cryptographic random generator, and the image is built from a light
 * background, random noise lines and the code text. The code is written to the response before the
 * session value is set.
 */
using System;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Drawing.Imaging;

namespace Web.Manage
{
    public partial class CheckCode :Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string CheckStr = CreateCheckCodeString();
                CreateCheckCodeImage(CheckStr);
                Session["checkCode"] = CheckStr;
            }
        }

        /// <summary>
        /// Each digit comes from four random bytes read as a uint, taken modulo 10. For example, a
        /// value of 1234567 gives digit '7'.
        /// </summary>
        private string CreateCheckCodeString()
        {
            char[] digits = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
            string checkCode = "";
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                byte[] buffer = new byte[4];
                for (int i = 0; i < 4; i++)
                {
                    rng.GetBytes(buffer);
                    checkCode += digits[BitConverter.ToUInt32(buffer, 0) % (uint)digits.Length];
                }
            }
            return checkCode;
        }

        /// <summary>
        /// Draws the code onto a 55 by 22 bitmap and replaces the response content with the JPEG
        /// bytes.
        /// </summary>
        public void CreateCheckCodeImage(string checkCode)
        {
            int imageW = 55;
            int imageH = 22;

            Font font = new Font("Arial", 12, FontStyle.Bold);
            SolidBrush brush = new SolidBrush(Color.Black);
            Pen colorLine = new Pen(Color.Gray, 0);
            Pen colorRedLine = new Pen(Color.FromArgb(255, 100, 100), 0);
            Bitmap image = new Bitmap(imageW, imageH); 

            Graphics gr = Graphics.FromImage(image); 
            gr.Clear(ColorTranslator.FromHtml("#F0F0F0"));
            RectangleF rectf = new RectangleF(5, 2, imageW, imageH);
            Random rnd = new Random();
            // Three gray lines run from the left edge to the right edge at random heights.
            for (int c = 0; c < 3; c++)
            {
                Point p1 = new Point(0, rnd.Next(imageH));
                Point p2 = new Point(imageW, rnd.Next(imageH));
                gr.DrawLine(colorLine, p1, p2);
            }
            // Four reddish lines run from top to bottom. Their x positions come from
            // rnd.Next(imageH), so they fall within the left 22 pixels.
            for (int c = 0; c < 4; c++)
            {
                Point p1 = new Point(rnd.Next(imageH), 0);
                Point p2 = new Point(rnd.Next(imageH), imageH);
                gr.DrawLine(colorRedLine, p1, p2);
            }

            gr.DrawString(checkCode, font, brush, rectf); 
            MemoryStream ms = new MemoryStream();
            image.Save(ms, ImageFormat.Jpeg);  
            // ClearContent discards anything already buffered, so the response body holds only the
            // image bytes.
            Response.ClearContent();
            Response.ContentType = "image/Jpeg"; 
            Response.BinaryWrite(ms.ToArray());
            gr.Dispose();
            image.Dispose();

        }

    }
}
