// Stand-in for the device's camera program (Capture.exe): takes "one picture" and writes it to the file the
// program names (first argument; the button geometry and colours that follow are not needed). The picture is a
// copy of the image named by the environment variable RUNDHOLZ_FOTO, or else a generated one (name and time).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Capture
{
	static class Program
	{
		static int Main(string[] args)
		{
			if (args.Length == 0) return 1;
			string ziel = args[0];
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(ziel)));
			string quelle = Environment.GetEnvironmentVariable("RUNDHOLZ_FOTO");
			if (!string.IsNullOrEmpty(quelle) && File.Exists(quelle))
			{
				File.Copy(quelle, ziel, true);
				return 0;
			}
			using (Bitmap bmp = new Bitmap(640, 480))
			using (Graphics g = Graphics.FromImage(bmp))
			using (Font f = new Font(FontFamily.GenericSansSerif, 16f))
			{
				g.Clear(Color.ForestGreen);
				g.FillEllipse(Brushes.SaddleBrown, 170, 90, 300, 300);
				g.DrawString(Path.GetFileName(ziel) + "\n" + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"), f, Brushes.White, 10, 10);
				bmp.Save(ziel, ImageFormat.Jpeg);
			}
			return 0;
		}
	}
}
