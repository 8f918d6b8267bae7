// Stand-in for NinjaTrader 8, used only to build this project on a machine without NinjaTrader.
// NinjaTrader itself (the host that loads these scripts, replays bars and fills orders) is not rebuilt:
// these are the plain types and members that the scripts call, keeping data where the scripts read it back.
#region Using declarations
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Media;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

namespace NinjaTrader.NinjaScript
{
	public enum State { SetDefaults, Configure, DataLoaded, Historical, Realtime, Terminated }

	public enum Calculate { OnBarClose }

	public enum MaximumBarsLookBack { TwoHundredFiftySix, Infinite }

	[AttributeUsage(AttributeTargets.Property)]
	public class NinjaScriptPropertyAttribute : Attribute
	{
	}

	public interface ISeries<T>
	{
		T this[int barsAgo] { get; }
	}

	// One value per bar of the owner's primary bars; [barsAgo] counts back from the bar in progress.
	public class Series<T> : ISeries<T>
	{
		private readonly List<T> values = new List<T>();

		public Series(NinjaScriptBase owner, MaximumBarsLookBack maximumBarsLookBack)
		{
			Owner = owner;
		}

		internal NinjaScriptBase Owner { get; private set; }

		public T this[int barsAgo]
		{
			get
			{
				int index = Owner.BarsArray[0].CurrentBar - barsAgo;
				return index < values.Count ? values[index] : default(T);
			}
			set
			{
				int index = Owner.BarsArray[0].CurrentBar - barsAgo;
				while (values.Count <= index)
					values.Add(default(T));
				values[index] = value;
			}
		}
	}

	// Open, High, Low, Close, Median and Volume of one Bars object, read relative to its bar in progress.
	public class PriceSeries : ISeries<double>
	{
		private readonly Func<int, double> valueAt;

		internal PriceSeries(Bars bars, Func<int, double> valueAt)
		{
			Bars = bars;
			this.valueAt = valueAt;
		}

		internal Bars Bars { get; private set; }

		public double this[int barsAgo]
		{
			get { return valueAt(Bars.CurrentBar - barsAgo); }
		}
	}

	public class TimeSeries : ISeries<DateTime>
	{
		private readonly Bars bars;

		internal TimeSeries(Bars bars)
		{
			this.bars = bars;
		}

		public DateTime this[int barsAgo]
		{
			get { return bars.GetTime(bars.CurrentBar - barsAgo); }
		}
	}

	public abstract class NinjaScriptBase
	{
		private ISeries<double> input;
		internal readonly Dictionary<string, DrawingTool> DrawObjects = new Dictionary<string, DrawingTool>();

