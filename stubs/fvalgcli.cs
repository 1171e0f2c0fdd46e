// Stand-in for the outside library fvalgcli (colour chart and colour extraction), which no
// registry serves. It holds only the types and members that the form calls, and does the real
// pixel work on the images that FVIL.Data.CFviImage hands it. Masks are not supported.
using System;

namespace fvalgcli
{
	/// <summary>
	/// The pixels that a handle points at: a rectangle of a byte buffer, channels interleaved.
	/// </summary>
	internal class FieImage
	{
		internal readonly byte[] pixels;
		internal readonly int offset, stride, width, height, channel;

		internal FieImage(byte[] pixels, int offset, int stride, int width, int height, int channel)
		{
			this.pixels = pixels;
			this.offset = offset;
			this.stride = stride;
			this.width = width;
			this.height = height;
			this.channel = channel;
		}

		internal int Index(int x, int y)
		{
			return offset + y * stride + x * channel;
		}
	}

	public sealed class FHANDLE : IDisposable
	{
		internal readonly FieImage image;

		internal FHANDLE(FieImage image)
		{
			this.image = image;
		}

		/// <summary>
		/// IntPtr.Zero is "no handle"; no other pointer can be turned into a handle here.
		/// </summary>
		public static explicit operator FHANDLE(IntPtr handle)
		{
			if (handle != IntPtr.Zero)
				throw new ArgumentException("only IntPtr.Zero can be cast to FHANDLE in this stand-in");
			return new FHANDLE(null);
		}

		public void Dispose()
		{
		}
	}

	public sealed class DOUBLE_PTR : IDisposable
	{
		private double[] values;

		public static DOUBLE_PTR Zero
		{
			get { return new DOUBLE_PTR(); }
		}

		public static DOUBLE_PTR alloc(int count)
		{
			return new DOUBLE_PTR { values = new double[count] };
		}

		public double this[int index]
		{
			get { return values[index]; }
			set { values[index] = value; }
		}

		internal bool IsZero
		{
			get { return values == null; }
		}

		public void Dispose()
		{
			values = null;
		}
	}

	[Flags]
	public enum f_colorcheck_flag
	{
		F_CC_CALCULATED_VARIANCE = 1,
		F_CC_VALID_MAHALANOBIS = 2,
	}

	public enum f_colorcheck_norm_type
	{
		F_CC_NORM_MAN0,
		F_CC_NORM_MAN1,
		F_CC_NORM_MAN2,
		F_CC_NORM_MAN3,
		F_CC_NORM_MAN4,
		F_CC_NORM_PERMISSIBLE_RANGE1,
		F_CC_NORM_PERMISSIBLE_RANGE2,
	}

	/// <summary>
	/// A colour chart: the mean of each channel, the upper triangle of the channels' covariance
	/// matrix {s00, s01, s02, s11, s12, s22}, and the flags.
	/// </summary>
	public struct F_COLOR_CHART
	{
		public double[] color;
		public double[] mat;
		public f_colorcheck_flag flag;

		public static F_COLOR_CHART init()
		{
			return new F_COLOR_CHART { color = new double[3], mat = new double[6] };
		}

		internal F_COLOR_CHART Copy()
		{
			return new F_COLOR_CHART { color = (double[])color.Clone(), mat = (double[])mat.Clone(), flag = flag };
		}
	}

	public sealed class F_COLOR_CHART_PTR : IDisposable
	{
		private F_COLOR_CHART[] charts;

		public static F_COLOR_CHART_PTR alloc(int count)
		{
			F_COLOR_CHART_PTR ptr = new F_COLOR_CHART_PTR { charts = new F_COLOR_CHART[count] };
			for (int i = 0; i < count; i++)
				ptr.charts[i] = F_COLOR_CHART.init();
			return ptr;
		}

		/// <summary>Copies a chart in and out, as the native buffer would.</summary>
		public F_COLOR_CHART this[int index]
		{
			get { return charts[index].Copy(); }
			set { charts[index] = value.Copy(); }
		}

		public void Dispose()
		{
			charts = null;
		}
	}

