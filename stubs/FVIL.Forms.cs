// Stand-in for the image view control of the outside library FVIL (FVIL.Forms), which no
// registry serves. It paints its Image scaled by Display.Magnification from the top left
// corner, and of the overlays only PROCAREA: while it is on, the image's Window is drawn and a
// left-button drag sets it. Scroll bars, mouse grip and focus modes are not done.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FVIL.Data;
using FVIL.GDI;

namespace FVIL.Forms
{
	public enum OverlayMode { PROCAREA }
	public enum FocusMode { RightTop }

	public class CFviImageView : Control
	{
		private bool procareaActive;
		private Point? dragStart;

		public CFviImageView()
		{
			Display = new CFviDisplay();
			DoubleBuffered = true;
		}

		public CFviImage Image { get; set; }
		public CFviDisplay Display { get; set; }
		public bool EnableMouseGrip { get; set; }
		public bool EnableScrollBar { get; set; }
		public FocusMode FocusMode { get; set; }

		/// <summary>Sets the magnification so that the whole image fits in the view.</summary>
		public void FitImageSize()
		{
			if (Image == null || Image.pixels == null)
				return;
			Display.Magnification = Math.Min((double)ClientSize.Width / Image.HorzSize, (double)ClientSize.Height / Image.VertSize);
		}

		public void SetOverlayActive(OverlayMode mode, bool active)
		{
			procareaActive = active;
			dragStart = null;
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			e.Graphics.Clear(Display.Background != null ? Display.Background.Color : BackColor);
			if (Image == null || Image.pixels == null)
				return;

			float mag = (float)Display.Magnification;
			using (Bitmap bitmap = ToBitmap(Image))
			{
				e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
				e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
				e.Graphics.DrawImage(bitmap, 0, 0, Image.HorzSize * mag, Image.VertSize * mag);
			}
			if (procareaActive)
			{
				Rectangle w = Image.Window;
				using (Pen pen = new Pen(Color.Lime, 2))
					e.Graphics.DrawRectangle(pen, w.X * mag, w.Y * mag, w.Width * mag, w.Height * mag);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (procareaActive && e.Button == MouseButtons.Left && Image != null && Image.pixels != null)
			{
				dragStart = ToImagePixel(e.Location);
				SetWindow(e.Location);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (dragStart.HasValue)
				SetWindow(e.Location);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (dragStart.HasValue && e.Button == MouseButtons.Left)
			{
				SetWindow(e.Location);
				dragStart = null;
			}
		}

		/// <summary>The image pixel under a view point, clamped to the image.</summary>
		private Point ToImagePixel(Point viewPoint)
		{
			double mag = Display.Magnification;
			return new Point(
				Math.Max(0, Math.Min(Image.HorzSize - 1, (int)Math.Floor(viewPoint.X / mag))),
				Math.Max(0, Math.Min(Image.VertSize - 1, (int)Math.Floor(viewPoint.Y / mag))));
		}

		/// <summary>Sets the window to the pixels from the drag's start to the given view point.</summary>
		private void SetWindow(Point viewPoint)
		{
			Point a = dragStart.Value, b = ToImagePixel(viewPoint);
			Image.Window = Rectangle.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X) + 1, Math.Max(a.Y, b.Y) + 1);
			Invalidate();
		}

		private static Bitmap ToBitmap(CFviImage image)
		{
			int width = image.HorzSize, height = image.VertSize, ch = image.Channel;
			Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
			BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
			byte[] row = new byte[width * 3];
			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					int i = (y * width + x) * ch;
					row[x * 3] = image.pixels[i + Math.Min(2, ch - 1)];
					row[x * 3 + 1] = image.pixels[i + Math.Min(1, ch - 1)];
					row[x * 3 + 2] = image.pixels[i];
				}
				Marshal.Copy(row, 0, IntPtr.Add(data.Scan0, y * data.Stride), row.Length);
			}
			bitmap.UnlockBits(data);
			return bitmap;
		}
	}
}
