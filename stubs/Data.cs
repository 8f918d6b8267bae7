// Stand-in for NinjaTrader 8, used only to build this project on a machine without NinjaTrader.
// The host fills a Bars object with its bars and moves CurrentBar along them; the scripts read them back.
#region Using declarations
using System;
using System.Collections.Generic;
using NinjaTrader.Cbi;
using NinjaTrader.NinjaScript;
#endregion

namespace NinjaTrader.Data
{
	public enum BarsPeriodType { Tick, Minute }

	public enum MarketDataType { Last }

	public enum PriceType { }

	public class TradingHours
	{
	}

	public class MarketDataEventArgs : EventArgs
	{
	}

	public class BarsPeriod
	{
		public BarsPeriodType BarsPeriodType { get; set; }
		public int Value { get; set; }
		public int BaseBarsPeriodValue { get; set; }
		public MarketDataType MarketDataType { get; set; }
	}

	// The bars of one series; as an ISeries<double> it is the series of their closes.
	public class Bars : ISeries<double>
	{
		private readonly List<DateTime> times = new List<DateTime>();
		private readonly List<double> opens = new List<double>();
		private readonly List<double> highs = new List<double>();
		private readonly List<double> lows = new List<double>();
		private readonly List<double> closes = new List<double>();
		private readonly List<long> volumes = new List<long>();

		public Bars(Instrument instrument, BarsPeriod barsPeriod)
		{
			Instrument = instrument;
			BarsPeriod = barsPeriod;
			CurrentBar = -1;
			Opens = new PriceSeries(this, index => opens[index]);
			Highs = new PriceSeries(this, index => highs[index]);
			Lows = new PriceSeries(this, index => lows[index]);
			Closes = new PriceSeries(this, index => closes[index]);
			Medians = new PriceSeries(this, index => (highs[index] + lows[index]) / 2);
			Volumes = new PriceSeries(this, index => volumes[index]);
			Times = new TimeSeries(this);
		}

		public Instrument Instrument { get; private set; }
		public BarsPeriod BarsPeriod { get; private set; }
		public int CurrentBar { get; set; }
		public int Count { get { return closes.Count; } }
		internal PriceSeries Opens { get; private set; }
		internal PriceSeries Highs { get; private set; }
		internal PriceSeries Lows { get; private set; }
		internal PriceSeries Closes { get; private set; }
		internal PriceSeries Medians { get; private set; }
		internal PriceSeries Volumes { get; private set; }
		internal TimeSeries Times { get; private set; }

		public double this[int barsAgo]
		{
			get { return closes[CurrentBar - barsAgo]; }
		}

		// A session starts with the first bar of each calendar day.
		public bool IsFirstBarOfSession
		{
			// NinjaTrader takes session boundaries from the bars' trading hours, so sessions that
			// cross midnight split differently from this calendar-day rule.
			get { return CurrentBar == 0 || times[CurrentBar].Date != times[CurrentBar - 1].Date; }
		}

		public void Add(DateTime time, double open, double high, double low, double close, long volume)
		{
			times.Add(time);
			opens.Add(open);
			highs.Add(high);
			lows.Add(low);
			closes.Add(close);
			volumes.Add(volume);
		}

		internal DateTime GetTime(int index)
		{
			return times[index];
		}

		public long GetVolume(int index)
		{
			return volumes[index];
		}
	}
}
