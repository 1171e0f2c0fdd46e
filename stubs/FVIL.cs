// Stand-in for the outside library FVIL (set-up, images, image file loading), which no registry
// serves. It holds only the types and members that the form calls. Images are one byte a
// channel; files are decoded with System.Drawing, so the library's own .raw and .pat formats
// are refused like any file that cannot be decoded.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using FVIL.Data;
using fvalgcli;

namespace FVIL
{
	public static class _SetUp
	{
		/// <summary>Nothing to load in this stand-in.</summary>
		public static void InitVisionLibrary()
		{
		}
	}

	public class CFviException : Exception
	{
		internal const int InvalidParameter = 1;
		internal const int NoImage = 2;
		internal const int FileNotFound = 3;
		internal const int UnsupportedFormat = 4;

		internal CFviException(int errorCode, string message) : base(message)
		{
			ErrorCode = errorCode;
		}

		public int ErrorCode { get; private set; }
	}

	public enum PixelMode
	{
		Pixel8,
		Pixel24,
	}
}

namespace FVIL.Data
{
	public enum ImageType
	{
		UC8,
	}

	public class CFviImage
	{
		internal byte[] pixels;

		public int HorzSize { get; private set; }
		public int VertSize { get; private set; }
		public ImageType ImageType { get; private set; }
		public int Channel { get; private set; }

		/// <summary>The processing area; SetSize makes it the whole image.</summary>
		public Rectangle Window { get; set; }

		/// <summary>Allocates zeroed pixels, channels interleaved.</summary>
		public void SetSize(int width, int height, ImageType type, int channel)
		{
			if (width < 1 || height < 1 || channel < 1)
				throw new CFviException(CFviException.InvalidParameter, "invalid image size");
			pixels = new byte[width * height * channel];
			HorzSize = width;
			VertSize = height;
			ImageType = type;
			Channel = channel;
			Window = new Rectangle(0, 0, width, height);
		}

		/// <summary>A handle to the same pixels, not a copy.</summary>
		public FHANDLE GetFIE()
		{
			if (pixels == null)
				throw new CFviException(CFviException.NoImage, "the image holds no pixels");
			return new FHANDLE(new FieImage(pixels, 0, HorzSize * Channel, HorzSize, VertSize, Channel));
		}
	}
}

namespace FVIL.Data.Pattern
{
	public enum MaskBit
	{
		Bit2,
	}
}

namespace FVIL.File
{
	public static class Function
	{
		private static readonly string[] Decodable = { ".bmp", ".dib", ".png", ".jpg", ".jpeg", ".tif", ".tiff" };

		/// <summary>Decodes a picture into three channels in R, G, B order.</summary>
		public static void LoadImageFile(string path, CFviImage image, PixelMode mode)
		{
			if (mode != PixelMode.Pixel24)
				throw new CFviException(CFviException.InvalidParameter, "only Pixel24 is supported");
			if (!System.IO.File.Exists(path))
				throw new CFviException(CFviException.FileNotFound, "file not found: " + path);
			if (Array.IndexOf(Decodable, System.IO.Path.GetExtension(path).ToLowerInvariant()) < 0)
				throw new CFviException(CFviException.UnsupportedFormat, "unsupported format: " + path);

			Bitmap bitmap;
			try
			{
				bitmap = new Bitmap(path);
			}
			catch (Exception ex)
			{
				throw new CFviException(CFviException.UnsupportedFormat, ex.Message);
			}
			using (bitmap)
			{
				int width = bitmap.Width, height = bitmap.Height;
				BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
				byte[] row = new byte[width * 3];
				image.SetSize(width, height, ImageType.UC8, 3);
				for (int y = 0; y < height; y++)
				{
					Marshal.Copy(IntPtr.Add(data.Scan0, y * data.Stride), row, 0, row.Length);
					for (int x = 0; x < width; x++)
					{
						// System.Drawing keeps B, G, R in memory.
						image.pixels[(y * width + x) * 3] = row[x * 3 + 2];
						image.pixels[(y * width + x) * 3 + 1] = row[x * 3 + 1];
						image.pixels[(y * width + x) * 3 + 2] = row[x * 3];
					}
				}
				bitmap.UnlockBits(data);
			}
		}
	}
}
