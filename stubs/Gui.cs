// Stand-in for NinjaTrader 8, used only to build this project on a machine without NinjaTrader.
// The plot, font and property-grid types that the scripts name, and the render bases they derive from.
// WPF itself is not stood in for: brushes and controls are the real WPF types.
#region Using declarations
using System;
using System.Windows.Media;
using NinjaTrader.NinjaScript;
#endregion

namespace NinjaTrader.Gui
{
	public enum DashStyleHelper { Dash, DashDot, Solid }

	public enum PlotStyle { Bar, Cross, Dot, Line }

	public class Stroke
	{
		public Stroke(Brush brush, float width)
		{
			Brush = brush;
		}

		public Brush Brush { get; private set; }
	}

	public class Plot
	{
		public Plot(Stroke stroke, PlotStyle plotStyle, string name)
		{
			Brush = stroke.Brush;
			Name = name;
		}

		public string Name { get; private set; }
		public Brush Brush { get; set; }
		public DashStyleHelper DashStyleHelper { get; set; }
	}

	// Brushes are saved in a workspace as text.
	public static class Serialize
	{
		public static string BrushToString(Brush brush)
		{
			return new BrushConverter().ConvertToInvariantString(brush);
		}

		public static Brush StringToBrush(string value)
		{
			return (Brush)new BrushConverter().ConvertFromInvariantString(value);
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class CategoryOrderAttribute : Attribute
	{
		public CategoryOrderAttribute(string category, int order)
		{
			Category = category;
			Order = order;
		}

		public string Category { get; private set; }
		public int Order { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class PropertyEditorAttribute : Attribute
	{
		public PropertyEditorAttribute(string editorKey)
		{
			EditorKey = editorKey;
		}

		public string EditorKey { get; private set; }
	}
}

namespace NinjaTrader.Gui.Tools
{
	public class SimpleFont
	{
		public SimpleFont(string familyName, double size)
		{
			FamilyName = familyName;
			Size = size;
		}

		public string FamilyName { get; private set; }
		public double Size { get; private set; }
	}
}

namespace NinjaTrader.Gui.NinjaScript
{
	// An indicator is also the series of its first plot.
	public abstract class IndicatorRenderBase : NinjaScriptBase, ISeries<double>
	{
		public Series<double> Value { get { return Values[0]; } }

		public double this[int barsAgo]
		{
			get { return Value[barsAgo]; }
		}
	}

	public abstract class StrategyRenderBase : StrategyBase
	{
	}
}

namespace NinjaTrader.NinjaScript
{
	public abstract class MarketAnalyzerColumnBase : NinjaScriptBase
	{
	}

	public abstract class PerformanceMetricBase : NinjaScriptBase
	{
	}
}