	public static class api
	{
		private const int F_ERR_NONE = 0;
		private const int F_ERR_INVALID_IMAGE = 1;
		private const int F_ERR_INVALID_PARAM = 2;
		private const int F_ERR_CALC_IMPOSSIBLE = 3;

		public static int fnFIE_setup()
		{
			return F_ERR_NONE;
		}

		public static int fnFIE_teardown()
		{
			return F_ERR_NONE;
		}

		/// <summary>
		/// A handle to a rectangle of the parent's pixels (not a copy); no handle when the
		/// rectangle does not lie inside the parent.
		/// </summary>
		public static FHANDLE fnFIE_img_child_alloc(FHANDLE parent, int x, int y, int width, int height)
		{
			FieImage p = parent.image;
			if (p == null || x < 0 || y < 0 || width < 1 || height < 1 || x + width > p.width || y + height > p.height)
				return (FHANDLE)IntPtr.Zero;
			return new FHANDLE(new FieImage(p.pixels, p.Index(x, y), p.stride, width, height, p.channel));
		}

		/// <summary>
		/// Measures chart 0 from all pixels of a three-channel image: the means, the covariance
		/// matrix divided by the pixel count, and F_CC_VALID_MAHALANOBIS when it can be inverted.
		/// </summary>
		public static int fnFIE_colorchart_calc_image(FHANDLE img, FHANDLE mask, F_COLOR_CHART_PTR charts)
		{
			FieImage im = img.image;
			if (im == null || im.channel != 3)
				return F_ERR_INVALID_IMAGE;
			if (mask.image != null)
				return F_ERR_INVALID_PARAM;

			double count = (double)im.width * im.height;
			F_COLOR_CHART chart = F_COLOR_CHART.init();
			for (int y = 0; y < im.height; y++)
				for (int x = 0; x < im.width; x++)
					for (int c = 0; c < 3; c++)
						chart.color[c] += im.pixels[im.Index(x, y) + c];
			for (int c = 0; c < 3; c++)
				chart.color[c] /= count;

			int[,] upper = { { 0, 0 }, { 0, 1 }, { 0, 2 }, { 1, 1 }, { 1, 2 }, { 2, 2 } };
			for (int y = 0; y < im.height; y++)
				for (int x = 0; x < im.width; x++)
				{
					int i = im.Index(x, y);
					for (int k = 0; k < 6; k++)
					{
						int a = upper[k, 0], b = upper[k, 1];
						chart.mat[k] += (im.pixels[i + a] - chart.color[a]) * (im.pixels[i + b] - chart.color[b]);
					}
				}
			for (int k = 0; k < 6; k++)
				chart.mat[k] /= count;

			chart.flag = f_colorcheck_flag.F_CC_CALCULATED_VARIANCE;
			if (Determinant(chart.mat) > 0)
				chart.flag |= f_colorcheck_flag.F_CC_VALID_MAHALANOBIS;
			charts[0] = chart;
			return F_ERR_NONE;
		}

		/// <summary>
		/// Checks every pixel of src against chart 0 with the given norm (process_mode 1, the
		/// normal colour check). A matching pixel of dst gets the source colour (or 255 in each
		/// channel without keep_color); every other pixel gets 0.
		/// </summary>
		public static int fnFIE_color_extraction(FHANDLE src, FHANDLE dst, F_COLOR_CHART_PTR charts, int process_mode,
			f_colorcheck_norm_type norm_type, DOUBLE_PTR weight, DOUBLE_PTR delta, bool keep_color)
		{
			FieImage s = src.image, o = dst.image;
			if (s == null || o == null || s.channel != 3 || o.channel != 3 || s.width != o.width || s.height != o.height)
				return F_ERR_INVALID_IMAGE;
			if (process_mode != 1 || delta.IsZero || !Enum.IsDefined(typeof(f_colorcheck_norm_type), norm_type)
				|| (norm_type == f_colorcheck_norm_type.F_CC_NORM_MAN3 && weight.IsZero))
				return F_ERR_INVALID_PARAM;

			F_COLOR_CHART chart = charts[0];
			double[] inverse = null;
			if (norm_type == f_colorcheck_norm_type.F_CC_NORM_MAN4)
			{
				if ((chart.flag & f_colorcheck_flag.F_CC_VALID_MAHALANOBIS) == 0)
					return F_ERR_CALC_IMPOSSIBLE;
				inverse = Inverse(chart.mat);
			}

			double[] d = new double[3];
			for (int y = 0; y < s.height; y++)
				for (int x = 0; x < s.width; x++)
				{
					int si = s.Index(x, y), oi = o.Index(x, y);
					for (int c = 0; c < 3; c++)
						d[c] = s.pixels[si + c] - chart.color[c];
					bool match = Matches(norm_type, d, chart.mat, inverse, weight, delta);
					for (int c = 0; c < 3; c++)
						o.pixels[oi + c] = match ? (keep_color ? s.pixels[si + c] : (byte)255) : (byte)0;
				}
			return F_ERR_NONE;
		}

