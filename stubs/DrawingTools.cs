// Stand-in for NinjaTrader 8, used only to build this project on a machine without NinjaTrader.
// Draw.* records each drawing object under its tag on the script that draws it; nothing is rendered.
#region Using declarations
using System;
using System.Windows;
using System.Windows.Media;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Tools;
#endregion

namespace NinjaTrader.NinjaScript.DrawingTools
{
	public enum TextPosition { BottomLeft, BottomRight }

	public class DrawingTool
	{
		internal DrawingTool(string kind, string tag, object[] arguments)
		{
			Kind = kind;
			Tag = tag;
			Arguments = arguments;
		}

		public string Kind { get; private set; }
		public string Tag { get; private set; }
		public object[] Arguments { get; private set; }
	}

	public static class Draw
	{
		private static DrawingTool Record(NinjaScriptBase owner, string kind, string tag, params object[] arguments)
		{
			DrawingTool drawingTool = new DrawingTool(kind, tag, arguments);
			owner.DrawObjects[tag] = drawingTool;
			return drawingTool;
		}

		public static DrawingTool Text(NinjaScriptBase owner, string tag, bool isAutoScale, string text, int barsAgo, double y, int yPixelOffset, Brush textBrush, SimpleFont font, TextAlignment alignment, Brush outlineBrush, Brush areaBrush, int areaOpacity)
		{
			return Record(owner, "Text", tag, text, barsAgo, y, yPixelOffset, textBrush, font, alignment, outlineBrush, areaBrush, areaOpacity);
		}

		public static DrawingTool Text(NinjaScriptBase owner, string tag, bool isAutoScale, string text, DateTime time, double y, int yPixelOffset, Brush textBrush, SimpleFont font, TextAlignment alignment, Brush outlineBrush, Brush areaBrush, int areaOpacity)
		{
			return Record(owner, "Text", tag, text, time, y, yPixelOffset, textBrush, font, alignment, outlineBrush, areaBrush, areaOpacity);
		}

		public static DrawingTool TextFixed(NinjaScriptBase owner, string tag, string text, TextPosition textPosition, Brush textBrush, SimpleFont font, Brush outlineBrush, Brush areaBrush, int areaOpacity)
		{
			return Record(owner, "TextFixed", tag, text, textPosition, textBrush, font, outlineBrush, areaBrush, areaOpacity);
		}

		public static DrawingTool Line(NinjaScriptBase owner, string tag, bool isAutoScale, DateTime startTime, double startY, DateTime endTime, double endY, Brush brush, DashStyleHelper dashStyle, int width)
		{
			return Record(owner, "Line", tag, startTime, startY, endTime, endY, brush, dashStyle, width);
		}

		public static DrawingTool Ray(NinjaScriptBase owner, string tag, bool isAutoScale, int startBarsAgo, double startY, int endBarsAgo, double endY, Brush brush, DashStyleHelper dashStyle, int width)
		{
			return Record(owner, "Ray", tag, startBarsAgo, startY, endBarsAgo, endY, brush, dashStyle, width);
		}

		public static DrawingTool Rectangle(NinjaScriptBase owner, string tag, bool isAutoScale, DateTime startTime, double startY, DateTime endTime, double endY, Brush brush, Brush areaBrush, int areaOpacity)
		{
			return Record(owner, "Rectangle", tag, startTime, startY, endTime, endY, brush, areaBrush, areaOpacity);
		}

		public static DrawingTool Region(NinjaScriptBase owner, string tag, int startBarsAgo, int endBarsAgo, ISeries<double> series1, ISeries<double> series2, Brush outlineBrush, Brush areaBrush, int areaOpacity)
		{
			return Record(owner, "Region", tag, startBarsAgo, endBarsAgo, series1, series2, outlineBrush, areaBrush, areaOpacity);
		}

		public static DrawingTool VerticalLine(NinjaScriptBase owner, string tag, DateTime time, Brush brush)
		{
			return Record(owner, "VerticalLine", tag, time, brush);
		}

		public static DrawingTool Diamond(NinjaScriptBase owner, string tag, bool isAutoScale, int barsAgo, double y, Brush brush)
		{
			return Record(owner, "Diamond", tag, barsAgo, y, brush);
		}

		public static DrawingTool Dot(NinjaScriptBase owner, string tag, bool isAutoScale, int barsAgo, double y, Brush brush)
		{
			return Record(owner, "Dot", tag, barsAgo, y, brush);
		}

		public static DrawingTool Square(NinjaScriptBase owner, string tag, bool isAutoScale, int barsAgo, double y, Brush brush)
		{
			return Record(owner, "Square", tag, barsAgo, y, brush);
		}

		public static DrawingTool TriangleUp(NinjaScriptBase owner, string tag, bool isAutoScale, int barsAgo, double y, Brush brush)
		{
			return Record(owner, "TriangleUp", tag, barsAgo, y, brush);
		}

		public static DrawingTool TriangleDown(NinjaScriptBase owner, string tag, bool isAutoScale, int barsAgo, double y, Brush brush)
		{
			return Record(owner, "TriangleDown", tag, barsAgo, y, brush);
		}
	}
}