		public List<NinjaScriptBase> NinjaScripts { get; } = new List<NinjaScriptBase>();
		public NinjaScriptBase Parent { get; set; }
		public State State { get; private set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public virtual string DisplayName { get { return Name; } }
		public Calculate Calculate { get; set; }
		public MaximumBarsLookBack MaximumBarsLookBack { get; set; }
		public bool IsDataSeriesRequired { get; set; }
		public bool IsOverlay { get; set; }
		public bool IsAutoScale { get; set; }
		public bool IsSuspendedWhileInactive { get; set; }
		public bool DisplayInDataBox { get; set; }
		public bool DrawOnPricePanel { get; set; }
		public bool DrawHorizontalGridLines { get; set; }
		public bool DrawVerticalGridLines { get; set; }
		public bool PaintPriceMarkers { get; set; }
		public bool ArePlotsConfigurable { get; set; }
		public ScaleJustification ScaleJustification { get; set; }
		public ChartControl ChartControl { get; set; }
		public ChartBars ChartBars { get; set; }

		#region Bars
		public Bars[] BarsArray { get; set; } = new Bars[0];
		public int BarsInProgress { get; set; }
		public Bars Bars { get { return BarsArray[BarsInProgress]; } }
		public BarsPeriod BarsPeriod { get { return Bars.BarsPeriod; } }
		public Instrument Instrument { get { return BarsArray[0].Instrument; } }
		public double TickSize { get { return Instrument.TickSize; } }
		public int[] CurrentBars { get { return BarsArray.Select(bars => bars.CurrentBar).ToArray(); } }
		public int CurrentBar { get { return Bars.CurrentBar; } }
		public ISeries<double> Input { get { return input ?? BarsArray[0]; } }

		public PriceSeries Open { get { return Bars.Opens; } }
		public PriceSeries High { get { return Bars.Highs; } }
		public PriceSeries Low { get { return Bars.Lows; } }
		public PriceSeries Close { get { return Bars.Closes; } }
		public PriceSeries Median { get { return Bars.Medians; } }
		public PriceSeries Volume { get { return Bars.Volumes; } }
		public TimeSeries Time { get { return Bars.Times; } }
		public PriceSeries[] Opens { get { return BarsArray.Select(bars => bars.Opens).ToArray(); } }
		public PriceSeries[] Highs { get { return BarsArray.Select(bars => bars.Highs).ToArray(); } }
		public PriceSeries[] Lows { get { return BarsArray.Select(bars => bars.Lows).ToArray(); } }
		public PriceSeries[] Closes { get { return BarsArray.Select(bars => bars.Closes).ToArray(); } }
		public TimeSeries[] Times { get { return BarsArray.Select(bars => bars.Times).ToArray(); } }

		public void AddDataSeries(BarsPeriodType periodType, int period)
		{
			AddDataSeries(new BarsPeriod { BarsPeriodType = periodType, Value = period });
		}

		public void AddDataSeries(BarsPeriod barsPeriod)
		{
			AddBars(new Bars(Instrument, barsPeriod));
		}

		public void AddDataSeries(string instrumentName, BarsPeriodType periodType, int period, MarketDataType marketDataType)
		{
			Instrument instrument = instrumentName == Instrument.FullName ? Instrument : new Instrument { FullName = instrumentName };
			AddBars(new Bars(instrument, new BarsPeriod { BarsPeriodType = periodType, Value = period, MarketDataType = marketDataType }));
		}

		private void AddBars(Bars bars)
		{
			BarsArray = BarsArray.Concat(new[] { bars }).ToArray();
		}

		// Without a market data connection the last known price is the close of the bar in progress.
		public double GetCurrentAsk()
		{
			return Close[0];
		}

		public double GetCurrentBid()
		{
			return Close[0];
		}
		#endregion

		#region Plots
		public Plot[] Plots { get; private set; } = new Plot[0];
		public Series<double>[] Values { get; private set; } = new Series<double>[0];
		public Series<Brush>[] PlotBrushes { get; private set; } = new Series<Brush>[0];
		public Series<Brush> BackBrushes { get { return backBrushes ?? (backBrushes = new Series<Brush>(this, MaximumBarsLookBack.Infinite)); } }
		private Series<Brush> backBrushes;
		public Brush BackBrush { get { return BackBrushes[0]; } set { BackBrushes[0] = value; } }
		public Brush BarBrush { get { return BarBrushes[0]; } set { BarBrushes[0] = value; } }
		private Series<Brush> BarBrushes { get { return barBrushes ?? (barBrushes = new Series<Brush>(this, MaximumBarsLookBack.Infinite)); } }
		private Series<Brush> barBrushes;

		public void AddPlot(Stroke stroke, PlotStyle plotStyle, string name)
		{
			Plots = Plots.Concat(new[] { new Plot(stroke, plotStyle, name) }).ToArray();
			Values = Values.Concat(new[] { new Series<double>(this, MaximumBarsLookBack.Infinite) }).ToArray();
			PlotBrushes = PlotBrushes.Concat(new[] { new Series<Brush>(this, MaximumBarsLookBack.Infinite) }).ToArray();
		}
		#endregion

		#region Events
		// The host moves a script through its states; the scripts registered in NinjaScripts follow it first,
		// so that an indicator made during this script's OnStateChange is brought to the new state only once.
		public void SetState(State state)
		{
			State = state;
			lock (NinjaScripts)
				foreach (NinjaScriptBase child in NinjaScripts.ToArray())
					child.SetState(state);
			OnStateChange();
		}

		protected virtual void OnStateChange()
		{
		}

		protected virtual void OnBarUpdate()
		{
		}

		protected virtual void OnMarketData(MarketDataEventArgs marketDataUpdate)
		{
		}

		protected virtual void OnRender(ChartControl chartControl, ChartScale chartScale)
		{
		}
		#endregion

		#region Licence
		// NinjaTrader asks the vendor's licence server before a licensed script may be created.
		// This stand-in has no licence server and refuses every licence, as NinjaTrader does for a machine without one.
		public void VendorLicense(string vendorName, string productName, string url, string email, Func<bool> customLicense = null)
		{
			throw new UnauthorizedAccessException(string.Format("{0}: no licence for '{1}' of {2} ({3}, {4}) on this machine.", GetType().Name, productName, vendorName, url, email));
		}
		#endregion

		#region Indicator cache
		// Returns the cached indicator whose NinjaScript properties and input equal the new one's; else sets the
		// new one's input, makes it a child of this script, brings it to this script's state and caches it.
		public T CacheIndicator<T>(T indicator, ISeries<double> input, ref T[] cache) where T : NinjaScriptBase
		{
			PropertyInfo[] properties = typeof(T).GetProperties().Where(property => property.IsDefined(typeof(NinjaScriptPropertyAttribute), true)).ToArray();
			if (cache != null)
				foreach (T cached in cache)
					if (cached.input == input && properties.All(property => Equals(property.GetValue(cached), property.GetValue(indicator))))
						return cached;

			indicator.input = input;
			indicator.BarsArray = new[] { BarsOf(input) };
			indicator.Parent = this;
			object[] parameters = properties.Select(property => property.GetValue(indicator)).ToArray();
			indicator.SetState(State.SetDefaults);
			for (int i = 0; i < properties.Length; i++)
				properties[i].SetValue(indicator, parameters[i]);
			for (State state = State.Configure; state <= State; state++)
				indicator.SetState(state);

			lock (NinjaScripts)
				NinjaScripts.Add(indicator);
			cache = (cache ?? new T[0]).Concat(new[] { indicator }).ToArray();
			return indicator;
		}

		private static Bars BarsOf(ISeries<double> series)
		{
			if (series is Bars)
				return (Bars)series;
			if (series is PriceSeries)
				return ((PriceSeries)series).Bars;
			if (series is Series<double>)
				return ((Series<double>)series).Owner.BarsArray[0];
			return ((NinjaScriptBase)series).BarsArray[0];
		}
		#endregion

		#region Analytical methods
		public bool CrossAbove(ISeries<double> series1, ISeries<double> series2, int lookBackPeriod)
		{
			for (int barsAgo = 0; barsAgo < lookBackPeriod && barsAgo < BarsOf(series1).CurrentBar; barsAgo++)
				if (series1[barsAgo] > series2[barsAgo] && series1[barsAgo + 1] <= series2[barsAgo + 1])
					return true;
			return false;
		}

		public bool CrossBelow(ISeries<double> series1, ISeries<double> series2, int lookBackPeriod)
		{
			for (int barsAgo = 0; barsAgo < lookBackPeriod && barsAgo < BarsOf(series1).CurrentBar; barsAgo++)
				if (series1[barsAgo] < series2[barsAgo] && series1[barsAgo + 1] >= series2[barsAgo + 1])
					return true;
			return false;
		}

		// Counts the bars of the last period on which the condition held, evaluating it as of each of those bars.
		public int CountIf(Func<bool> condition, int period)
		{
			Bars bars = Bars;
			int currentBar = bars.CurrentBar;
			int count = 0;
			try
			{
				for (int barsAgo = 0; barsAgo < period && barsAgo <= currentBar; barsAgo++)
				{
					bars.CurrentBar = currentBar - barsAgo;
					if (condition())
						count++;
				}
			}
			finally
			{
				bars.CurrentBar = currentBar;
			}
			return count;
		}

		public int HighestBar(ISeries<double> series, int period)
		{
			int highest = 0;
			for (int barsAgo = 1; barsAgo < period && barsAgo <= BarsOf(series).CurrentBar; barsAgo++)
				if (series[barsAgo] > series[highest])
					highest = barsAgo;
			return highest;
		}

		public int LowestBar(ISeries<double> series, int period)
		{
			int lowest = 0;
			for (int barsAgo = 1; barsAgo < period && barsAgo <= BarsOf(series).CurrentBar; barsAgo++)
				if (series[barsAgo] < series[lowest])
					lowest = barsAgo;
			return lowest;
		}
		#endregion

		#region Output
		public void Print(object value)
		{
			Console.WriteLine(value);
		}

		public void Log(string message, LogLevel logLevel)
		{
			Console.WriteLine("{0}: {1}", logLevel, message);
		}
		#endregion
	}
}
