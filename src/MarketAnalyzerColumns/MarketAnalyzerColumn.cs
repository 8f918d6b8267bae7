/*
 * Makes a Market Analyzer column able to request indicators the way indicator script code does, by
 * forwarding each request to one hidden Indicator object that the column creates and registers in
 * NinjaScripts. The constructor builds that Indicator with the column as Parent and with the
 * column's current IsDataSeriesRequired value, and the property below keeps the two flags in step
 * after that. Every public method comes in a pair: one overload fills in the column's own Input
 * series, the other takes an explicit ISeries<double>. Both overloads pass their remaining
 * arguments unchanged and in the same order to the same-named method on the hosted Indicator.
 * Nothing here checks or converts an argument, so valid ranges and null handling are whatever the
 * hosted indicator methods apply.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

namespace NinjaTrader.NinjaScript.MarketAnalyzerColumns
{
	/// <summary>
	/// Because the forwarding methods are instance members, code running in this column can write
	/// EMA(20) or MACD(12, 26, 9) directly and get back the typed indicator object the host
	/// returns, without holding an Indicator of its own.
	/// </summary>
	public class MarketAnalyzerColumn : MarketAnalyzerColumnBase
	{
		/// <summary>
		/// The single host that every public method calls into. It is assigned only in the
		/// constructor and never replaced in this class, so every request made through the column
		/// goes to the same Parent-linked Indicator.
		/// </summary>
		private NinjaTrader.NinjaScript.Indicators.Indicator indicator;

		/// <summary>
		/// The field is assigned inside the Add call's argument, so it is set before Add runs. The
		/// object initializer reads IsDataSeriesRequired through the getter, which means the
		/// Indicator starts with whatever base value the column holds at that moment.
		/// </summary>
		public MarketAnalyzerColumn()
		{
			// The lock is taken on the NinjaScripts collection itself, so it only keeps out other
			// code that locks that same object while reading or changing the collection.
			lock (NinjaScripts)
				NinjaScripts.Add(indicator = new NinjaTrader.NinjaScript.Indicators.Indicator { IsDataSeriesRequired = IsDataSeriesRequired, Parent = this });
		}

		/// <summary>
		/// Browsable(false) keeps the property out of property-grid editors, so it is changed from
		/// code rather than by the user. Because this member hides the base property instead of
		/// overriding it, a write made through a MarketAnalyzerColumnBase reference goes to the
		/// base setter only and does not reach the Indicator.
		/// </summary>
		[Browsable(false)]
		public bool IsDataSeriesRequired
		{
			// The base value is the one stored value; the Indicator's flag is only a copy kept in
			// step by the setter below.
			get { return base.IsDataSeriesRequired; }
			set
			{
				// The base is written first, so the getter already returns the new value even when
				// no Indicator exists yet to mirror it.
				base.IsDataSeriesRequired = value;
				// indicator is null until the constructor's Add expression assigns it. A set made
				// before then only stores the base value, and the constructor's initializer then
				// copies that value across, so the two still end up equal.
				if (indicator != null)
					indicator.IsDataSeriesRequired = value;
			}
		}

		/// <summary>
		/// The nine int arguments are passed by position only. Swapping two of them still compiles
		/// and silently changes which setting the host receives, so callers must follow this exact
		/// order.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.WoodiesCCI WoodiesCCI(int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
		{
			// Input is read at the moment of the call, so a later change to the column's Input
			// affects only calls made after that change.
			return indicator.WoodiesCCI(Input, chopIndicatorWidth, neutralBars, period, periodEma, periodLinReg, periodTurbo, sideWinderLimit0, sideWinderLimit1, sideWinderWidth);
		}

		/// <summary>
		/// The explicit-input overload lets a caller compute on any ISeries&lt;double&gt; it
		/// already holds instead of Input. A null series is passed on unchecked.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.WoodiesCCI WoodiesCCI(ISeries<double> input, int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
		{
			return indicator.WoodiesCCI(input, chopIndicatorWidth, neutralBars, period, periodEma, periodLinReg, periodTurbo, sideWinderLimit0, sideWinderLimit1, sideWinderWidth);
		}

		/// <summary>
		/// The HLCCalculationModeWoodie value goes through untouched, so adding a value to that
		/// enum needs no change to either overload.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.WoodiesPivots WoodiesPivots(NinjaTrader.NinjaScript.Indicators.HLCCalculationModeWoodie priorDayHlc, int width)
		{
			return indicator.WoodiesPivots(Input, priorDayHlc, width);
		}

		public NinjaTrader.NinjaScript.Indicators.WoodiesPivots WoodiesPivots(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.HLCCalculationModeWoodie priorDayHlc, int width)
		{
			return indicator.WoodiesPivots(input, priorDayHlc, width);
		}

		/// <summary>
		/// Periods and offsets each arrive in jaw, teeth, lips order. All six are ints, so mixing
		/// up a period and an offset compiles without error.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.WisemanAlligator WisemanAlligator(int jawPeriod, int teethPeriod, int lipsPeriod, int jawOffset, int teethOffset, int lipsOffset)
		{
			return indicator.WisemanAlligator(Input, jawPeriod, teethPeriod, lipsPeriod, jawOffset, teethOffset, lipsOffset);
		}

		public NinjaTrader.NinjaScript.Indicators.WisemanAlligator WisemanAlligator(ISeries<double> input, int jawPeriod, int teethPeriod, int lipsPeriod, int jawOffset, int teethOffset, int lipsOffset)
		{
			return indicator.WisemanAlligator(input, jawPeriod, teethPeriod, lipsPeriod, jawOffset, teethOffset, lipsOffset);
		}

		/// <summary>
		/// The only value supplied here is Input, so the result depends on nothing but the series.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.WisemanAwesomeOscillator WisemanAwesomeOscillator()
		{
			return indicator.WisemanAwesomeOscillator(Input);
		}

		public NinjaTrader.NinjaScript.Indicators.WisemanAwesomeOscillator WisemanAwesomeOscillator(ISeries<double> input)
		{
			return indicator.WisemanAwesomeOscillator(input);
		}

		public NinjaTrader.NinjaScript.Indicators.WisemanFractal WisemanFractal(int strength, int triangleOffset)
		{
			return indicator.WisemanFractal(Input, strength, triangleOffset);
		}

		public NinjaTrader.NinjaScript.Indicators.WisemanFractal WisemanFractal(ISeries<double> input, int strength, int triangleOffset)
		{
			return indicator.WisemanFractal(input, strength, triangleOffset);
		}

		/// <summary>
		/// The ISeries&lt;double&gt; overload below is the one to use when the delta must be
		/// computed on a series other than the column's Input.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.OrderFlowCumulativeDelta OrderFlowCumulativeDelta(NinjaTrader.NinjaScript.Indicators.CumulativeDeltaType deltaType, NinjaTrader.NinjaScript.Indicators.CumulativeDeltaPeriod period, int sizeFilter)
		{
			return indicator.OrderFlowCumulativeDelta(Input, deltaType, period, sizeFilter);
		}

		public NinjaTrader.NinjaScript.Indicators.OrderFlowCumulativeDelta OrderFlowCumulativeDelta(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.CumulativeDeltaType deltaType, NinjaTrader.NinjaScript.Indicators.CumulativeDeltaPeriod period, int sizeFilter)
		{
			return indicator.OrderFlowCumulativeDelta(input, deltaType, period, sizeFilter);
		}

		/// <summary>
		/// maxRange comes before minRange. Both are ints, so passing them min first still compiles,
		/// and the host receives them swapped.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.OrderFlowMarketDepthMap OrderFlowMarketDepthMap(NinjaTrader.NinjaScript.Indicators.BaseVolumeRange baseRange, int maxRange, int minRange, NinjaTrader.NinjaScript.Indicators.OpacityDistribution opacityDistribution, int depthMargin, bool extendLastKnown, bool showBidAskLine)
		{
			return indicator.OrderFlowMarketDepthMap(Input, baseRange, maxRange, minRange, opacityDistribution, depthMargin, extendLastKnown, showBidAskLine);
		}

		public NinjaTrader.NinjaScript.Indicators.OrderFlowMarketDepthMap OrderFlowMarketDepthMap(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.BaseVolumeRange baseRange, int maxRange, int minRange, NinjaTrader.NinjaScript.Indicators.OpacityDistribution opacityDistribution, int depthMargin, bool extendLastKnown, bool showBidAskLine)
		{
			return indicator.OrderFlowMarketDepthMap(input, baseRange, maxRange, minRange, opacityDistribution, depthMargin, extendLastKnown, showBidAskLine);
		}

		/// <summary>
		/// tradingHoursInstance is a reference passed as-is, so the host receives the caller's own
		/// object, or null if the caller passes null.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.OrderFlowVWAP OrderFlowVWAP(NinjaTrader.NinjaScript.Indicators.VWAPResolution resolution, NinjaTrader.Data.TradingHours tradingHoursInstance, NinjaTrader.NinjaScript.Indicators.VWAPStandardDeviations numStandardDeviations, double sD1Multiplier, double sD2Multiplier, double sD3Multiplier)
		{
			return indicator.OrderFlowVWAP(Input, resolution, tradingHoursInstance, numStandardDeviations, sD1Multiplier, sD2Multiplier, sD3Multiplier);
		}

		public NinjaTrader.NinjaScript.Indicators.OrderFlowVWAP OrderFlowVWAP(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.VWAPResolution resolution, NinjaTrader.Data.TradingHours tradingHoursInstance, NinjaTrader.NinjaScript.Indicators.VWAPStandardDeviations numStandardDeviations, double sD1Multiplier, double sD2Multiplier, double sD3Multiplier)
		{
			return indicator.OrderFlowVWAP(input, resolution, tradingHoursInstance, numStandardDeviations, sD1Multiplier, sD2Multiplier, sD3Multiplier);
		}

		public NinjaTrader.NinjaScript.Indicators.OrderFlowTradeDetector OrderFlowTradeDetector(NinjaTrader.NinjaScript.Indicators.TradeDetectorBaseLargeVolumeOn baseLargeVolumeOn, int minimumVolumeForMarker, int maximumMarkerSize, NinjaTrader.NinjaScript.Indicators.TradeDetectorSizeBase baseMarkerSizeOn, bool hoverValues)
		{
			return indicator.OrderFlowTradeDetector(Input, baseLargeVolumeOn, minimumVolumeForMarker, maximumMarkerSize, baseMarkerSizeOn, hoverValues);
		}

		public NinjaTrader.NinjaScript.Indicators.OrderFlowTradeDetector OrderFlowTradeDetector(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.TradeDetectorBaseLargeVolumeOn baseLargeVolumeOn, int minimumVolumeForMarker, int maximumMarkerSize, NinjaTrader.NinjaScript.Indicators.TradeDetectorSizeBase baseMarkerSizeOn, bool hoverValues)
		{
			return indicator.OrderFlowTradeDetector(input, baseLargeVolumeOn, minimumVolumeForMarker, maximumMarkerSize, baseMarkerSizeOn, hoverValues);
		}

		/// <summary>
		/// CDMAtype2 appears twice, once per moving average. The fast group (type, price type,
		/// period) comes before the slow group, followed by crossLookBack and the two show flags.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperBand SniperBand(CDMAtype2 ma0Type, NinjaTrader.Data.PriceType fastPriceType, int fastMAPeriod, CDMAtype2 ma1Type, NinjaTrader.Data.PriceType slowPriceType, int slowMAPeriod, int crossLookBack, bool showCrossAbove, bool showCrossBelow)
		{
			return indicator.SniperBand(Input, ma0Type, fastPriceType, fastMAPeriod, ma1Type, slowPriceType, slowMAPeriod, crossLookBack, showCrossAbove, showCrossBelow);
		}

		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperBand SniperBand(ISeries<double> input, CDMAtype2 ma0Type, NinjaTrader.Data.PriceType fastPriceType, int fastMAPeriod, CDMAtype2 ma1Type, NinjaTrader.Data.PriceType slowPriceType, int slowMAPeriod, int crossLookBack, bool showCrossAbove, bool showCrossBelow)
		{
			return indicator.SniperBand(input, ma0Type, fastPriceType, fastMAPeriod, ma1Type, slowPriceType, slowMAPeriod, crossLookBack, showCrossAbove, showCrossBelow);
		}

		/// <summary>
		/// With both periods as ints, SniperExplosion(5, 20) reaches the host as
		/// SniperExplosion(Input, 5, 20), so fastma must come first.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperExplosion SniperExplosion(int fastma, int slowma)
		{
			return indicator.SniperExplosion(Input, fastma, slowma);
		}

		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperExplosion SniperExplosion(ISeries<double> input, int fastma, int slowma)
		{
			return indicator.SniperExplosion(input, fastma, slowma);
		}

		/// <summary>
		/// The four DateTime bounds come before the brushes: premarket start and end, then
		/// initial-balance start and end. Only their order is fixed here; nothing checks that a
		/// start comes before its end.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperMultipleLevel SniperMultipleLevel(DateTime premarketStart, DateTime premarketEnd, DateTime initialBalanceStart, DateTime initialBalanceEnd, System.Windows.Media.Brush premarketRegionColor, int premarketRegionOpacity, System.Windows.Media.Brush initialBalanceRegionColor, int initialBalanceRegionOpacity)
		{
			return indicator.SniperMultipleLevel(Input, premarketStart, premarketEnd, initialBalanceStart, initialBalanceEnd, premarketRegionColor, premarketRegionOpacity, initialBalanceRegionColor, initialBalanceRegionOpacity);
		}

		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperMultipleLevel SniperMultipleLevel(ISeries<double> input, DateTime premarketStart, DateTime premarketEnd, DateTime initialBalanceStart, DateTime initialBalanceEnd, System.Windows.Media.Brush premarketRegionColor, int premarketRegionOpacity, System.Windows.Media.Brush initialBalanceRegionColor, int initialBalanceRegionOpacity)
		{
			return indicator.SniperMultipleLevel(input, premarketStart, premarketEnd, initialBalanceStart, initialBalanceEnd, premarketRegionColor, premarketRegionOpacity, initialBalanceRegionColor, initialBalanceRegionOpacity);
		}

		/// <summary>
		/// All six settings are Brush references passed untouched, so the host receives the
		/// caller's own brush objects, in the order given in this signature.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperSuperTrend SniperSuperTrend(System.Windows.Media.Brush fiveTenLong, System.Windows.Media.Brush fiveTenShort, System.Windows.Media.Brush currentRainbowShort, System.Windows.Media.Brush currentRainbowLong, System.Windows.Media.Brush allThreeLong, System.Windows.Media.Brush allThreeShort)
		{
			return indicator.SniperSuperTrend(Input, fiveTenLong, fiveTenShort, currentRainbowShort, currentRainbowLong, allThreeLong, allThreeShort);
		}

		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperSuperTrend SniperSuperTrend(ISeries<double> input, System.Windows.Media.Brush fiveTenLong, System.Windows.Media.Brush fiveTenShort, System.Windows.Media.Brush currentRainbowShort, System.Windows.Media.Brush currentRainbowLong, System.Windows.Media.Brush allThreeLong, System.Windows.Media.Brush allThreeShort)
		{
			return indicator.SniperSuperTrend(input, fiveTenLong, fiveTenShort, currentRainbowShort, currentRainbowLong, allThreeLong, allThreeShort);
		}

		/// <summary>
		/// This is the longest signature in the class, with sixteen values after the input: two
		/// ints, two brushes, four useHTF flags, then four trend and brick-size int pairs. Changing
		/// it means editing both overloads and both forwarded calls.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperTrend SniperTrend(int wMAHighValue, int wMALowValue, System.Windows.Media.Brush dotColorBarandCloud, System.Windows.Media.Brush dotColorBarOnly, bool useHTF1, bool useHTF2, bool useHTF3, bool useHTF4, int x2Trend, int x2BrickSize, int x3Trend, int x3BrickSize, int x4Trend, int x4BrickSize, int x5Trend, int x5BrickSize)
		{
			return indicator.SniperTrend(Input, wMAHighValue, wMALowValue, dotColorBarandCloud, dotColorBarOnly, useHTF1, useHTF2, useHTF3, useHTF4, x2Trend, x2BrickSize, x3Trend, x3BrickSize, x4Trend, x4BrickSize, x5Trend, x5BrickSize);
		}

		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperTrend SniperTrend(ISeries<double> input, int wMAHighValue, int wMALowValue, System.Windows.Media.Brush dotColorBarandCloud, System.Windows.Media.Brush dotColorBarOnly, bool useHTF1, bool useHTF2, bool useHTF3, bool useHTF4, int x2Trend, int x2BrickSize, int x3Trend, int x3BrickSize, int x4Trend, int x4BrickSize, int x5Trend, int x5BrickSize)
		{
			return indicator.SniperTrend(input, wMAHighValue, wMALowValue, dotColorBarandCloud, dotColorBarOnly, useHTF1, useHTF2, useHTF3, useHTF4, x2Trend, x2BrickSize, x3Trend, x3BrickSize, x4Trend, x4BrickSize, x5Trend, x5BrickSize);
		}

		/// <summary>
		/// SniperVAD and SniperVAD1 take the same three arguments but return different types, so
		/// choosing the wrong name is caught only where the result is assigned to a typed variable.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperVAD SniperVAD(int kLabelTrigger, int textPixelShift, NinjaTrader.Gui.Tools.SimpleFont myFont)
		{
			return indicator.SniperVAD(Input, kLabelTrigger, textPixelShift, myFont);
		}

		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperVAD SniperVAD(ISeries<double> input, int kLabelTrigger, int textPixelShift, NinjaTrader.Gui.Tools.SimpleFont myFont)
		{
			return indicator.SniperVAD(input, kLabelTrigger, textPixelShift, myFont);
		}

		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperVAD1 SniperVAD1(int kLabelTrigger, int textPixelShift, NinjaTrader.Gui.Tools.SimpleFont myFont)
		{
			return indicator.SniperVAD1(Input, kLabelTrigger, textPixelShift, myFont);
		}

		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperVAD1 SniperVAD1(ISeries<double> input, int kLabelTrigger, int textPixelShift, NinjaTrader.Gui.Tools.SimpleFont myFont)
		{
			return indicator.SniperVAD1(input, kLabelTrigger, textPixelShift, myFont);
		}

		/// <summary>
		/// There are twelve values after the input, and six doubles sit next to each other. Their
		/// order is the thing to keep when calling or editing this pair, because any swap among
		/// them still compiles.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperVol SniperVol(int volumeEmaAve, double dwWideSpread, double dwNarrowSpread, double dwHighClose, double dwLowClose, double dwUltraHighVol, double dwAboveAvgVol, bool banners, bool alertss, System.Windows.Media.Brush bandAreaColor, bool colorBarToTrend, double bandAreaColorOpacity)
		{
			return indicator.SniperVol(Input, volumeEmaAve, dwWideSpread, dwNarrowSpread, dwHighClose, dwLowClose, dwUltraHighVol, dwAboveAvgVol, banners, alertss, bandAreaColor, colorBarToTrend, bandAreaColorOpacity);
		}

		public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperVol SniperVol(ISeries<double> input, int volumeEmaAve, double dwWideSpread, double dwNarrowSpread, double dwHighClose, double dwLowClose, double dwUltraHighVol, double dwAboveAvgVol, bool banners, bool alertss, System.Windows.Media.Brush bandAreaColor, bool colorBarToTrend, double bandAreaColorOpacity)
		{
			return indicator.SniperVol(input, volumeEmaAve, dwWideSpread, dwNarrowSpread, dwHighClose, dwLowClose, dwUltraHighVol, dwAboveAvgVol, banners, alertss, bandAreaColor, colorBarToTrend, bandAreaColorOpacity);
		}

		/// <summary>
		/// This takes no settings, so the series alone decides the request: Input here, or the
		/// caller's series in the overload below.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.VWAP81978 VWAP81978()
		{
			return indicator.VWAP81978(Input);
		}

		public NinjaTrader.NinjaScript.Indicators.VWAP81978 VWAP81978(ISeries<double> input)
		{
			return indicator.VWAP81978(input);
		}

		/// <summary>
		/// This has the same shape as SniperBand but uses CDMAtype1978 in both moving-average
		/// slots. The two are separate host methods, so a signature change to one does not carry
		/// over to the other.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.MACrossBuilder1978 MACrossBuilder1978(CDMAtype1978 ma0Type, NinjaTrader.Data.PriceType fastPriceType, int fastMAPeriod, CDMAtype1978 ma1Type, NinjaTrader.Data.PriceType slowPriceType, int slowMAPeriod, int crossLookBack, bool showCrossAbove, bool showCrossBelow)
		{
			return indicator.MACrossBuilder1978(Input, ma0Type, fastPriceType, fastMAPeriod, ma1Type, slowPriceType, slowMAPeriod, crossLookBack, showCrossAbove, showCrossBelow);
		}

		public NinjaTrader.NinjaScript.Indicators.MACrossBuilder1978 MACrossBuilder1978(ISeries<double> input, CDMAtype1978 ma0Type, NinjaTrader.Data.PriceType fastPriceType, int fastMAPeriod, CDMAtype1978 ma1Type, NinjaTrader.Data.PriceType slowPriceType, int slowMAPeriod, int crossLookBack, bool showCrossAbove, bool showCrossBelow)
		{
			return indicator.MACrossBuilder1978(input, ma0Type, fastPriceType, fastMAPeriod, ma1Type, slowPriceType, slowMAPeriod, crossLookBack, showCrossAbove, showCrossBelow);
		}

		/// <summary>
		/// basePeriod comes before incrementalPeriod, and upColor before downColor. All four, along
		/// with the RibbonMAType1978 choice, are forwarded unchanged.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.MovingAverageRibbon_Color1978 MovingAverageRibbon_Color1978(RibbonMAType1978 movingAverage, int basePeriod, int incrementalPeriod, System.Windows.Media.Brush upColor, System.Windows.Media.Brush downColor)
		{
			return indicator.MovingAverageRibbon_Color1978(Input, movingAverage, basePeriod, incrementalPeriod, upColor, downColor);
		}

		public NinjaTrader.NinjaScript.Indicators.MovingAverageRibbon_Color1978 MovingAverageRibbon_Color1978(ISeries<double> input, RibbonMAType1978 movingAverage, int basePeriod, int incrementalPeriod, System.Windows.Media.Brush upColor, System.Windows.Media.Brush downColor)
		{
			return indicator.MovingAverageRibbon_Color1978(input, movingAverage, basePeriod, incrementalPeriod, upColor, downColor);
		}

		public NinjaTrader.NinjaScript.Indicators.Wilder1978 Wilder1978(int period)
		{
			return indicator.Wilder1978(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.Wilder1978 Wilder1978(ISeries<double> input, int period)
		{
			return indicator.Wilder1978(input, period);
		}

		/// <summary>
		/// returnval is a plain int passed through untouched. Which values it accepts, if any are
		/// restricted, is decided by the host method.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.LinRegSlopeSFX1978 LinRegSlopeSFX1978(int period, bool exponential, int returnval)
		{
			return indicator.LinRegSlopeSFX1978(Input, period, exponential, returnval);
		}

		public NinjaTrader.NinjaScript.Indicators.LinRegSlopeSFX1978 LinRegSlopeSFX1978(ISeries<double> input, int period, bool exponential, int returnval)
		{
			return indicator.LinRegSlopeSFX1978(input, period, exponential, returnval);
		}

		/// <summary>
		/// RSI(14, 3) becomes indicator.RSI(Input, 14, 3), with period first and smooth second.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.RSI RSI(int period, int smooth)
		{
			return indicator.RSI(Input, period, smooth);
		}

		public NinjaTrader.NinjaScript.Indicators.RSI RSI(ISeries<double> input, int period, int smooth)
		{
			return indicator.RSI(input, period, smooth);
		}

		public NinjaTrader.NinjaScript.Indicators.ADX ADX(int period)
		{
			return indicator.ADX(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.ADX ADX(ISeries<double> input, int period)
		{
			return indicator.ADX(input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.DEMA DEMA(int period)
		{
			return indicator.DEMA(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.DEMA DEMA(ISeries<double> input, int period)
		{
			return indicator.DEMA(input, period);
		}

		/// <summary>
		/// EMA(20) called in this column yields indicator.EMA(Input, 20). The overload below is the
		/// way to apply the same period to a different series.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.EMA EMA(int period)
		{
			return indicator.EMA(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.EMA EMA(ISeries<double> input, int period)
		{
			return indicator.EMA(input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.HMA HMA(int period)
		{
			return indicator.HMA(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.HMA HMA(ISeries<double> input, int period)
		{
			return indicator.HMA(input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.LinReg LinReg(int period)
		{
			return indicator.LinReg(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.LinReg LinReg(ISeries<double> input, int period)
		{
			return indicator.LinReg(input, period);
		}

		/// <summary>
		/// SMA(50) is forwarded as indicator.SMA(Input, 50); the period is not checked against the
		/// number of bars here.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.SMA SMA(int period)
		{
			return indicator.SMA(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.SMA SMA(ISeries<double> input, int period)
		{
			return indicator.SMA(input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.TEMA TEMA(int period)
		{
			return indicator.TEMA(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.TEMA TEMA(ISeries<double> input, int period)
		{
			return indicator.TEMA(input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.TMA TMA(int period)
		{
			return indicator.TMA(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.TMA TMA(ISeries<double> input, int period)
		{
			return indicator.TMA(input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.VWMA VWMA(int period)
		{
			return indicator.VWMA(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.VWMA VWMA(ISeries<double> input, int period)
		{
			return indicator.VWMA(input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.WMA WMA(int period)
		{
			return indicator.WMA(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.WMA WMA(ISeries<double> input, int period)
		{
			return indicator.WMA(input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.ZLEMA ZLEMA(int period)
		{
			return indicator.ZLEMA(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.ZLEMA ZLEMA(ISeries<double> input, int period)
		{
			return indicator.ZLEMA(input, period);
		}

		/// <summary>
		/// CurrentDayOHL and PriorDayOHLC below take no settings beyond the series they are given.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.CurrentDayOHL CurrentDayOHL()
		{
			return indicator.CurrentDayOHL(Input);
		}

		public NinjaTrader.NinjaScript.Indicators.CurrentDayOHL CurrentDayOHL(ISeries<double> input)
		{
			return indicator.CurrentDayOHL(input);
		}

		public NinjaTrader.NinjaScript.Indicators.PriorDayOHLC PriorDayOHLC()
		{
			return indicator.PriorDayOHLC(Input);
		}

		public NinjaTrader.NinjaScript.Indicators.PriorDayOHLC PriorDayOHLC(ISeries<double> input)
		{
			return indicator.PriorDayOHLC(input);
		}

		public NinjaTrader.NinjaScript.Indicators.StdDev StdDev(int period)
		{
			return indicator.StdDev(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.StdDev StdDev(ISeries<double> input, int period)
		{
			return indicator.StdDev(input, period);
		}

		/// <summary>
		/// MAX and MIN share the single-period shape, and MAX(10) is forwarded as
		/// indicator.MAX(Input, 10).
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.MAX MAX(int period)
		{
			return indicator.MAX(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.MAX MAX(ISeries<double> input, int period)
		{
			return indicator.MAX(input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.MIN MIN(int period)
		{
			return indicator.MIN(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.MIN MIN(ISeries<double> input, int period)
		{
			return indicator.MIN(input, period);
		}

		/// <summary>
		/// The return type is written fully qualified, which keeps it distinct from this method of
		/// the same name inside the class.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.Range Range()
		{
			return indicator.Range(Input);
		}

		public NinjaTrader.NinjaScript.Indicators.Range Range(ISeries<double> input)
		{
			return indicator.Range(input);
		}

		/// <summary>
		/// fast, slow and smooth are forwarded in that order, so MACD(12, 26, 9) reaches the host
		/// as MACD(Input, 12, 26, 9).
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.MACD MACD(int fast, int slow, int smooth)
		{
			return indicator.MACD(Input, fast, slow, smooth);
		}

		public NinjaTrader.NinjaScript.Indicators.MACD MACD(ISeries<double> input, int fast, int slow, int smooth)
		{
			return indicator.MACD(input, fast, slow, smooth);
		}

		/// <summary>
		/// This takes no settings; like the other parameterless forms, it differs from its overload
		/// only in where the series comes from.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.VOL VOL()
		{
			return indicator.VOL(Input);
		}

		public NinjaTrader.NinjaScript.Indicators.VOL VOL(ISeries<double> input)
		{
			return indicator.VOL(input);
		}

		/// <summary>
		/// SUM(5) is forwarded as indicator.SUM(Input, 5). The explicit overload below is the one
		/// to use when summing a series other than Input.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.SUM SUM(int period)
		{
			return indicator.SUM(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.SUM SUM(ISeries<double> input, int period)
		{
			return indicator.SUM(input, period);
		}
	}
}
