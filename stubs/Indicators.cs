// Stand-in for NinjaTrader 8, used only to build this project on a machine without NinjaTrader.
// NinjaTrader's own indicators that the Sniper scripts read compute their usual values in OnBarUpdate;
// the ones only named by the generated accessors are bare classes holding the parameters their factory sets.
#region Using declarations
using System;
using System.ComponentModel;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Data;
using NinjaTrader.Gui;
#endregion

namespace NinjaTrader.NinjaScript.Indicators
{
	public enum BaseVolumeRange { }

	public enum CumulativeDeltaPeriod { }

	public enum CumulativeDeltaType { }

	public enum HLCCalculationModeWoodie { }

	public enum OpacityDistribution { }

	public enum TradeDetectorBaseLargeVolumeOn { }

	public enum TradeDetectorSizeBase { }

	public enum VWAPResolution { }

	public enum VWAPStandardDeviations { }

	public class EMA : Indicator
	{
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name = "EMA";
				IsOverlay = true;
				AddPlot(new Stroke(Brushes.Goldenrod, 1), PlotStyle.Line, "EMA");
			}
		}

		protected override void OnBarUpdate()
		{
			Value[0] = CurrentBar == 0 ? Input[0] : Value[1] + 2.0 / (1 + Period) * (Input[0] - Value[1]);
		}

		[NinjaScriptProperty]
		public int Period
		{ get; set; }
	}

	public class WMA : Indicator
	{
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name = "WMA";
				IsOverlay = true;
				AddPlot(new Stroke(Brushes.Goldenrod, 1), PlotStyle.Line, "WMA");
			}
		}

		// Weights the newest of the last Period values most: Period, Period - 1, ... 1.
		protected override void OnBarUpdate()
		{
			int bars = Math.Min(CurrentBar + 1, Period);
			double sum = 0;
			for (int barsAgo = 0; barsAgo < bars; barsAgo++)
				sum += (bars - barsAgo) * Input[barsAgo];
			Value[0] = sum / (bars * (bars + 1) / 2.0);
		}

		[NinjaScriptProperty]
		public int Period
		{ get; set; }
	}

	// Relative strength of gains against losses, Wilder-smoothed over Period, with its average over Smooth.
	public class RSI : Indicator
	{
		private Series<double> averageGain;
		private Series<double> averageLoss;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name = "RSI";
				AddPlot(new Stroke(Brushes.DodgerBlue, 1), PlotStyle.Line, "RSI");
				AddPlot(new Stroke(Brushes.Goldenrod, 1), PlotStyle.Line, "Avg");
			}
			else if (State == State.DataLoaded)
			{
				averageGain = new Series<double>(this, MaximumBarsLookBack.Infinite);
				averageLoss = new Series<double>(this, MaximumBarsLookBack.Infinite);
			}
		}

		protected override void OnBarUpdate()
		{
			if (CurrentBar == 0)
			{
				Value[0] = 50;
				Values[1][0] = 50;
				return;
			}
			double change = Input[0] - Input[1];
			averageGain[0] = (averageGain[1] * (Period - 1) + Math.Max(change, 0)) / Period;
			averageLoss[0] = (averageLoss[1] * (Period - 1) + Math.Max(-change, 0)) / Period;
			double moves = averageGain[0] + averageLoss[0];
			Value[0] = moves == 0 ? 50 : 100 * averageGain[0] / moves;
			Values[1][0] = Values[1][1] + 2.0 / (1 + Smooth) * (Value[0] - Values[1][1]);
		}

		[NinjaScriptProperty]
		public int Period
		{ get; set; }

		[NinjaScriptProperty]
		public int Smooth
		{ get; set; }
	}

	// Wilder's average directional index of the bars over Period.
	public class ADX : Indicator
	{
		private Series<double> smoothedRange;
		private Series<double> smoothedPlus;
		private Series<double> smoothedMinus;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name = "ADX";
				AddPlot(new Stroke(Brushes.DarkCyan, 2), PlotStyle.Line, "ADX");
			}
			else if (State == State.DataLoaded)
			{
				smoothedRange = new Series<double>(this, MaximumBarsLookBack.Infinite);
				smoothedPlus = new Series<double>(this, MaximumBarsLookBack.Infinite);
				smoothedMinus = new Series<double>(this, MaximumBarsLookBack.Infinite);
			}
		}

		protected override void OnBarUpdate()
		{
			if (CurrentBar == 0)
			{
				smoothedRange[0] = High[0] - Low[0];
				Value[0] = 50;
				return;
			}
			double trueRange = Math.Max(High[0] - Low[0], Math.Max(Math.Abs(High[0] - Close[1]), Math.Abs(Low[0] - Close[1])));
			double up = High[0] - High[1];
			double down = Low[1] - Low[0];
			smoothedRange[0] = smoothedRange[1] - smoothedRange[1] / Period + trueRange;
			smoothedPlus[0] = smoothedPlus[1] - smoothedPlus[1] / Period + (up > down && up > 0 ? up : 0);
			smoothedMinus[0] = smoothedMinus[1] - smoothedMinus[1] / Period + (down > up && down > 0 ? down : 0);
			double plusDirection = smoothedRange[0] == 0 ? 0 : 100 * smoothedPlus[0] / smoothedRange[0];
			double minusDirection = smoothedRange[0] == 0 ? 0 : 100 * smoothedMinus[0] / smoothedRange[0];
			double directions = plusDirection + minusDirection;
			double directionalIndex = directions == 0 ? 0 : 100 * Math.Abs(plusDirection - minusDirection) / directions;
			Value[0] = (Value[1] * (Period - 1) + directionalIndex) / Period;
		}

		[NinjaScriptProperty]
		public int Period
		{ get; set; }
	}

	// The gap between the Fast and Slow EMAs, its EMA over Smooth, and Diff between the two.
	public class MACD : Indicator
	{
		private Series<double> fastEma;
		private Series<double> slowEma;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name = "MACD";
				AddPlot(new Stroke(Brushes.DarkCyan, 2), PlotStyle.Line, "Macd");
				AddPlot(new Stroke(Brushes.Crimson, 2), PlotStyle.Line, "Avg");
				AddPlot(new Stroke(Brushes.DodgerBlue, 2), PlotStyle.Bar, "Diff");
			}
			else if (State == State.DataLoaded)
			{
				fastEma = new Series<double>(this, MaximumBarsLookBack.Infinite);
				slowEma = new Series<double>(this, MaximumBarsLookBack.Infinite);
			}
		}

		protected override void OnBarUpdate()
		{
			if (CurrentBar == 0)
			{
				fastEma[0] = Input[0];
				slowEma[0] = Input[0];
				return;
			}
			fastEma[0] = fastEma[1] + 2.0 / (1 + Fast) * (Input[0] - fastEma[1]);
			slowEma[0] = slowEma[1] + 2.0 / (1 + Slow) * (Input[0] - slowEma[1]);
			Value[0] = fastEma[0] - slowEma[0];
			Values[1][0] = Values[1][1] + 2.0 / (1 + Smooth) * (Value[0] - Values[1][1]);
			Diff[0] = Value[0] - Values[1][0];
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> Diff
		{
			get { return Values[2]; }
		}

		[NinjaScriptProperty]
		public int Fast
		{ get; set; }

		[NinjaScriptProperty]
		public int Slow
		{ get; set; }

		[NinjaScriptProperty]
		public int Smooth
		{ get; set; }
	}

	// Open, high and low of the session in progress.
	public class CurrentDayOHL : Indicator
	{
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name = "CurrentDayOHL";
				IsOverlay = true;
				AddPlot(new Stroke(Brushes.Goldenrod, 1), PlotStyle.Line, "CurrentOpen");
				AddPlot(new Stroke(Brushes.SeaGreen, 1), PlotStyle.Line, "CurrentHigh");
				AddPlot(new Stroke(Brushes.Red, 1), PlotStyle.Line, "CurrentLow");
			}
		}

		protected override void OnBarUpdate()
		{
			bool newSession = Bars.IsFirstBarOfSession;
			CurrentOpen[0] = newSession ? Open[0] : CurrentOpen[1];
			CurrentHigh[0] = newSession ? High[0] : Math.Max(CurrentHigh[1], High[0]);
			CurrentLow[0] = newSession ? Low[0] : Math.Min(CurrentLow[1], Low[0]);
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> CurrentOpen
		{
			get { return Values[0]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> CurrentHigh
		{
			get { return Values[1]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> CurrentLow
		{
			get { return Values[2]; }
		}
	}

	// Open, high, low and close of the last completed session; 0 until one has completed.
	public class PriorDayOHLC : Indicator
	{
		private Series<double> sessionOpen;
		private Series<double> sessionHigh;
		private Series<double> sessionLow;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name = "PriorDayOHLC";
				IsOverlay = true;
				AddPlot(new Stroke(Brushes.SteelBlue, 1), PlotStyle.Line, "PriorOpen");
				AddPlot(new Stroke(Brushes.DarkCyan, 1), PlotStyle.Line, "PriorHigh");
				AddPlot(new Stroke(Brushes.Crimson, 1), PlotStyle.Line, "PriorLow");
				AddPlot(new Stroke(Brushes.SlateBlue, 1), PlotStyle.Line, "PriorClose");
			}
			else if (State == State.DataLoaded)
			{
				sessionOpen = new Series<double>(this, MaximumBarsLookBack.Infinite);
				sessionHigh = new Series<double>(this, MaximumBarsLookBack.Infinite);
				sessionLow = new Series<double>(this, MaximumBarsLookBack.Infinite);
			}
		}

		protected override void OnBarUpdate()
		{
			bool newSession = Bars.IsFirstBarOfSession;
			if (CurrentBar > 0)
			{
				PriorOpen[0] = newSession ? sessionOpen[1] : PriorOpen[1];
				PriorHigh[0] = newSession ? sessionHigh[1] : PriorHigh[1];
				PriorLow[0] = newSession ? sessionLow[1] : PriorLow[1];
				PriorClose[0] = newSession ? Close[1] : PriorClose[1];
			}
			sessionOpen[0] = newSession ? Open[0] : sessionOpen[1];
			sessionHigh[0] = newSession ? High[0] : Math.Max(sessionHigh[1], High[0]);
			sessionLow[0] = newSession ? Low[0] : Math.Min(sessionLow[1], Low[0]);
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> PriorOpen
		{
			get { return Values[0]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> PriorHigh
		{
			get { return Values[1]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> PriorLow
		{
			get { return Values[2]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> PriorClose
		{
			get { return Values[3]; }
		}
	}

	public class WoodiesCCI : Indicator
	{
		[NinjaScriptProperty]
		public int ChopIndicatorWidth
		{ get; set; }

		[NinjaScriptProperty]
		public int NeutralBars
		{ get; set; }

		[NinjaScriptProperty]
		public int Period
		{ get; set; }

		[NinjaScriptProperty]
		public int PeriodEma
		{ get; set; }

		[NinjaScriptProperty]
		public int PeriodLinReg
		{ get; set; }

		[NinjaScriptProperty]
		public int PeriodTurbo
		{ get; set; }

		[NinjaScriptProperty]
		public int SideWinderLimit0
		{ get; set; }

		[NinjaScriptProperty]
		public int SideWinderLimit1
		{ get; set; }

		[NinjaScriptProperty]
		public int SideWinderWidth
		{ get; set; }
	}

	public class WoodiesPivots : Indicator
	{
		[NinjaScriptProperty]
		public HLCCalculationModeWoodie PriorDayHlc
		{ get; set; }

		[NinjaScriptProperty]
		public int Width
		{ get; set; }
	}

	public class WisemanAlligator : Indicator
	{
		[NinjaScriptProperty]
		public int JawPeriod
		{ get; set; }

		[NinjaScriptProperty]
		public int TeethPeriod
		{ get; set; }

		[NinjaScriptProperty]
		public int LipsPeriod
		{ get; set; }

		[NinjaScriptProperty]
		public int JawOffset
		{ get; set; }

		[NinjaScriptProperty]
		public int TeethOffset
		{ get; set; }

		[NinjaScriptProperty]
		public int LipsOffset
		{ get; set; }
	}

	public class WisemanAwesomeOscillator : Indicator
	{
	}

	public class WisemanFractal : Indicator
	{
		[NinjaScriptProperty]
		public int Strength
		{ get; set; }

		[NinjaScriptProperty]
		public int TriangleOffset
		{ get; set; }
	}

	public class OrderFlowCumulativeDelta : Indicator
	{
		[NinjaScriptProperty]
		public CumulativeDeltaType DeltaType
		{ get; set; }

		[NinjaScriptProperty]
		public CumulativeDeltaPeriod Period
		{ get; set; }

		[NinjaScriptProperty]
		public int SizeFilter
		{ get; set; }
	}

	public class OrderFlowMarketDepthMap : Indicator
	{
		[NinjaScriptProperty]
		public BaseVolumeRange BaseRange
		{ get; set; }

		[NinjaScriptProperty]
		public int MaxRange
		{ get; set; }

		[NinjaScriptProperty]
		public int MinRange
		{ get; set; }

		[NinjaScriptProperty]
		public OpacityDistribution OpacityDistribution
		{ get; set; }

		[NinjaScriptProperty]
		public int DepthMargin
		{ get; set; }

		[NinjaScriptProperty]
		public bool ExtendLastKnown
		{ get; set; }

		[NinjaScriptProperty]
		public bool ShowBidAskLine
		{ get; set; }
	}

	public class OrderFlowVWAP : Indicator
	{
		[NinjaScriptProperty]
		public VWAPResolution Resolution
		{ get; set; }

		[NinjaScriptProperty]
		public TradingHours TradingHoursInstance
		{ get; set; }

		[NinjaScriptProperty]
		public VWAPStandardDeviations NumStandardDeviations
		{ get; set; }

		[NinjaScriptProperty]
		public double SD1Multiplier
		{ get; set; }

		[NinjaScriptProperty]
		public double SD2Multiplier
		{ get; set; }

		[NinjaScriptProperty]
		public double SD3Multiplier
		{ get; set; }
	}

	public class OrderFlowTradeDetector : Indicator
	{
		[NinjaScriptProperty]
		public TradeDetectorBaseLargeVolumeOn BaseLargeVolumeOn
		{ get; set; }

		[NinjaScriptProperty]
		public int MinimumVolumeForMarker
		{ get; set; }

		[NinjaScriptProperty]
		public int MaximumMarkerSize
		{ get; set; }

		[NinjaScriptProperty]
		public TradeDetectorSizeBase BaseMarkerSizeOn
		{ get; set; }

		[NinjaScriptProperty]
		public bool HoverValues
		{ get; set; }
	}

	public class DEMA : Indicator
	{
		[NinjaScriptProperty]
		public int Period
		{ get; set; }
	}

	public class HMA : Indicator
	{
		[NinjaScriptProperty]
		public int Period
		{ get; set; }
	}

	public class LinReg : Indicator
	{
		[NinjaScriptProperty]
		public int Period
		{ get; set; }
	}

	public class SMA : Indicator
	{
		[NinjaScriptProperty]
		public int Period
		{ get; set; }
	}

	public class TEMA : Indicator
	{
		[NinjaScriptProperty]
		public int Period
		{ get; set; }
	}

	public class TMA : Indicator
	{
		[NinjaScriptProperty]
		public int Period
		{ get; set; }
	}

	public class VWMA : Indicator
	{
		[NinjaScriptProperty]
		public int Period
		{ get; set; }
	}

	public class ZLEMA : Indicator
	{
		[NinjaScriptProperty]
		public int Period
		{ get; set; }
	}

	public class StdDev : Indicator
	{
		[NinjaScriptProperty]
		public int Period
		{ get; set; }
	}

	public class MAX : Indicator
	{
		[NinjaScriptProperty]
		public int Period
		{ get; set; }
	}

	public class MIN : Indicator
	{
		[NinjaScriptProperty]
		public int Period
		{ get; set; }
	}

	public class Range : Indicator
	{
	}

	public class VOL : Indicator
	{
	}

	public class SUM : Indicator
	{
		[NinjaScriptProperty]
		public int Period
		{ get; set; }
	}
}
