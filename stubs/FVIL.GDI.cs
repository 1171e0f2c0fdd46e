// Stand-in for the display-setting classes of the outside library FVIL (FVIL.GDI), which no
// registry serves: plain holders of the values that the form's InitializeComponent sets.
// CFviImageView reads Magnification and the Background colour; nothing else is drawn from them.
using System.Drawing;
using FVIL.Data;

namespace FVIL.GDI
{
	public enum BackBufferMode { None }
	public enum BkMode { OPAQUE, TRANSPARENT }
	public enum BrushStyle { Solid }
	public enum FigureStyle { Rectangle }
	public enum HatchStyle { None }
	public enum MaskCursorMode { Rectangle }
	public enum PenStyle { Solid }
	public enum ScalingMode { Source, Destination }

	public class CFviGdiBrush
	{
		public Color Color { get; set; }
		public HatchStyle Hatch { get; set; }
		public BrushStyle Style { get; set; }
	}

	public class CFviGdiPen
	{
		public Color Color { get; set; }
		public PenStyle Style { get; set; }
		public uint Width { get; set; }
	}

	public abstract class CFviGdiFigure
	{
		public Color BkColor { get; set; }
		public BkMode BkMode { get; set; }
		public CFviGdiBrush Brush { get; set; }
		public bool Enable { get; set; }
		public CFviGdiPen Pen { get; set; }
		public bool Select { get; set; }
	}

	public class CFviGdiPoint : CFviGdiFigure
	{
		public Size Size { get; set; }
		public FigureStyle Style { get; set; }
		public int X { get; set; }
		public int Y { get; set; }
	}

	public class CFviGdiRectangle : CFviGdiFigure
	{
		public int Bottom { get; set; }
		public byte FillAlpha { get; set; }
		public Color FillColor { get; set; }
		public bool FillEnable { get; set; }
		public int Left { get; set; }
		public int Right { get; set; }
		public Size RoundSize { get; set; }
		public int Top { get; set; }
	}

	public abstract class CFviDrawBase
	{
		public bool Active { get; set; }
		public bool Enable { get; set; }
		public bool Scaling { get; set; }
		public ScalingMode ScalingMode { get; set; }
	}

	public class CFviDrawAscope : CFviDrawBase
	{
	}

	public class CFviDrawGrid : CFviDrawBase
	{
	}

	public class CFviDrawProcarea : CFviDrawBase
	{
	}

	public class CFviDrawPatternModify : CFviDrawBase
	{
		public Color ColorEssential { get; set; }
		public Color ColorMask { get; set; }
		public FVIL.Data.Pattern.MaskBit MaskBit { get; set; }
		public MaskCursorMode MaskCursorMode { get; set; }
		public Size MaskCursorSize { get; set; }
	}

	public class CFviDrawPatternRegist : CFviDrawBase
	{
		public CFviGdiPoint CenterMark { get; set; }
		public CFviGdiRectangle RegistRect { get; set; }
	}

	public class CFviDisplay
	{
		public BackBufferMode BackBufferMode { get; set; }
		public Size BackBufferSize { get; set; }
		public CFviGdiBrush Background { get; set; }
		public Color BkColor { get; set; }
		public BkMode BkMode { get; set; }
		public int DisplayChannel { get; set; }
		public Rectangle DisplayRect { get; set; }
		public Color EssentialMaskColor { get; set; }
		public bool EssentialMaskEnable { get; set; }
		public bool HalftoneMode { get; set; }
		public Size ImageSize { get; set; }
		public double Magnification { get; set; } = 1;
		public byte MaskAlpha { get; set; }
		public Color MaskColor { get; set; }
		public bool MaskEnable { get; set; }
		public CFviDrawAscope OverlayAscope { get; set; }
		public CFviDrawGrid OverlayGrid { get; set; }
		public CFviDrawPatternModify OverlayPatternModify { get; set; }
		public CFviDrawPatternRegist OverlayPatternRegist { get; set; }
		public CFviDrawProcarea OverlayProcarea { get; set; }
		public PixelMode PixelMode { get; set; }
	}

	/// <summary>Holds the image an overlay belongs to; draws nothing.</summary>
	public class CFviOverlay
	{
		public CFviImage Image { get; set; }
	}
}
