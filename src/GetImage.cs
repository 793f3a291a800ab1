using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace IxvaRo
{
    public static class GetImage
    {
        /// <summary>
        /// Saves the primary screen as a BMP to ProgramPath\Temp\fileName. False on failure.
        /// </summary>
        public static bool SaveScreenShot(string fileName)
        {
            try
            {
                Directory.CreateDirectory(Statics.ProgramPath + "\\Temp");
                Rectangle bounds = Screen.PrimaryScreen.Bounds;
                using (Bitmap screen = new Bitmap(bounds.Width, bounds.Height))
                using (Graphics graphics = Graphics.FromImage(screen))
                using (FileStream stream = new FileStream(Statics.ProgramPath + "\\Temp\\" + fileName, FileMode.Create, FileAccess.Write))
                {
                    graphics.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
                    screen.Save(stream, ImageFormat.Bmp);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogWriter.Exception("Unable to take a screenshot.", ex, false);
                return false;
            }
        }
    }
}
