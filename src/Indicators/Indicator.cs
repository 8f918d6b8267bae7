/*
 * Gives every class derived from Indicator, the Sniper indicators among them, one factory method
 * per indicator type. Each method that takes an input series builds a new instance of its type
 * with an object initializer and passes it to CacheIndicator, together with the input and a
 * private array field kept for that type alone, then returns CacheIndicator's result. The arrays
 * are instance fields passed by ref, so each host object has its own set and CacheIndicator may
 * replace an array outright. SniperExplosion and SniperVol get their EMA values through the EMA
 * method here. Three parameterless overloads at the end supply the host's own Input.
 */
using System;

namespace NinjaTrader.NinjaScript.Indicators
{
    public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
    {
        /// <summary>
        /// Holds the WoodiesCCI instances for this host. It has no initializer, so it is null until
        /// something assigns it, and it is passed by ref so CacheIndicator can replace the array
        /// object itself, not only its contents.
        /// </summary>
        private NinjaTrader.NinjaScript.Indicators.WoodiesCCI[] cacheWoodiesCCI;

        /// <summary>
        /// All nine settings are copied onto the template before the cache call, so CacheIndicator
        /// receives the full parameter set together with the input series.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.WoodiesCCI WoodiesCCI(ISeries<double> input, int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
        {
            // A new WoodiesCCI is constructed on every call, before CacheIndicator decides what to
            // return, so its constructor runs each time this method is used.
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.WoodiesCCI>(new NinjaTrader.NinjaScript.Indicators.WoodiesCCI() { ChopIndicatorWidth = chopIndicatorWidth, NeutralBars = neutralBars, Period = period, PeriodEma = periodEma, PeriodLinReg = periodLinReg, PeriodTurbo = periodTurbo, SideWinderLimit0 = sideWinderLimit0, SideWinderLimit1 = sideWinderLimit1, SideWinderWidth = sideWinderWidth }, input, ref cacheWoodiesCCI);
        }

        /// <summary>
        /// Each indicator type below repeats the same pattern: an array field, then its factory
        /// method. Only the type, the settings copied and the array differ.
        /// </summary>
        private NinjaTrader.NinjaScript.Indicators.WoodiesPivots[] cacheWoodiesPivots;

        /// <summary>
        /// Takes two settings, and the arguments after input map one-to-one onto PriorDayHlc and
        /// Width.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.WoodiesPivots WoodiesPivots(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.HLCCalculationModeWoodie priorDayHlc, int width)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.WoodiesPivots>(new NinjaTrader.NinjaScript.Indicators.WoodiesPivots() { PriorDayHlc = priorDayHlc, Width = width }, input, ref cacheWoodiesPivots);
        }

        private NinjaTrader.NinjaScript.Indicators.WisemanAlligator[] cacheWisemanAlligator;

