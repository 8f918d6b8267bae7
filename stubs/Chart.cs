// Stand-in for NinjaTrader 8, used only to build this project on a machine without NinjaTrader.
// The chart window types that the Chart Trader panel code reaches, on top of the real WPF types.
#region Using declarations
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
#endregion

namespace NinjaTrader.Gui.Chart
{
	public enum ScaleJustification { Right }

	public class ChartControl : UserControl
	{
	}

	public class ChartScale
	{
	}

	public class ChartBars
	{
		public int ToIndex { get; set; }
	}

	public class ChartTab
	{
		public ChartControl ChartControl { get; set; }
	}

	public class ChartTrader : UserControl
	{
	}

	public class Chart : Window
	{
		public ObservableCollection<object> MainMenu { get; } = new ObservableCollection<object>();
		public TabControl MainTabControl { get; } = new TabControl();

		public object FindFirst(string name)
		{
			return LogicalTreeHelper.FindLogicalNode(this, name);
		}
	}
}
