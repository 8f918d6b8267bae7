// Stand-in for third-party NinjaTrader 8 indicators that the Sniper scripts use, written from their callers,
// used only to build this project: VWAP81978 and MovingAverageRibbon_Color1978 compute the values the callers
// read; MACrossBuilder1978, Wilder1978 and LinRegSlopeSFX1978 are only named by the accessors and hold their parameters.
#region Using declarations
using System;
using System.ComponentModel;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Data;
using NinjaTrader.Gui;
#endregion

public enum RibbonMAType1978 { Exponential }

public enum CDMAtype1978 { }

namespace NinjaTrader.NinjaScript.Indicators
{
	// Session VWAP of the typical price, with bands one, two and three volume-weighted standard deviations
	// above and below it; every sum starts again at the first bar of each session.
	public class VWAP81978 : Indicator
	{
		private Series<double> sessionVolume;
		private Series<double> sessionPriceVolume;
		private Series<double> sessionSquaredPriceVolume;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name = "VWAP81978";
				IsOverlay = true;
				AddPlot(new Stroke(Brushes.Orange, 2), PlotStyle.Line, "PlotVWAP");
				AddPlot(new Stroke(Brushes.SteelBlue, 1), PlotStyle.Line, "PlotVWAP1U");
				AddPlot(new Stroke(Brushes.SteelBlue, 1), PlotStyle.Line, "PlotVWAP1L");
				AddPlot(new Stroke(Brushes.SteelBlue, 1), PlotStyle.Line, "PlotVWAP2U");
				AddPlot(new Stroke(Brushes.SteelBlue, 1), PlotStyle.Line, "PlotVWAP2L");
				AddPlot(new Stroke(Brushes.SteelBlue, 1), PlotStyle.Line, "PlotVWAP3U");
				AddPlot(new Stroke(Brushes.SteelBlue, 1), PlotStyle.Line, "PlotVWAP3L");
			}
			else if (State == State.DataLoaded)
			{
				sessionVolume = new Series<double>(this, MaximumBarsLookBack.Infinite);
				sessionPriceVolume = new Series<double>(this, MaximumBarsLookBack.Infinite);
				sessionSquaredPriceVolume = new Series<double>(this, MaximumBarsLookBack.Infinite);
			}
		}

		protected override void OnBarUpdate()
		{
			bool newSession = Bars.IsFirstBarOfSession;
			double price = (High[0] + Low[0] + Close[0]) / 3;
			sessionVolume[0] = (newSession ? 0 : sessionVolume[1]) + Volume[0];
			sessionPriceVolume[0] = (newSession ? 0 : sessionPriceVolume[1]) + price * Volume[0];
			sessionSquaredPriceVolume[0] = (newSession ? 0 : sessionSquaredPriceVolume[1]) + price * price * Volume[0];

			double vwap = sessionVolume[0] > 0 ? sessionPriceVolume[0] / sessionVolume[0] : price;
			double deviation = sessionVolume[0] > 0 ? Math.Sqrt(Math.Max(0, sessionSquaredPriceVolume[0] / sessionVolume[0] - vwap * vwap)) : 0;
			PlotVWAP[0] = vwap;
			PlotVWAP1U[0] = vwap + deviation;
			PlotVWAP1L[0] = vwap - deviation;
			PlotVWAP2U[0] = vwap + 2 * deviation;
			PlotVWAP2L[0] = vwap - 2 * deviation;
			PlotVWAP3U[0] = vwap + 3 * deviation;
			PlotVWAP3L[0] = vwap - 3 * deviation;
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> PlotVWAP
		{
			get { return Values[0]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> PlotVWAP1U
		{
			get { return Values[1]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> PlotVWAP1L
		{
			get { return Values[2]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> PlotVWAP2U
		{
			get { return Values[3]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> PlotVWAP2L
		{
			get { return Values[4]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> PlotVWAP3U
		{
			get { return Values[5]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> PlotVWAP3L
		{
			get { return Values[6]; }
		}
	}

	// Eight moving averages of periods BasePeriod, BasePeriod + IncrementalPeriod, ... (Exponential is the one type).
	// Output counts the neighbouring pairs in bullish order (faster above slower) less those in bearish order:
	// 7 when the whole ribbon is bullish, -7 when it is wholly bearish.
	public class MovingAverageRibbon_Color1978 : Indicator
	{
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name = "MovingAverageRibbon_Color1978";
				AddPlot(new Stroke(Brushes.Transparent, 1), PlotStyle.Line, "Output");
			}
		}

		protected override void OnBarUpdate()
		{
			int order = 0;
			for (int i = 0; i < 7; i++)
				order += Math.Sign(EMA(Input, BasePeriod + i * IncrementalPeriod)[0] - EMA(Input, BasePeriod + (i + 1) * IncrementalPeriod)[0]);
			Output[0] = order;
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> Output
		{
			get { return Values[0]; }
		}

		[NinjaScriptProperty]
		public RibbonMAType1978 MovingAverage
		{ get; set; }

		[NinjaScriptProperty]
		public int BasePeriod
		{ get; set; }

		[NinjaScriptProperty]
		public int IncrementalPeriod
		{ get; set; }

		[NinjaScriptProperty]
		[XmlIgnore]
		public Brush UpColor
		{ get; set; }

		[NinjaScriptProperty]
		[XmlIgnore]
		public Brush DownColor
		{ get; set; }
	}

	public class MACrossBuilder1978 : Indicator
	{
		[NinjaScriptProperty]
		public CDMAtype1978 Ma0Type
		{ get; set; }

		[NinjaScriptProperty]
		public PriceType FastPriceType
		{ get; set; }

		[NinjaScriptProperty]
		public int FastMAPeriod
		{ get; set; }

		[NinjaScriptProperty]
		public CDMAtype1978 Ma1Type
		{ get; set; }

		[NinjaScriptProperty]
		public PriceType SlowPriceType
		{ get; set; }

		[NinjaScriptProperty]
		public int SlowMAPeriod
		{ get; set; }

		[NinjaScriptProperty]
		public int CrossLookBack
		{ get; set; }

		[NinjaScriptProperty]
		public bool ShowCrossAbove
		{ get; set; }

		[NinjaScriptProperty]
		public bool ShowCrossBelow
		{ get; set; }
	}

	public class Wilder1978 : Indicator
	{
		[NinjaScriptProperty]
		public int Period
		{ get; set; }
	}

	public class LinRegSlopeSFX1978 : Indicator
	{
		[NinjaScriptProperty]
		public int Period
		{ get; set; }

		[NinjaScriptProperty]
		public bool Exponential
		{ get; set; }

		[NinjaScriptProperty]
		public int Returnval
		{ get; set; }
	}
}
