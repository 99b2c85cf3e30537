// Stand-in for OpenNETCF.Drawing.Imaging (OpenNETCF SDF wrappers of the CE Imaging API): load a photo from a
// file, read its size, scale it to a bitmap or a thumbnail, all over System.Drawing.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using PixelFormat = System.Drawing.Imaging.PixelFormat;

namespace OpenNETCF.Drawing.Imaging
{
	public enum InterpolationHint
	{
		InterpolationHintDefault,
		InterpolationHintNearestNeighbor,
		InterpolationHintBilinear,
		InterpolationHintAveraging,
		InterpolationHintBicubic
	}

	public struct ImageInfo
	{
		public uint Width;
		public uint Height;
	}

	public interface IImage
	{
		void GetImageInfo(out ImageInfo info);
		void GetThumbnail(uint thumbWidth, uint thumbHeight, out IImage thumbImage);
	}

	public interface IBitmapImage
	{
	}

	/// <summary>An image held in memory (the file need not stay open).</summary>
	internal class GdiImage : IImage, IBitmapImage
	{
		internal readonly Image Image;
		internal GdiImage(Image image) { Image = image; }

		public void GetImageInfo(out ImageInfo info)
		{
			info.Width = (uint)Image.Width;
			info.Height = (uint)Image.Height;
		}

		public void GetThumbnail(uint thumbWidth, uint thumbHeight, out IImage thumbImage)
		{
			thumbImage = new GdiImage(Image.GetThumbnailImage((int)thumbWidth, (int)thumbHeight, null, IntPtr.Zero));
		}
	}

	/// <summary>A file opened for reading by the imaging factory.</summary>
	public class StreamOnFile : IDisposable
	{
		internal readonly FileStream Stream;
		public StreamOnFile(string fileName) { Stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read); }
		public void Dispose() { Stream.Dispose(); }
	}

	public class ImagingFactoryClass
	{
		public void CreateImageFromStream(StreamOnFile stream, out IImage image)
		{
			MemoryStream ms = new MemoryStream();
			stream.Stream.CopyTo(ms);
			ms.Position = 0;
			image = new GdiImage(Image.FromStream(ms));
		}

		public void CreateBitmapFromImage(IImage image, uint width, uint height, PixelFormat pixelFormat, InterpolationHint hints, out IBitmapImage bitmap)
		{
			Bitmap bmp = new Bitmap((int)width, (int)height, pixelFormat);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.InterpolationMode = hints == InterpolationHint.InterpolationHintNearestNeighbor ? InterpolationMode.NearestNeighbor
					: hints == InterpolationHint.InterpolationHintBilinear ? InterpolationMode.Bilinear : InterpolationMode.HighQualityBicubic;
				g.DrawImage(((GdiImage)image).Image, new Rectangle(0, 0, bmp.Width, bmp.Height));
			}
			bitmap = new GdiImage(bmp);
		}
	}

	public static class ImageUtils
	{
		public static Bitmap IBitmapImageToBitmap(IBitmapImage bitmap)
		{
			return new Bitmap(((GdiImage)bitmap).Image);
		}
	}
}