        /// <summary>
        /// Takes six settings in two groups, three periods and then three offsets, each group
        /// ordered jaw, teeth, lips.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.WisemanAlligator WisemanAlligator(ISeries<double> input, int jawPeriod, int teethPeriod, int lipsPeriod, int jawOffset, int teethOffset, int lipsOffset)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.WisemanAlligator>(new NinjaTrader.NinjaScript.Indicators.WisemanAlligator() { JawPeriod = jawPeriod, TeethPeriod = teethPeriod, LipsPeriod = lipsPeriod, JawOffset = jawOffset, TeethOffset = teethOffset, LipsOffset = lipsOffset }, input, ref cacheWisemanAlligator);
        }

        private NinjaTrader.NinjaScript.Indicators.WisemanAwesomeOscillator[] cacheWisemanAwesomeOscillator;

        /// <summary>
        /// Takes no settings, so the template is a default-constructed instance and the input
        /// series is the only argument that varies between calls.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.WisemanAwesomeOscillator WisemanAwesomeOscillator(ISeries<double> input)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.WisemanAwesomeOscillator>(new NinjaTrader.NinjaScript.Indicators.WisemanAwesomeOscillator(), input, ref cacheWisemanAwesomeOscillator);
        }

        private NinjaTrader.NinjaScript.Indicators.WisemanFractal[] cacheWisemanFractal;

        /// <summary>
        /// Strength and TriangleOffset are plain ints passed straight through, and no range is
        /// checked at this point.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.WisemanFractal WisemanFractal(ISeries<double> input, int strength, int triangleOffset)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.WisemanFractal>(new NinjaTrader.NinjaScript.Indicators.WisemanFractal() { Strength = strength, TriangleOffset = triangleOffset }, input, ref cacheWisemanFractal);
        }

        private NinjaTrader.NinjaScript.Indicators.OrderFlowCumulativeDelta[] cacheOrderFlowCumulativeDelta;

        /// <summary>
        /// Here the parameter named period is a CumulativeDeltaPeriod enum, not a bar count as in
        /// the single-period factories further down.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.OrderFlowCumulativeDelta OrderFlowCumulativeDelta(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.CumulativeDeltaType deltaType, NinjaTrader.NinjaScript.Indicators.CumulativeDeltaPeriod period, int sizeFilter)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.OrderFlowCumulativeDelta>(new NinjaTrader.NinjaScript.Indicators.OrderFlowCumulativeDelta() { DeltaType = deltaType, Period = period, SizeFilter = sizeFilter }, input, ref cacheOrderFlowCumulativeDelta);
        }

        private NinjaTrader.NinjaScript.Indicators.OrderFlowMarketDepthMap[] cacheOrderFlowMarketDepthMap;

        /// <summary>
        /// minRange and maxRange are copied independently, and nothing in this method ties one to
        /// the other.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.OrderFlowMarketDepthMap OrderFlowMarketDepthMap(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.BaseVolumeRange baseRange, int maxRange, int minRange, NinjaTrader.NinjaScript.Indicators.OpacityDistribution opacityDistribution, int depthMargin, bool extendLastKnown, bool showBidAskLine)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.OrderFlowMarketDepthMap>(new NinjaTrader.NinjaScript.Indicators.OrderFlowMarketDepthMap() { BaseRange = baseRange, MaxRange = maxRange, MinRange = minRange, OpacityDistribution = opacityDistribution, DepthMargin = depthMargin, ExtendLastKnown = extendLastKnown, ShowBidAskLine = showBidAskLine }, input, ref cacheOrderFlowMarketDepthMap);
        }

        private NinjaTrader.NinjaScript.Indicators.OrderFlowVWAP[] cacheOrderFlowVWAP;

        /// <summary>
        /// tradingHoursInstance is a TradingHours reference stored on the template as given. It
        /// sits beside the VWAPStandardDeviations choice and three double multipliers.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.OrderFlowVWAP OrderFlowVWAP(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.VWAPResolution resolution, NinjaTrader.Data.TradingHours tradingHoursInstance, NinjaTrader.NinjaScript.Indicators.VWAPStandardDeviations numStandardDeviations, double sD1Multiplier, double sD2Multiplier, double sD3Multiplier)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.OrderFlowVWAP>(new NinjaTrader.NinjaScript.Indicators.OrderFlowVWAP() { Resolution = resolution, TradingHoursInstance = tradingHoursInstance, NumStandardDeviations = numStandardDeviations, SD1Multiplier = sD1Multiplier, SD2Multiplier = sD2Multiplier, SD3Multiplier = sD3Multiplier }, input, ref cacheOrderFlowVWAP);
        }

        private NinjaTrader.NinjaScript.Indicators.OrderFlowTradeDetector[] cacheOrderFlowTradeDetector;

        /// <summary>
        /// Takes two enum choices and three scalars, and hoverValues is the only bool.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.OrderFlowTradeDetector OrderFlowTradeDetector(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.TradeDetectorBaseLargeVolumeOn baseLargeVolumeOn, int minimumVolumeForMarker, int maximumMarkerSize, NinjaTrader.NinjaScript.Indicators.TradeDetectorSizeBase baseMarkerSizeOn, bool hoverValues)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.OrderFlowTradeDetector>(new NinjaTrader.NinjaScript.Indicators.OrderFlowTradeDetector() { BaseLargeVolumeOn = baseLargeVolumeOn, MinimumVolumeForMarker = minimumVolumeForMarker, MaximumMarkerSize = maximumMarkerSize, BaseMarkerSizeOn = baseMarkerSizeOn, HoverValues = hoverValues }, input, ref cacheOrderFlowTradeDetector);
        }

        /// <summary>
        /// The Sniper indicators live in the nested SniperIndicators namespace, so their types are
        /// written out in full here.
        /// </summary>
        private NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperBand[] cacheSniperBand;

        /// <summary>
        /// CDMAtype2 is declared outside any namespace in SniperBand.cs, hence the global:: prefix.
        /// It has no members, so only its default 0 or a cast value can be passed for ma0Type and
        /// ma1Type.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperBand SniperBand(ISeries<double> input, global::CDMAtype2 ma0Type, NinjaTrader.Data.PriceType fastPriceType, int fastMAPeriod, global::CDMAtype2 ma1Type, NinjaTrader.Data.PriceType slowPriceType, int slowMAPeriod, int crossLookBack, bool showCrossAbove, bool showCrossBelow)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperBand>(new NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperBand() { Ma0Type = ma0Type, FastPriceType = fastPriceType, FastMAPeriod = fastMAPeriod, Ma1Type = ma1Type, SlowPriceType = slowPriceType, SlowMAPeriod = slowMAPeriod, CrossLookBack = crossLookBack, ShowCrossAbove = showCrossAbove, ShowCrossBelow = showCrossBelow }, input, ref cacheSniperBand);
        }

        private NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperExplosion[] cacheSniperExplosion;

        /// <summary>
        /// Fastma and Slowma become the two EMA periods that SniperExplosion subtracts, and nothing
        /// here requires Fastma to be the smaller one.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperExplosion SniperExplosion(ISeries<double> input, int fastma, int slowma)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperExplosion>(new NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperExplosion() { Fastma = fastma, Slowma = slowma }, input, ref cacheSniperExplosion);
        }

        private NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperMultipleLevel[] cacheSniperMultipleLevel;

        /// <summary>
        /// The four DateTime values and two brush/opacity pairs are stored as passed, and no start
        /// is checked against its end.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperMultipleLevel SniperMultipleLevel(ISeries<double> input, DateTime premarketStart, DateTime premarketEnd, DateTime initialBalanceStart, DateTime initialBalanceEnd, System.Windows.Media.Brush premarketRegionColor, int premarketRegionOpacity, System.Windows.Media.Brush initialBalanceRegionColor, int initialBalanceRegionOpacity)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperMultipleLevel>(new NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperMultipleLevel() { PremarketStart = premarketStart, PremarketEnd = premarketEnd, InitialBalanceStart = initialBalanceStart, InitialBalanceEnd = initialBalanceEnd, PremarketRegionColor = premarketRegionColor, PremarketRegionOpacity = premarketRegionOpacity, InitialBalanceRegionColor = initialBalanceRegionColor, InitialBalanceRegionOpacity = initialBalanceRegionOpacity }, input, ref cacheSniperMultipleLevel);
        }

        private NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperSuperTrend[] cacheSniperSuperTrend;

        /// <summary>
        /// Takes six Brush arguments, each assigned by reference to the matching property of the
        /// template.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperSuperTrend SniperSuperTrend(ISeries<double> input, System.Windows.Media.Brush fiveTenLong, System.Windows.Media.Brush fiveTenShort, System.Windows.Media.Brush currentRainbowShort, System.Windows.Media.Brush currentRainbowLong, System.Windows.Media.Brush allThreeLong, System.Windows.Media.Brush allThreeShort)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperSuperTrend>(new NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperSuperTrend() { FiveTenLong = fiveTenLong, FiveTenShort = fiveTenShort, CurrentRainbowShort = currentRainbowShort, CurrentRainbowLong = currentRainbowLong, AllThreeLong = allThreeLong, AllThreeShort = allThreeShort }, input, ref cacheSniperSuperTrend);
        }

        private NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperTrend[] cacheSniperTrend;

        /// <summary>
        /// Takes sixteen settings. The x2 to x5 targets are properties named in lower case on
        /// SniperTrend and are assigned under those names.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperTrend SniperTrend(ISeries<double> input, int wMAHighValue, int wMALowValue, System.Windows.Media.Brush dotColorBarandCloud, System.Windows.Media.Brush dotColorBarOnly, bool useHTF1, bool useHTF2, bool useHTF3, bool useHTF4, int x2Trend, int x2BrickSize, int x3Trend, int x3BrickSize, int x4Trend, int x4BrickSize, int x5Trend, int x5BrickSize)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperTrend>(new NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperTrend() { WMAHighValue = wMAHighValue, WMALowValue = wMALowValue, DotColorBarandCloud = dotColorBarandCloud, DotColorBarOnly = dotColorBarOnly, UseHTF1 = useHTF1, UseHTF2 = useHTF2, UseHTF3 = useHTF3, UseHTF4 = useHTF4, x2Trend = x2Trend, x2BrickSize = x2BrickSize, x3Trend = x3Trend, x3BrickSize = x3BrickSize, x4Trend = x4Trend, x4BrickSize = x4BrickSize, x5Trend = x5Trend, x5BrickSize = x5BrickSize }, input, ref cacheSniperTrend);
        }

        private NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperVAD[] cacheSniperVAD;

        /// <summary>
        /// myFont is assigned to a property of that exact lower-case name on SniperVAD.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperVAD SniperVAD(ISeries<double> input, int kLabelTrigger, int textPixelShift, NinjaTrader.Gui.Tools.SimpleFont myFont)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperVAD>(new NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperVAD() { KLabelTrigger = kLabelTrigger, TextPixelShift = textPixelShift, myFont = myFont }, input, ref cacheSniperVAD);
        }

        private NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperVAD1[] cacheSniperVAD1;

        /// <summary>
        /// The arguments are identical to SniperVAD's, but the cache array is separate, so
        /// SniperVAD and SniperVAD1 instances are never kept in the same array.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperVAD1 SniperVAD1(ISeries<double> input, int kLabelTrigger, int textPixelShift, NinjaTrader.Gui.Tools.SimpleFont myFont)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperVAD1>(new NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperVAD1() { KLabelTrigger = kLabelTrigger, TextPixelShift = textPixelShift, myFont = myFont }, input, ref cacheSniperVAD1);
        }

        private NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperVol[] cacheSniperVol;

        /// <summary>
        /// Takes twelve settings. The Range attributes on SniperVol's properties, such as 0 to 1
        /// for DwHighClose, are metadata and are not checked by these assignments.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperVol SniperVol(ISeries<double> input, int volumeEmaAve, double dwWideSpread, double dwNarrowSpread, double dwHighClose, double dwLowClose, double dwUltraHighVol, double dwAboveAvgVol, bool banners, bool alertss, System.Windows.Media.Brush bandAreaColor, bool colorBarToTrend, double bandAreaColorOpacity)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperVol>(new NinjaTrader.NinjaScript.Indicators.SniperIndicators.SniperVol() { VolumeEmaAve = volumeEmaAve, DwWideSpread = dwWideSpread, DwNarrowSpread = dwNarrowSpread, DwHighClose = dwHighClose, DwLowClose = dwLowClose, DwUltraHighVol = dwUltraHighVol, DwAboveAvgVol = dwAboveAvgVol, Banners = banners, Alertss = alertss, BandAreaColor = bandAreaColor, ColorBarToTrend = colorBarToTrend, BandAreaColorOpacity = bandAreaColorOpacity }, input, ref cacheSniperVol);
        }

        private NinjaTrader.NinjaScript.Indicators.VWAP81978[] cacheVWAP81978;

        /// <summary>
        /// Takes no settings. The parameterless overload near the end forwards here with the host's
        /// Input.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.VWAP81978 VWAP81978(ISeries<double> input)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.VWAP81978>(new NinjaTrader.NinjaScript.Indicators.VWAP81978(), input, ref cacheVWAP81978);
        }

        private NinjaTrader.NinjaScript.Indicators.MACrossBuilder1978[] cacheMACrossBuilder1978;

        /// <summary>
        /// Has the same shape as SniperBand, but its MA types use CDMAtype1978, which the global::
        /// prefix resolves from the global namespace.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.MACrossBuilder1978 MACrossBuilder1978(ISeries<double> input, global::CDMAtype1978 ma0Type, NinjaTrader.Data.PriceType fastPriceType, int fastMAPeriod, global::CDMAtype1978 ma1Type, NinjaTrader.Data.PriceType slowPriceType, int slowMAPeriod, int crossLookBack, bool showCrossAbove, bool showCrossBelow)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.MACrossBuilder1978>(new NinjaTrader.NinjaScript.Indicators.MACrossBuilder1978() { Ma0Type = ma0Type, FastPriceType = fastPriceType, FastMAPeriod = fastMAPeriod, Ma1Type = ma1Type, SlowPriceType = slowPriceType, SlowMAPeriod = slowMAPeriod, CrossLookBack = crossLookBack, ShowCrossAbove = showCrossAbove, ShowCrossBelow = showCrossBelow }, input, ref cacheMACrossBuilder1978);
        }

        private NinjaTrader.NinjaScript.Indicators.MovingAverageRibbon_Color1978[] cacheMovingAverageRibbon_Color1978;

        /// <summary>
        /// RibbonMAType1978 is also reached through global::. basePeriod and incrementalPeriod are
        /// passed as given, with no check on their relation.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.MovingAverageRibbon_Color1978 MovingAverageRibbon_Color1978(ISeries<double> input, global::RibbonMAType1978 movingAverage, int basePeriod, int incrementalPeriod, System.Windows.Media.Brush upColor, System.Windows.Media.Brush downColor)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.MovingAverageRibbon_Color1978>(new NinjaTrader.NinjaScript.Indicators.MovingAverageRibbon_Color1978() { MovingAverage = movingAverage, BasePeriod = basePeriod, IncrementalPeriod = incrementalPeriod, UpColor = upColor, DownColor = downColor }, input, ref cacheMovingAverageRibbon_Color1978);
        }

        private NinjaTrader.NinjaScript.Indicators.Wilder1978[] cacheWilder1978;

        public NinjaTrader.NinjaScript.Indicators.Wilder1978 Wilder1978(ISeries<double> input, int period)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.Wilder1978>(new NinjaTrader.NinjaScript.Indicators.Wilder1978() { Period = period }, input, ref cacheWilder1978);
        }

        private NinjaTrader.NinjaScript.Indicators.LinRegSlopeSFX1978[] cacheLinRegSlopeSFX1978;

        /// <summary>
        /// exponential is a bool and returnval an int, both copied unchanged onto Exponential and
        /// Returnval.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.LinRegSlopeSFX1978 LinRegSlopeSFX1978(ISeries<double> input, int period, bool exponential, int returnval)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.LinRegSlopeSFX1978>(new NinjaTrader.NinjaScript.Indicators.LinRegSlopeSFX1978() { Period = period, Exponential = exponential, Returnval = returnval }, input, ref cacheLinRegSlopeSFX1978);
        }

        private NinjaTrader.NinjaScript.Indicators.RSI[] cacheRSI;

        /// <summary>
        /// Period and Smooth are the two settings, copied in that order.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.RSI RSI(ISeries<double> input, int period, int smooth)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.RSI>(new NinjaTrader.NinjaScript.Indicators.RSI() { Period = period, Smooth = smooth }, input, ref cacheRSI);
        }

        private NinjaTrader.NinjaScript.Indicators.ADX[] cacheADX;

        /// <summary>
        /// From here through ZLEMA, each factory takes only a Period, so two calls differ only by
        /// their input and period.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.ADX ADX(ISeries<double> input, int period)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.ADX>(new NinjaTrader.NinjaScript.Indicators.ADX() { Period = period }, input, ref cacheADX);
        }

        private NinjaTrader.NinjaScript.Indicators.DEMA[] cacheDEMA;

        public NinjaTrader.NinjaScript.Indicators.DEMA DEMA(ISeries<double> input, int period)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.DEMA>(new NinjaTrader.NinjaScript.Indicators.DEMA() { Period = period }, input, ref cacheDEMA);
        }

        private NinjaTrader.NinjaScript.Indicators.EMA[] cacheEMA;

        /// <summary>
        /// SniperExplosion calls this with Input and its Fastma and Slowma periods, and SniperVol
        /// calls it with Volume and VolumeEmaAve, so both go through cacheEMA on their own host.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.EMA EMA(ISeries<double> input, int period)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.EMA>(new NinjaTrader.NinjaScript.Indicators.EMA() { Period = period }, input, ref cacheEMA);
        }

        private NinjaTrader.NinjaScript.Indicators.HMA[] cacheHMA;

        public NinjaTrader.NinjaScript.Indicators.HMA HMA(ISeries<double> input, int period)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.HMA>(new NinjaTrader.NinjaScript.Indicators.HMA() { Period = period }, input, ref cacheHMA);
        }

        private NinjaTrader.NinjaScript.Indicators.LinReg[] cacheLinReg;

        public NinjaTrader.NinjaScript.Indicators.LinReg LinReg(ISeries<double> input, int period)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.LinReg>(new NinjaTrader.NinjaScript.Indicators.LinReg() { Period = period }, input, ref cacheLinReg);
        }

        private NinjaTrader.NinjaScript.Indicators.SMA[] cacheSMA;

        public NinjaTrader.NinjaScript.Indicators.SMA SMA(ISeries<double> input, int period)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.SMA>(new NinjaTrader.NinjaScript.Indicators.SMA() { Period = period }, input, ref cacheSMA);
        }

        private NinjaTrader.NinjaScript.Indicators.TEMA[] cacheTEMA;

        public NinjaTrader.NinjaScript.Indicators.TEMA TEMA(ISeries<double> input, int period)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.TEMA>(new NinjaTrader.NinjaScript.Indicators.TEMA() { Period = period }, input, ref cacheTEMA);
        }

        private NinjaTrader.NinjaScript.Indicators.TMA[] cacheTMA;

        public NinjaTrader.NinjaScript.Indicators.TMA TMA(ISeries<double> input, int period)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.TMA>(new NinjaTrader.NinjaScript.Indicators.TMA() { Period = period }, input, ref cacheTMA);
        }

        private NinjaTrader.NinjaScript.Indicators.VWMA[] cacheVWMA;

        public NinjaTrader.NinjaScript.Indicators.VWMA VWMA(ISeries<double> input, int period)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.VWMA>(new NinjaTrader.NinjaScript.Indicators.VWMA() { Period = period }, input, ref cacheVWMA);
        }

        private NinjaTrader.NinjaScript.Indicators.WMA[] cacheWMA;

        public NinjaTrader.NinjaScript.Indicators.WMA WMA(ISeries<double> input, int period)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.WMA>(new NinjaTrader.NinjaScript.Indicators.WMA() { Period = period }, input, ref cacheWMA);
        }

        private NinjaTrader.NinjaScript.Indicators.ZLEMA[] cacheZLEMA;

        public NinjaTrader.NinjaScript.Indicators.ZLEMA ZLEMA(ISeries<double> input, int period)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.ZLEMA>(new NinjaTrader.NinjaScript.Indicators.ZLEMA() { Period = period }, input, ref cacheZLEMA);
        }

        /// <summary>
        /// Takes no settings. A parameterless overload near the end calls this with Input.
        /// </summary>
        private NinjaTrader.NinjaScript.Indicators.CurrentDayOHL[] cacheCurrentDayOHL;

        public NinjaTrader.NinjaScript.Indicators.CurrentDayOHL CurrentDayOHL(ISeries<double> input)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.CurrentDayOHL>(new NinjaTrader.NinjaScript.Indicators.CurrentDayOHL(), input, ref cacheCurrentDayOHL);
        }

        private NinjaTrader.NinjaScript.Indicators.PriorDayOHLC[] cachePriorDayOHLC;

        public NinjaTrader.NinjaScript.Indicators.PriorDayOHLC PriorDayOHLC(ISeries<double> input)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.PriorDayOHLC>(new NinjaTrader.NinjaScript.Indicators.PriorDayOHLC(), input, ref cachePriorDayOHLC);
        }

        private NinjaTrader.NinjaScript.Indicators.StdDev[] cacheStdDev;

        public NinjaTrader.NinjaScript.Indicators.StdDev StdDev(ISeries<double> input, int period)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.StdDev>(new NinjaTrader.NinjaScript.Indicators.StdDev() { Period = period }, input, ref cacheStdDev);
        }

        private NinjaTrader.NinjaScript.Indicators.MAX[] cacheMAX;

        public NinjaTrader.NinjaScript.Indicators.MAX MAX(ISeries<double> input, int period)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.MAX>(new NinjaTrader.NinjaScript.Indicators.MAX() { Period = period }, input, ref cacheMAX);
        }

        private NinjaTrader.NinjaScript.Indicators.MIN[] cacheMIN;

        public NinjaTrader.NinjaScript.Indicators.MIN MIN(ISeries<double> input, int period)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.MIN>(new NinjaTrader.NinjaScript.Indicators.MIN() { Period = period }, input, ref cacheMIN);
        }

        private NinjaTrader.NinjaScript.Indicators.Range[] cacheRange;

        /// <summary>
        /// Takes no settings, so like VOL and the day OHL factories it varies only by input.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.Range Range(ISeries<double> input)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.Range>(new NinjaTrader.NinjaScript.Indicators.Range(), input, ref cacheRange);
        }

        private NinjaTrader.NinjaScript.Indicators.MACD[] cacheMACD;

        /// <summary>
        /// Fast, Slow and Smooth are copied as given, and nothing orders fast below slow.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.MACD MACD(ISeries<double> input, int fast, int slow, int smooth)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.MACD>(new NinjaTrader.NinjaScript.Indicators.MACD() { Fast = fast, Slow = slow, Smooth = smooth }, input, ref cacheMACD);
        }

        private NinjaTrader.NinjaScript.Indicators.VOL[] cacheVOL;

        public NinjaTrader.NinjaScript.Indicators.VOL VOL(ISeries<double> input)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.VOL>(new NinjaTrader.NinjaScript.Indicators.VOL(), input, ref cacheVOL);
        }

        private NinjaTrader.NinjaScript.Indicators.SUM[] cacheSUM;

        public NinjaTrader.NinjaScript.Indicators.SUM SUM(ISeries<double> input, int period)
        {
            return CacheIndicator<NinjaTrader.NinjaScript.Indicators.SUM>(new NinjaTrader.NinjaScript.Indicators.SUM() { Period = period }, input, ref cacheSUM);
        }

        /// <summary>
        /// Uses the host's own Input, so the caller gets a VWAP81978 fed by the same series the
        /// calling indicator runs on.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.VWAP81978 VWAP81978()
        {
            return VWAP81978(Input);
        }

        /// <summary>
        /// Forwards with the host's Input, the same as the VWAP81978 overload above.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.CurrentDayOHL CurrentDayOHL()
        {
            return CurrentDayOHL(Input);
        }

        /// <summary>
        /// Forwards with the host's Input, the same as the VWAP81978 overload above.
        /// </summary>
        public NinjaTrader.NinjaScript.Indicators.PriorDayOHLC PriorDayOHLC()
        {
            return PriorDayOHLC(Input);
        }
    }
}