		private static bool Matches(f_colorcheck_norm_type norm_type, double[] d, double[] mat, double[] inverse, DOUBLE_PTR weight, DOUBLE_PTR delta)
		{
			switch (norm_type)
			{
				case f_colorcheck_norm_type.F_CC_NORM_MAN0:
					return Math.Max(Math.Abs(d[0]), Math.Max(Math.Abs(d[1]), Math.Abs(d[2]))) <= delta[0];
				case f_colorcheck_norm_type.F_CC_NORM_MAN1:
					return (Math.Abs(d[0]) + Math.Abs(d[1]) + Math.Abs(d[2])) / 3 <= delta[0];
				case f_colorcheck_norm_type.F_CC_NORM_MAN2:
					return Math.Sqrt(d[0] * d[0] + d[1] * d[1] + d[2] * d[2]) <= delta[0];
				case f_colorcheck_norm_type.F_CC_NORM_MAN3:
					return Math.Sqrt(weight[0] * d[0] * d[0] + weight[1] * d[1] * d[1] + weight[2] * d[2] * d[2]) <= delta[0];
				case f_colorcheck_norm_type.F_CC_NORM_MAN4:
					return Math.Sqrt(inverse[0] * d[0] * d[0] + inverse[3] * d[1] * d[1] + inverse[5] * d[2] * d[2]
						+ 2 * (inverse[1] * d[0] * d[1] + inverse[2] * d[0] * d[2] + inverse[4] * d[1] * d[2])) <= delta[0];
				case f_colorcheck_norm_type.F_CC_NORM_PERMISSIBLE_RANGE1:
					return Math.Abs(d[0]) <= delta[0] * Math.Sqrt(mat[0])
						&& Math.Abs(d[1]) <= delta[1] * Math.Sqrt(mat[3])
						&& Math.Abs(d[2]) <= delta[2] * Math.Sqrt(mat[5]);
				default:	// F_CC_NORM_PERMISSIBLE_RANGE2
					return Math.Abs(d[0]) <= delta[0] && Math.Abs(d[1]) <= delta[1] && Math.Abs(d[2]) <= delta[2];
			}
		}

		/// <summary>Determinant of the symmetric matrix whose upper triangle is m.</summary>
		private static double Determinant(double[] m)
		{
			return m[0] * (m[3] * m[5] - m[4] * m[4]) - m[1] * (m[1] * m[5] - m[2] * m[4]) + m[2] * (m[1] * m[4] - m[3] * m[2]);
		}

		/// <summary>Upper triangle of the inverse of the symmetric matrix whose upper triangle is m.</summary>
		private static double[] Inverse(double[] m)
		{
			double det = Determinant(m);
			return new double[]
			{
				(m[3] * m[5] - m[4] * m[4]) / det,
				(m[2] * m[4] - m[1] * m[5]) / det,
				(m[1] * m[4] - m[2] * m[3]) / det,
				(m[0] * m[5] - m[2] * m[2]) / det,
				(m[1] * m[2] - m[0] * m[4]) / det,
				(m[0] * m[3] - m[1] * m[1]) / det,
			};
		}
	}
}
