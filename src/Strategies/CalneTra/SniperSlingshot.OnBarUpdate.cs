 /*
  * Runs once per bar update for each of six bar series and picks its work from BarsInProgress.
  * Series 1 to 4 update higher-timeframe bar colours and WMA cloud colours in their own calls.
  * Series 0 reads those values to colour its bars, track swing pivots and leg volumes, flip
  * direction, trail stops and test the entry setups in a fixed order. Series 5 moves stops and
  * targets, consumes stop and target requests raised by flags set elsewhere, and enforces the
  * daily profit and loss limits. The daily flags and StopTrading set on series 5 are read on
  * series 0, and laststopprice is shared by the series-0 trailing and the series-5 breakeven.
  */
 #region Using declarations
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization; // For CultureInfo
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Tools;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
using System.Windows;
using System.Windows.Media;
using NinjaTrader.Gui.Chart;
using System.Linq;
#endregion

namespace NinjaTrader.NinjaScript.Strategies.CalneTra
{
    public partial class SniperSlingshot : Strategy
    {

        protected override void OnBarUpdate()
        {
            // The return applies to every series, so no series does any work until the primary has
            // 50 bars and series 1 to 5 each have at least three, since the code reads [1] on each
            // and the WMA cross tests need a prior bar.
            if (CurrentBars[0] < 50 || CurrentBars[1] < 2 || CurrentBars[2] < 2 || CurrentBars[3] < 2 || CurrentBars[4] < 2 || CurrentBars[5] < 2) // Need at least 2 bars for crossover
                return;


            #region HTF

            // The cloud colour latches: a WMA cross upward sets 1 and a cross downward sets -1,
            // and between crosses the value is left as it was.
            if (BarsInProgress == 1)
            {
                if (CrossAbove(WMA(Closes[1], WMALowValue), WMA(Closes[1], WMAHighValue), 1))
                    HTF1CloudColor = 1;
                if (CrossBelow(WMA(Closes[1], WMALowValue), WMA(Closes[1], WMAHighValue), 1))
                    HTF1CloudColor = -1;
            }
            // HTF1 needs two bars in a row of the same colour and never falls back to 0. It is
            // also held against its cloud: under a -1 cloud, a bullish colour is only set if all
            // of the last five bars closed up. For example, with a -1 cloud and 4 of 5 up bars,
            // the empty branch runs and the colour stays as it was.
            if (BarsInProgress == 1)
            {
                if (HTF1CloudColor == -1 && CountIf(() => Close[0] > Open[0], 5) < 5)
                { }
                else if (Closes[1][0] > Opens[1][0] && Closes[1][1] > Opens[1][1])
                    HTF1BarColor = 1;

                if (HTF1CloudColor == 1 && CountIf(() => Close[0] < Open[0], 5) < 5)
                { }
                else if (Closes[1][0] < Opens[1][0] && Closes[1][1] < Opens[1][1])
                    HTF1BarColor = -1;
            }

            // Unlike HTF1, this colour is recomputed on every bar of series 2, so mixed last two
            // bars reset it to 0 rather than keeping the old trend.
            if (BarsInProgress == 2)
            {
                if (Closes[2][0] > Opens[2][0] && Closes[2][1] > Opens[2][1])
                    HTF2BarColor = 1;
                else if (Closes[2][0] < Opens[2][0] && Closes[2][1] < Opens[2][1])
                    HTF2BarColor = -1;
                else
                    HTF2BarColor = 0;

                // This is the same latched WMA cloud as series 1, read from series 2 closes; it
                // changes only on a cross bar.
                if (CrossAbove(WMA(Closes[2], WMALowValue), WMA(Closes[2], WMAHighValue), 1))
                    HTF2CloudColor = 1;
                if (CrossBelow(WMA(Closes[2], WMALowValue), WMA(Closes[2], WMAHighValue), 1))
                    HTF2CloudColor = -1;
            }

            // Series 3 uses the same rule as series 2: two matching bars set ±1, anything else
            // sets 0, and the cloud latches on crosses.
            if (BarsInProgress == 3)
            {
                if (Closes[3][0] > Opens[3][0] && Closes[3][1] > Opens[3][1])
                    HTF3BarColor = 1;
                else if (Closes[3][0] < Opens[3][0] && Closes[3][1] < Opens[3][1])
                    HTF3BarColor = -1;
                else
                    HTF3BarColor = 0;

                if (CrossAbove(WMA(Closes[3], WMALowValue), WMA(Closes[3], WMAHighValue), 1))
                    HTF3CloudColor = 1;
                if (CrossBelow(WMA(Closes[3], WMALowValue), WMA(Closes[3], WMAHighValue), 1))
                    HTF3CloudColor = -1;
            }

            // Series 4 uses the same colour and cloud logic as series 2 and 3.
            if (BarsInProgress == 4)
            {
                if (Closes[4][0] > Opens[4][0] && Closes[4][1] > Opens[4][1])
                    HTF4BarColor = 1;
                else if (Closes[4][0] < Opens[4][0] && Closes[4][1] < Opens[4][1])
                    HTF4BarColor = -1;
                else
                    HTF4BarColor = 0;

                if (CrossAbove(WMA(Closes[4], WMALowValue), WMA(Closes[4], WMAHighValue), 1))
                    HTF4CloudColor = 1;
                if (CrossBelow(WMA(Closes[4], WMALowValue), WMA(Closes[4], WMAHighValue), 1))
                    HTF4CloudColor = -1;
            }
            #endregion

            #region MyPivot entries section
            // All primary-series work runs here: pivot and direction tracking, trailing, then the
            // entry sections, which stop at the first gate that returns.
            if (BarsInProgress == 0)
            {


                // The background follows the direction left from the previous bar. On a flip bar,
                // the flip branches below overwrite it with the new colour.
                if (this.direction == 1)
                    BackBrushes[0] = FrozenBrushUp;
                else
                    BackBrushes[0] = FrozenBrushDown;




                //code to plot WMA trend cross
                if (CrossAbove(WMA(WMALowValue), WMA(WMAHighValue), 1))
                { WMAdirection = 1; VwapTrendCounterShort = 0; lastcrossbar = CurrentBar; }

                // Each cross records its bar in lastcrossbar, which anchors the trend band, and
                // clears the VWAP counter for the opposite side; the upward cross just above does
                // the mirror image.
                if (CrossBelow(WMA(WMALowValue), WMA(WMAHighValue), 1))
                { WMAdirection = -1; VwapTrendCounterLong = 0; lastcrossbar = CurrentBar; }

                // The region tag holds the bar of the last cross, so each WMA trend segment owns
                // one region that is redrawn every bar from that bar to now. For example, a cross
                // at bar 100 seen on bar 107 spans 7 bars back. A new cross starts a new tag and
                // leaves the old region in place.
                if (ShowTrendBand == true)
                {
                    if (WMAdirection == 1)
                        Draw.Region(this, "MyRegion" + lastcrossbar, CurrentBar - lastcrossbar, 0, WMA(WMALowValue), WMA(WMAHighValue), Brushes.Transparent, Brushes.DarkOliveGreen, 50);
                    if (WMAdirection == -1)
                        Draw.Region(this, "MyRegion" + lastcrossbar, CurrentBar - lastcrossbar, 0, WMA(WMALowValue), WMA(WMAHighValue), Brushes.Transparent, Brushes.Brown, 50);
                }

                // lowerline and upperline are the breakout levels for a flip. A close above
                // lowerline while not long turns the direction to 1. After the flip, upperline
                // holds the last pivot low, whose break turns the direction short, and lowerline
                // holds this bar's high. Example: direction -1, lowerline 100.00, close 100.25
                // gives direction 1 and upperline = lastlowpivot.
                if (Close[0] > lowerline && direction <= 0)
                {
                    // pivotnumber counts the turns made within the current direction, so each flip
                    // starts it again from zero.
                    direction = 1;
                    this.pivotnumber = 0;
                    BackBrush = FrozenBrushUp;

                    upperline = lastlowpivot;
                    lowerline = High[0];

                }
                else if (Close[0] < upperline && direction >= 0)
                {
                    // The short flip mirrors the long one: upperline takes this bar's low and
                    // lowerline takes the last pivot high, the level a close must clear to turn
                    // the direction long again.
                    direction = -1;
                    this.pivotnumber = 0;
                    BackBrush = FrozenBrushDown;

                    upperline = Low[0];
                    lowerline = lasthighpivot;
                }
                else
                {
                    // In an uptrend, each red bar followed by a green bar counts a pivot and moves
                    // the short-flip level upperline to this bar's low, so later closes below that
                    // low flip the direction.
                    if (direction == 1 && Close[0] > Open[0] && Close[1] < Open[1])
                    {
                        pivotnumber++;
                        upperline = Low[0];
                    }

                    // In a downtrend, a green-to-red turn moves lowerline to this bar's high,
                    // which is the level a close must exceed to flip long.
                    if (direction == -1 && Close[0] < Open[0] && Close[1] > Open[1])
                    {
                        pivotnumber++;
                        lowerline = High[0];
                    }

                    // Calculate Pivot Highs/lows

                    if (Close[0] < Open[0] && Close[1] > Open[1])

                    {
                        // The current pivot shifts into the "2" slots first, so the code always
                        // holds the two most recent pivot highs, with their bars and the low of
                        // each pivot bar.
                        lasthighpivot2 = lasthighpivot;
                        lasthighpivot2range = lasthighpivotrange;
                        lasthighpivot2Bar = lasthighpivotBar;

                        // A green bar followed by a red bar is a pivot high, and this bar's high
                        // and low are stored along with its index, which the trend lines use.
                        lasthighpivotBar = CurrentBar;
                        lasthighpivot = High[0];
                        lasthighpivotrange = Low[0];
                    }

                    if (Close[0] > Open[0] && Close[1] < Open[1])
                    {
                        // A red bar followed by a green bar is a pivot low and is stored in the
                        // same two-slot way.
                        lastlowpivot2 = lastlowpivot;
                        lastlowpivot2range = lastlowpivotrange;
                        lastlowpivot2Bar = lastlowpivotBar;

                        lastlowpivotBar = CurrentBar;
                        lastlowpivot = Low[0];
                        lastlowpivotrange = High[0];
                    }

                    // By precedence this reads (filter on and higher pivot high) or filter off.
                    // With the filter off, long is never choppy. With it on, long is choppy unless
                    // the latest pivot high is above the one before, for example 101.50 against
                    // 102.00 gives choppy.
                    if (ChoppyMarketFilter && lasthighpivot > lasthighpivot2 || !ChoppyMarketFilter)
                        IsChoppyZoneLong = false;
                    else
                        IsChoppyZoneLong = true;


                    // The short side mirrors the long side: it is choppy unless the latest pivot
                    // low is below the previous pivot low, and it is never choppy with the filter
                    // off.
                    if (ChoppyMarketFilter && lastlowpivot < lastlowpivot2 || !ChoppyMarketFilter)
                        IsChoppyZoneShort = false;
                    else
                        IsChoppyZoneShort = true;


                    //HTF color

                    bool neutralHTF = (!UseHTF1 || HTF1BarColor == 0) && (!UseHTF2 || HTF2BarColor == 0) && (!UseHTF3 || HTF3BarColor == 0) && (!UseHTF4 || HTF4BarColor == 0);
                    // neutralHTF is true when every enabled HTF colour is 0, or when none are
                    // enabled. Otherwise BarColor is 1 only if no enabled colour is negative: with
                    // all four enabled, (1,0,1,0) gives 1 and (1,-1,1,1) gives neither. When
                    // neither is set, BarColor[0] is not assigned on this bar.
                    if (!neutralHTF && (!UseHTF1 || HTF1BarColor >= 0 && UseHTF1) &&
                        (!UseHTF2 || HTF2BarColor >= 0 && UseHTF2) &&
                        (!UseHTF3 || HTF3BarColor >= 0 && UseHTF3) &&
                        (!UseHTF4 || HTF4BarColor >= 0 && UseHTF4))
                        BarColor[0] = 1;

                    // Both this test and the one above would need every enabled colour to be 0,
                    // which neutralHTF rules out, so at most one of the two assignments happens.
                    if (!neutralHTF && (!UseHTF1 || HTF1BarColor <= 0 && UseHTF1) &&
                        (!UseHTF2 || HTF2BarColor <= 0 && UseHTF2) &&
                        (!UseHTF3 || HTF3BarColor <= 0 && UseHTF3) &&
                        (!UseHTF4 || HTF4BarColor <= 0 && UseHTF4))
                        BarColor[0] = -1;

                    // Here every enabled HTF cloud must be exactly 1, so a single disagreeing
                    // cloud leaves CloudColor unassigned. With no HTF enabled, both this test and
                    // the next pass, and the later one leaves -2.
                    if ((!UseHTF1 || HTF1CloudColor == 1 && UseHTF1) &&
                        (!UseHTF2 || HTF2CloudColor == 1 && UseHTF2) &&
                        (!UseHTF3 || HTF3CloudColor == 1 && UseHTF3) &&
                        (!UseHTF4 || HTF4CloudColor == 1 && UseHTF4))
                        CloudColor[0] = 2;

                    if ((!UseHTF1 || HTF1CloudColor == -1 && UseHTF1) &&
                        (!UseHTF2 || HTF2CloudColor == -1 && UseHTF2) &&
                        (!UseHTF3 || HTF3CloudColor == -1 && UseHTF3) &&
                        (!UseHTF4 || HTF4CloudColor == -1 && UseHTF4))
                        CloudColor[0] = -2;

                    // CurrentLegVolume sums the volume of the bars in the current swing leg, and
                    // on a turn bar it is cut and restarted below.
                    CurrentLegVolume += Volume[0];

                    // Calculate Pivot

                    if (Close[0] > Open[0] && Close[1] < Open[1] || Close[0] < Open[0] && Close[1] > Open[1])
                    {

                        // A pivot record is made on every colour turn, in either direction. The
                        // turn bar's volume is taken out first so the stored leg volume covers
                        // only the bars before the turn. Example: leg volumes 100 and 120 plus a
                        // turn bar of 80 give 300 - 80 = 220 stored, and the next leg then starts
                        // at 80.
                        MyPivot myPivot = new MyPivot();
                        CurrentLegVolume -= Volume[0];
                        myPivot.PivotBrickClosePrice = Close[0];
                        myPivot.PivotBrickHighPrice = High[0];
                        myPivot.PivotBrickLowPrice = Low[0];
                        myPivot.PivotVolume = CurrentLegVolume;
                        // RSI and ADX are read from the previous bar, the last bar of the leg that
                        // just ended.
                        myPivot.RSIAvg = myRSI[1];
                        myPivot.ADX = myADX[1];
                        myPivot.CurrentBar = CurrentBar;

                        // The percentages compare this leg with the last pivot's leg (Second) and
                        // with the leg before it (First), and they are only filled once three
                        // pivots exist. Example: 220 against 200 gives Second = 110, and 220
                        // against 176 gives First = 125.
                        if (MyPivotList.Count > 2)
                        {
                            myPivot.SecondPercentage = CurrentLegVolume / MyPivotList[MyPivotList.Count - 1].PivotVolume * 100;
                            myPivot.FirstPercentage = CurrentLegVolume / MyPivotList[MyPivotList.Count - 2].PivotVolume * 100;
                        }

                        CurrentLegVolume = Volume[0];

                        // The pivot is added after its percentages are computed, so on a turn bar
                        // that did not flip, MyPivotList.Last() in the entry sections is this
                        // bar's own pivot.
                        MyPivotList.Add(myPivot);

                    }

                    // Set Bar Color
                    if (Close[0] > Open[0])
                    {
                        // A green bar clears the short-side slingshot and explosion counters, and
                        // a red bar clears the long side. A doji clears neither, so the per-leg
                        // explosion cap counts across a run of bars that never reverse colour.
                        BarBrush = Brushes.DimGray;
                        SlingshotCounter1Short = 0;
                        SlingshotCounter2Short = 0;
                        SlingshotCounter3Short = 0;
                        ExplosionCounterShort = 0;
                    }
                    if (Close[0] < Open[0])
                    {
                        BarBrush = Brushes.DarkGray;
                        SlingshotCounter1Long = 0;
                        SlingshotCounter2Long = 0;
                        SlingshotCounter3Long = 0;
                        ExplosionCounterLong = 0;
                    }
                    // The news colour is only applied in realtime and overrides the up or down bar
                    // brush.
                    if (IsNewsTime() && NewsFilterEnabled && State == State.Realtime)
                        BarBrush = NewsTimeColor;
                    // While in a position, an emergency stop-market exit is submitted whenever the
                    // stored emergency order is null or not filled or part filled. It is placed 5
                    // ticks beyond the current bid (long) or ask (short), on series 0 and live
                    // until cancelled.
                    if (Position.MarketPosition != MarketPosition.Flat)
                    {
                        if (Position.MarketPosition == MarketPosition.Long && (EmergencyLongStop == null || EmergencyLongStop.OrderState != OrderState.Filled && EmergencyLongStop.OrderState != OrderState.PartFilled))
                            ExitLongStopMarket(0, true, Position.Quantity, GetCurrentBid() - 5 * TickSize, "Emergency Exit Long", "");

                        if (Position.MarketPosition == MarketPosition.Short && (EmergencyShortStop == null || EmergencyShortStop.OrderState != OrderState.Filled && EmergencyShortStop.OrderState != OrderState.PartFilled))
                            ExitShortStopMarket(0, true, Position.Quantity, GetCurrentAsk() + 5 * TickSize, "Emergency Exit Short", "");
                    }

                    // Fixed tags mean each ray replaces the previous one. The upper line is only
                    // drawn for falling pivot highs and the lower line only for rising pivot lows,
                    // each from the older pivot through the newer one.
                    if (ShowTrendLines == true)
                    {
                        if (lasthighpivot2 > lasthighpivot)
                            Draw.Ray(this, "UpperTrendLine", false, CurrentBar - lasthighpivot2Bar, lasthighpivot2, CurrentBar - lasthighpivotBar, lasthighpivot, UpperTrendlineColor, DashStyleHelper.Solid, UpperTrendlineWidth);
                        if (lastlowpivot2 < lastlowpivot)
                            Draw.Ray(this, "LowerTrendLine", false, CurrentBar - lastlowpivot2Bar, lastlowpivot2, CurrentBar - lastlowpivotBar, lastlowpivot, LowerTrendlineColor, DashStyleHelper.Solid, LowerTrendlineWidth);
                    }

                    // After a daily stop or target, this returns from OnBarUpdate altogether and
                    // skips trailing and all entry sections on non-flip bars; flip bars do not
                    // reach this check.
                    if ((dailyStopHappened || dailyTargetReached))
                    {
                        return;
                    }

                    // lastdirection keeps the direction as it stands at this point of the bar.
                    this.lastdirection = direction;


                    // Bar trailing applies only after the first target is hit or when there is no
                    // first entry quantity. A bar against the position moves the LE3 or SE3 target
                    // 100 ticks beyond the bid or ask, a limit price the market is already
                    // through, so that part is closed.
                    if (AutoTrailType == 0 && TrailingBarExitEnabled && Position.MarketPosition != MarketPosition.Flat) // bar trailing
                    {
                        if (FirstTargetHit || Entry1Qty == 0)
                        {
                            if (Position.MarketPosition == MarketPosition.Long && Close[0] < Open[0])
                                SetProfitTarget("LE3", CalculationMode.Price, GetCurrentBid() - 100 * TickSize);
                            if (Position.MarketPosition == MarketPosition.Short && Close[0] > Open[0])
                                SetProfitTarget("SE3", CalculationMode.Price, GetCurrentAsk() + 100 * TickSize);
                        }
                    }

                    // lastTrade is refreshed only when more than one trade exists, so after the
                    // first trade it keeps whatever value it had before.
                    if (SystemPerformance.AllTrades.Count > 1)
                        lastTrade = SystemPerformance.AllTrades[SystemPerformance.AllTrades.Count - 1];



                    // The flip is tested again, now with the levels the pivot updates above may
                    // have moved on this bar. The trailing stops in the else branch run only when
                    // neither test flips the direction.
                    if (Close[0] > lowerline && direction <= 0)
                    {
                        direction = 1;
                        this.pivotnumber = 0;

                        upperline = lastlowpivot;
                        lowerline = High[0];
                    }
                    else if (Close[0] < upperline && direction >= 0)
                    {

                        direction = -1;
                        this.pivotnumber = 0;

                        upperline = Low[0];
                        lowerline = lasthighpivot;
                    }
                    else
                    {
                        // On a green bar in profit, the stops of all three long entries trail to
                        // the low AutoTrailFilter bars back minus 3 ticks. The move happens only
                        // if this bar's low minus 3 ticks is above laststopprice, which then
                        // records that value. Example: tick 0.25, Low[0] 100.00 and laststopprice
                        // 99.00 give 99.25, so the stop moves.
                        if (AutoTrailType == 1) // last 2/3 bar trailing Auto Trading
                        {
                            if (Position.MarketPosition == MarketPosition.Long && Close[0] > Open[0] && Position.AveragePrice < Close[0] && laststopprice < Low[0] - 3 * TickSize)
                            {
                                laststopprice = Low[0] - 3 * TickSize;
                                SetStopLoss("LE1", CalculationMode.Price, Low[AutoTrailFilter] - 3 * TickSize, false);
                                SetStopLoss("LE2", CalculationMode.Price, Low[AutoTrailFilter] - 3 * TickSize, false);
                                SetStopLoss("LE3", CalculationMode.Price, Low[AutoTrailFilter] - 3 * TickSize, false);
                            }
                            // The short trail mirrors the long one: it needs a red bar below the
                            // average price and a laststopprice above this bar's high plus 3
                            // ticks, so the recorded level only falls.
                            if (Position.MarketPosition == MarketPosition.Short && Close[0] < Open[0] && Position.AveragePrice > Close[0] && laststopprice > High[0] + 3 * TickSize)
                            {
                                laststopprice = High[0] + 3 * TickSize;
                                SetStopLoss("SE1", CalculationMode.Price, High[AutoTrailFilter] + 3 * TickSize, false);
                                SetStopLoss("SE2", CalculationMode.Price, High[AutoTrailFilter] + 3 * TickSize, false);
                                SetStopLoss("SE3", CalculationMode.Price, High[AutoTrailFilter] + 3 * TickSize, false);

                            }
                        }
                        // Pivot trailing acts only on a red-to-green turn whose low is above the
                        // entry price. It places the stops under the previous (red) bar's low
                        // minus 3 ticks, with the same ratchet on laststopprice.
                        if (AutoTrailType == 2) // pivot bar trailing Auto Trading
                        {
                            if (Position.MarketPosition == MarketPosition.Long && Close[0] > Open[0] && Close[1] < Open[1] && Position.AveragePrice < Low[0] && laststopprice < Low[0] - 3 * TickSize)
                            {
                                laststopprice = Low[0] - 3 * TickSize;
                                SetStopLoss("LE1", CalculationMode.Price, Low[1] - 3 * TickSize, false);
                                SetStopLoss("LE2", CalculationMode.Price, Low[1] - 3 * TickSize, false);
                                SetStopLoss("LE3", CalculationMode.Price, Low[1] - 3 * TickSize, false);
                            }
                            // The short pivot trail mirrors the long one: a green-to-red turn
                            // whose high is below the entry price puts the stops above the
                            // previous bar's high plus 3 ticks.
                            if (Position.MarketPosition == MarketPosition.Short && Close[0] < Open[0] && Close[1] > Open[1] && Position.AveragePrice > High[0] && laststopprice > High[0] + 3 * TickSize)
                            {
                                laststopprice = High[0] + 3 * TickSize;
                                SetStopLoss("SE1", CalculationMode.Price, High[1] + 3 * TickSize, false);
                                SetStopLoss("SE2", CalculationMode.Price, High[1] + 3 * TickSize, false);
                                SetStopLoss("SE3", CalculationMode.Price, High[1] + 3 * TickSize, false);
                            }
                        }
                    }

                }

                // Backtests force every entry section on, since each section accepts FullAuto
                // 1000, and allow both sides. StopTrading simply mirrors the daily limit flags.
                if (IsBacktesting)
                {
                    StopTrading = dailyStopHappened || dailyTargetReached;
                    FullAuto = 1000;
                    TradeLong = true;
                    TradeShort = true;
                }


                #region OP Filter
                //OPEntryTrendFilter
                OPEntryTrendFilterPassLong = false;
                // Both flags are cleared every bar so they reflect only this bar. By precedence,
                // long passes in direction 1 when the WMA trend or BarColor is up, or when EMA 8
                // is above EMA 13 with a positive MACD histogram; the third alternative is already
                // covered by the BarColor test.
                OPEntryTrendFilterPassShort = false;
                if (direction == 1 && (WMAdirection == 1 || BarColor[0] == 1 || (BarColor[0] == 1 && CloudColor[0] == 2)) ||
                    EMA(8)[0] > EMA(13)[0] && MACD(12, 26, 9).Diff[0] > 0 && direction == 1)
                    OPEntryTrendFilterPassLong = true;



                // Short passes under the mirrored rules: direction -1 with a bearish WMA trend or
                // BarColor, or EMA 8 below EMA 13 with a negative MACD histogram.
                if (direction == -1 && (WMAdirection == -1 || BarColor[0] == -1 || (BarColor[0] == -1 && CloudColor[0] == -2)) ||
                    EMA(8)[0] < EMA(13)[0] && MACD(12, 26, 9).Diff[0] < 0 && direction == -1)
                    OPEntryTrendFilterPassShort = true;

                #endregion

                #region Entry Conditions

                #region News Event and capacity filter

                // Each gate here returns from OnBarUpdate, so none of the entry sections below run
                // once one of them fails.
                if (IsNewsTime() && NewsFilterEnabled)
                    return;


                // Entries only run while flat, so the not-long and not-short tests in later
                // sections always pass when they are reached.
                if (Position.MarketPosition != MarketPosition.Flat)
                    return;

                // On historical bars, entries are evaluated only when IsBacktesting is set;
                // otherwise only realtime bars can enter.
                if (State != State.Realtime && !IsBacktesting)
                    return;

                // StopTrading blocks here only in realtime. In a backtest it is copied from the
                // daily flags and checked again inside each section.
                if (StopTrading == true && State == State.Realtime)
                    return;

                // Both ends of the window are exclusive. With a start of 09:30, a bar stamped
                // exactly 09:30:00 is rejected.
                if (UseTimeFilter && (!(Time[0].TimeOfDay > StartTradingTime.TimeOfDay && Time[0].TimeOfDay < EndTradingTime.TimeOfDay)))
                    return;
                #endregion
                // At least four pivots are required because the HD and RD sections read the pivot
                // three back from the end and use the volume percentages, which exist only from
                // the third pivot on.
                if (MyPivotList.Count < 4)
                    return;
                #region Volatility Crusher strategy
                // The news test here always passes once the gate above has returned on news time.
                // Modes 1, 3 and 1000 run this section.
                if (FullAuto == 1 || FullAuto == 3 || FullAuto == 1000)
                    if ((!IsNewsTime()) || (IsNewsTime() && !NewsFilterEnabled))
                        if (StopTrading == false && VolatilityCrusherEntry)
                        {
                            // Long needs a green bar where the fast EMA crosses above the slow EMA
                            // on this bar, and bullish WMA or bar colour. It also needs a full
                            // 50/89/140/200 EMA stack or a ribbon output of 7. With
                            // VolatilityCrusherFilter set, the signal is only taken against the
                            // current direction (direction -1).
                            if (TradeLong && Close[0] > Open[0] && CrossAbove(EMA(EMAFast), EMA(EMASlow), 1) &&
                                (VolatilityCrusherFilter ? direction == -1 : true) &&
                                (WMAdirection == 1 || BarColor[0] == 1 || (BarColor[0] == 1 && CloudColor[0] == 2)) &&
                                (EMA(50)[0] > EMA(89)[0] && EMA(89)[0] > EMA(140)[0] && EMA(140)[0] > EMA(200)[0] ||
                                MovingAverageRibbon_Color1978(RibbonMAType1978.Exponential, 20, 10, Brushes.Transparent, Brushes.Transparent).Output[0] == 7))
                            {
                                {
                                    Draw.Diamond(this, "VolatilityCrusherEntry" + CurrentBar, false, 0, Median[0] - 0 * TickSize, Brushes.OrangeRed);
                                    EnterLongSniperb();
                                }
                            }

                            // The short mirrors the long: a red bar with a downward EMA cross, a
                            // bearish colour, and a bearish EMA stack or ribbon output of -7. With
                            // the filter set, it is only taken while the direction is 1.
                            if (TradeShort && Close[0] < Open[0] && CrossBelow(EMA(EMAFast), EMA(EMASlow), 1) && (VolatilityCrusherFilter ? direction == 1 : true) &&
                                (WMAdirection == -1 || BarColor[0] == -1 || (BarColor[0] == -1 && CloudColor[0] == -2)) &&
                                (EMA(50)[0] < EMA(89)[0] && EMA(89)[0] < EMA(140)[0] && EMA(140)[0] < EMA(200)[0] ||
                                MovingAverageRibbon_Color1978(RibbonMAType1978.Exponential, 20, 10, Brushes.Transparent, Brushes.Transparent).Output[0] == -7))
                            {
                                {

                                    Draw.Diamond(this, "VolatilityCrusherEntry" + CurrentBar, false, 0, Median[0] + 0 * TickSize, Brushes.OrangeRed);
                                    EnterShortSniperb();
                                }
                            }
                        }

                #endregion

                #region Momentum

                // Momentum enters on a colour turn whose strong (long) or weak (short) volume is
                // positive and above the volume EMA. With MomentumFilterEnabled, the turn must
                // match the current direction.
                if (FullAuto == 1 || FullAuto == 3 || FullAuto == 1000)
                    if ((!IsNewsTime()) || (IsNewsTime() && !NewsFilterEnabled))
                        if (StopTrading == false && MomentumEntryEnabled)
                        {
                            if (TradeLong && Close[0] > Open[0] && Close[1] < Open[1] && mySniperVol.Strong[0] > 0 && mySniperVol.Strong[0] > mySniperVol.VolumeEma[0] && (MomentumFilterEnabled ? direction == 1 : true))
                            {
                                {
                                    Draw.Dot(this, "Momentum Entry Long" + CurrentBar, false, 0, Close[1] + 0 * TickSize, Brushes.Yellow);
                                    EnterLongSniperb();
                                }
                            }
                            if (TradeShort && Close[0] < Open[0] && Close[1] > Open[1] && mySniperVol.Weak[0] > 0 && mySniperVol.Weak[0] > mySniperVol.VolumeEma[0] && (MomentumFilterEnabled ? direction == -1 : true))
                            {
                                {
                                    Draw.Dot(this, "Momentum Entry Short" + CurrentBar, false, 0, Close[1] - 0 * TickSize, Brushes.Yellow);
                                    EnterShortSniperb();
                                }
                            }
                        }
                #endregion

                #region Explosion

                // Explosion is the only section besides RD that also runs in mode 2. It counts
                // votes from seven SniperExplosion settings and needs at least five of them
                // pointing the same way.
                if (FullAuto == 1 || FullAuto == 2 || FullAuto == 3 || FullAuto == 1000)
                    if ((!IsNewsTime()) || (IsNewsTime() && !NewsFilterEnabled))
                        if (StopTrading == false && ExplosionEntryEnabled == true)
                        {

                            // The votes start at zero on every bar, so they count only this bar's
                            // readings.
                            int explosionup = 0, explosiondown = 0;


                            if (SniperExplosion(10, 20).Direction[0] == 1)
                                explosionup += 1;

                            if (SniperExplosion(15, 30).Direction[0] == 1)
                                explosionup += 1;

                            if (SniperExplosion(20, 40).Direction[0] == 1)
                                explosionup += 1;

                            if (SniperExplosion(30, 60).Direction[0] == 1)
                                explosionup += 1;

                            if (SniperExplosion(40, 80).Direction[0] == 1)
                                explosionup += 1;

                            if (SniperExplosion(60, 120).Direction[0] == 1)
                                explosionup += 1;

                            if (SniperExplosion(80, 160).Direction[0] == 1)
                                explosionup += 1;

                            // Besides the votes, long needs a green bar, EMA 8 > 13 > 21, a bar
                            // low above EMA 13 and 21, direction 1, and an ADX(5) that has risen
                            // two bars in a row between 35 and 100 or stands above 45. It then
                            // needs either both MACDs positive with ADX above its 9 and 3 EMAs, or
                            // a bullish WMA with bullish colour and a positive slow MACD.
                            if (explosionup >= 5 && Close[0] > Open[0] && EMA(8)[0] > EMA(13)[0] && EMA(13)[0] > EMA(21)[0] &&
                                    (ADX(5)[0] > ADX(5)[1] && ADX(5)[1] > ADX(5)[2] && ADX(5)[0] > 35 && ADX(5)[0] < 100 || ADX(5)[0] > 45) &&
                                    Low[0] > EMA(13)[0] && Low[0] > EMA(21)[0] &&
                                    direction == 1 && (MACD(12, 26, 9).Diff[0] >
                                    0 && MACD(34, 144, 9).Diff[0] > 0 && ADX(5)[0] > EMA(ADX(5), 9)[0] && ADX(5)[0] >
                                    EMA(ADX(5), 3)[0] || (WMAdirection == 1 &&
                                        (BarColor[0] == 1 || (BarColor[0] == 1 && CloudColor[1] == 2)) && MACD(34, 144, 9).Diff[0] > 0)))
                            {


                                if (TradeLong)
                                {
                                    // The cap is 1 with ExplosionOnlyOnePerLeg and
                                    // ExplosionMaxTradesperLegCurrent otherwise. The counter rises
                                    // on every qualifying signal, even when the room check fails.
                                    // Example: with a cap of 2 and signals on three green bars in
                                    // a row, the third signal sees a counter of 2 and is skipped.
                                    if (ExplosionCounterLong < (ExplosionOnlyOnePerLeg ? 1 : ExplosionMaxTradesperLegCurrent) &&
                                        checkRoomforTargetExplosionEntryLong())
                                    {


                                        Draw.Diamond(this, "ExplosionLong" + CurrentBar, false, 0, Median[0], Brushes.Cyan);
                                        EnterLongSniperb();
                                    }
                                    ExplosionCounterLong++;
                                }



                            }




                            // The down votes are gathered separately from the same seven settings,
                            // so one bar can score votes both ways.
                            if (SniperExplosion(10, 20).Direction[0] == -1)
                                explosiondown += 1;

                            if (SniperExplosion(15, 30).Direction[0] == -1)
                                explosiondown += 1;

                            if (SniperExplosion(20, 40).Direction[0] == -1)
                                explosiondown += 1;

                            if (SniperExplosion(30, 60).Direction[0] == -1)
                                explosiondown += 1;

                            if (SniperExplosion(40, 80).Direction[0] == -1)
                                explosiondown += 1;

                            if (SniperExplosion(60, 120).Direction[0] == -1)
                                explosiondown += 1;

                            if (SniperExplosion(80, 160).Direction[0] == -1)
                                explosiondown += 1;

                            // The short mirrors the long: a red bar, falling EMA 8 < 13 < 21, a
                            // bar high below both EMAs, direction -1, and the same ADX rule with
                            // negative MACDs or a bearish WMA and colour.
                            if (explosiondown >= 5 && Close[0] < Open[0] && EMA(8)[0] < EMA(13)[0] && EMA(13)[0] < EMA(21)[0] &&
                                    (ADX(5)[0] > ADX(5)[1] && ADX(5)[1] > ADX(5)[2] && ADX(5)[0] > 35 && ADX(5)[0] < 100 || ADX(5)[0] > 45) &&
                                    High[0] < EMA(13)[0] && High[0] < EMA(21)[0] &&
                                    direction == -1 && (MACD(12, 26, 9).Diff[0] <
                                    0 && MACD(34, 144, 9).Diff[0] < 0 && ADX(5)[0] > EMA(ADX(5), 9)[0] && ADX(5)[0] >
                                    EMA(ADX(5), 3)[0] || (WMAdirection == -1 &&
                                        (BarColor[0] == -1 || BarColor[0] == -1 && CloudColor[1] == -2) && MACD(34, 144, 9).Diff[0] < 0)))
                            {

                                if (TradeShort)
                                {
                                    // The short cap and counter work the same way, and the counter
                                    // is cleared by the next green bar.
                                    if (ExplosionCounterShort < (ExplosionOnlyOnePerLeg ? 1 : ExplosionMaxTradesperLegCurrent) && checkRoomforTargetExplosionEntryShort())
                                    {
                                        Draw.Diamond(this, "ExplosionShort" + CurrentBar, false, 0, Median[0], Brushes.Cyan);
                                        EnterShortSniperb();
                                    }
                                    ExplosionCounterShort++;
                                }
                            }
                        }

#endregion





                // These filters are rebuilt every bar and feed only the HD divergence entries
                // below.
                bool ContinuationfilterLong = false;
                bool ContinuationfilterShort = false;
                // Short continuation passes in direction -1 when CloudColor equals -1 or BarColor
                // is -1; the combined test adds nothing beyond BarColor.
                if (direction == -1)
                    if ((CloudColor[0] == -1 || BarColor[0] == -1 || (BarColor[0] == -1 && CloudColor[0] == -2)))
                        ContinuationfilterShort = true;
                // As an alternative, short also passes when EMA 8 is below EMA 13 and both MACD
                // histograms are negative.
                if (direction == -1 && EMA(8)[0] < EMA(13)[0] && MACD(34, 144, 9).Diff[0] < 0 && MACD(12, 26, 9).Diff[0] < 0)
                    ContinuationfilterShort = true;


                // Long continuation passes in direction 1 when CloudColor equals 1 or BarColor is
                // 1.
                if (direction == 1)
                    if ((CloudColor[0] == 1 || BarColor[0] == 1 || (BarColor[0] == 1 && CloudColor[0] == 2)))
                        ContinuationfilterLong = true;
                // As an alternative, long also passes when EMA 8 is above EMA 13 and both MACD
                // histograms are positive.
                if (direction == 1 && EMA(8)[0] > EMA(13)[0] && MACD(34, 144, 9).Diff[0] > 0 && MACD(12, 26, 9).Diff[0] > 0)
                    ContinuationfilterLong = true;


                #region HD


                // The pullback entries run in modes 1, 3 and 1000, and only when PullbackEntry is
                // set.
                if (FullAuto == 1 || FullAuto == 3 || FullAuto == 1000)
                    if (Position.MarketPosition == MarketPosition.Flat && StopTrading == false)
                        if ((!IsNewsTime()) || (IsNewsTime() && !NewsFilterEnabled))
                        {

                            #region old extended pullback entry with HTF bar filter
                            // A pullback must be a colour turn back toward the trend, and then
                            // three more filter groups must pass.
                            if (PullbackEntry)
                            {

                                #region old extended pullback with greater variation between MA and HTF bar filter
                                {
                                    // The turn must come with one of three trend setups. With
                                    // PullbackTrendFilter set, a strict trend stack or a
                                    // SniperSuperTrend bar colour of 102 must also hold. ADX(5)
                                    // must reach 25 with the filter or 32 without it. With trend
                                    // boost enabled, at least one of the weak, strong or
                                    // strong-weak volumes must exceed the volume EMA.
                                    if (TradeLong && Close[0] > Open[0] && Close[1] < Open[1] &&
                                       ((Close[0] > EMA(21)[0] && MACD(12, 26, 9).Diff[0] > 0 && MACD(34, 144, 9).Diff[0] > 0) ||
                                        (direction == 1 && WMAdirection == 1 &&
                                            (BarColor[0] == 1 || (BarColor[0] == 1 && CloudColor[1] == 2))
                                                           && MACD(34, 144, 9).Diff[0] > 0 &&
                                                                (EMA(50)[0] > EMA(89)[0] && EMA(89)[0] >
                                                                    EMA(140)[0] || MovingAverageRibbon_Color1978(RibbonMAType1978.Exponential, 20, 10, Brushes.Transparent, Brushes.Transparent).Output[0] == 7))
                                        ||
                                        (direction == 1 && WMAdirection == 1 && (BarColor[0] == 1 || (BarColor[0] == 1 && CloudColor[1] == 2)) && MACD(34, 144, 9).Diff[0] > 0 &&
                                        (EMA(8)[0] > EMA(21)[0] && EMA(13)[0] > EMA(21)[0] && Close[0] > EMA(21)[0]))) &&

                                              (PullbackTrendFilter && (MACD(34, 144, 9).Diff[0] > 0 &&
                                              EMA(8)[0] > EMA(21)[0] && EMA(13)[0] > EMA(21)[0] && WMAdirection == 1 &&
                                              (BarColor[0] == 1 || BarColor[0] == 1 && CloudColor[1] == 2) &&
                                              (EMA(50)[0] > EMA(89)[0] && EMA(89)[0] > EMA(140)[0] ||
                                                    MovingAverageRibbon_Color1978(RibbonMAType1978.Exponential, 20, 10, Brushes.Transparent, Brushes.Transparent).Output[0] == 7)
                                              || (SniperSuperTrend(Brushes.Green, Brushes.Green, Brushes.Green, Brushes.Green, Brushes.Green, Brushes.Green).BarColor[0] == 102)) || !PullbackTrendFilter) &&
                                                                (PullbackTrendFilter ? ADX(5)[0] >= 25 : ADX(5)[0] >= 32) &&
                                                                (TrendBoostFilterEnabled ? mySniperVol.Weak[0] > mySniperVol.VolumeEma[0] ||
                                                                    mySniperVol.Strong[0] > mySniperVol.VolumeEma[0] ||
                                                                    mySniperVol.StrongWeak[0] > mySniperVol.VolumeEma[0] : true))
                                    {
                                        {



                                            // When the room check fails, a yellow square marks the
                                            // rejected signal, and the pullback dot is drawn
                                            // either way.
                                            if (checkRoomforTargetPullbackEntryLong())
                                            {
                                                EnterLongSniper();
                                            }
                                            else
                                                Draw.Square(this, "MySquare" + CurrentBar, false, 0, Close[0], Brushes.Yellow);

                                            Draw.Dot(this, "Pullback Entry Long" + CurrentBar, false, 0, Close[1] + 0 * TickSize, Brushes.SeaGreen);

                                        }
                                    }
                                    // The short mirrors the long, except that its trend-filter EMA
                                    // stack also requires EMA 140 below EMA 200 and its supertrend
                                    // test reads BarColor2 for -102.
                                    if (TradeShort && Close[0] < Open[0] && Close[1] > Open[1] &&
                                       ((Close[0] < EMA(21)[0] && MACD(12, 26, 9).Diff[0] < 0 && MACD(34, 144, 9).Diff[0] < 0) ||
                                            (direction == -1 && WMAdirection == -1 &&
                                            (BarColor[0] == -1 || (BarColor[0] == -1 && CloudColor[1] == -2))
                                                        && MACD(34, 144, 9).Diff[0] < 0 &&
                                                            (EMA(50)[0] < EMA(89)[0] && EMA(89)[0] <
                                                                EMA(140)[0] || MovingAverageRibbon_Color1978(RibbonMAType1978.Exponential, 20, 10, Brushes.Transparent, Brushes.Transparent).Output[0] == -7))
                                        ||
                                        (direction == -1 && WMAdirection == -1 && (BarColor[0] == -1 || (BarColor[0] == -1 && CloudColor[1] == -2)) && MACD(34, 144, 9).Diff[0] < 0 &&
                                        (EMA(8)[0] < EMA(21)[0] && EMA(13)[0] < EMA(21)[0] && Close[0] < EMA(21)[0]))) &&

                                              (PullbackTrendFilter && (MACD(34, 144, 9).Diff[0] < 0 &&
                                              EMA(8)[0] < EMA(21)[0] && EMA(13)[0] < EMA(21)[0] && WMAdirection == -1 &&
                                              (BarColor[0] == -1 || BarColor[0] == -1 && CloudColor[1] == -2) &&
                                              (EMA(50)[0] < EMA(89)[0] && EMA(89)[0] < EMA(140)[0] && EMA(140)[0] < EMA(200)[0] ||
                                                    MovingAverageRibbon_Color1978(RibbonMAType1978.Exponential, 20, 10, Brushes.Transparent, Brushes.Transparent).Output[0] == -7)
                                              || (SniperSuperTrend(Brushes.Green, Brushes.Green, Brushes.Green, Brushes.Green, Brushes.Green, Brushes.Green).BarColor2[0] == -102)) || !PullbackTrendFilter) &&
                                                                (PullbackTrendFilter ? ADX(5)[0] >= 25 : ADX(5)[0] >= 32) &&
                                                                (TrendBoostFilterEnabled ? mySniperVol.Weak[0] > mySniperVol.VolumeEma[0] ||
                                                                    mySniperVol.Strong[0] > mySniperVol.VolumeEma[0] ||
                                                                    mySniperVol.StrongWeak[0] > mySniperVol.VolumeEma[0] : true))
                                    {
                                        {


                                            // As on the long side, a failed room check draws a
                                            // square instead of entering.
                                            if (checkRoomforTargetPullbackEntryShort())
                                            {
                                                EnterShortSniper();
                                            }
                                            else
                                                Draw.Square(this, "MySquare" + CurrentBar, false, 0, Close[0], Brushes.Yellow);


                                            Draw.Dot(this, "Pullback Entry Short" + CurrentBar, false, 0, Close[1] - 0 * TickSize, Brushes.DarkMagenta);

                                        }
                                    }
                                    #endregion




                                }

                            }

                            #endregion

                        }


                #endregion


                #region HD - HERE IS WHERE THE FILTER APPLY IN OUR STRATEGY
                // The HD entries look for a higher pivot low (long) or a lower pivot high (short)
                // on the turn bar, combined with a leg-volume pattern and the continuation and OP
                // filters.
                if (FullAuto == 1 || FullAuto == 3 || FullAuto == 1000)
                    if (Position.MarketPosition == MarketPosition.Flat && StopTrading == false)
                        if ((!IsNewsTime()) || (IsNewsTime() && !NewsFilterEnabled))
                        {

                            // isStopAndReverseEntry is set on every qualifying long turn bar,
                            // before any of the nested filters decide whether to enter.
                            if (Close[0] > Open[0] && Close[1] < Open[1] && TradeLong && Position.MarketPosition != MarketPosition.Long)
                            {
                                isStopAndReverseEntry = true;
                                // The checks run as nested ifs in order. The ADX range is
                                // exclusive at both ends. FirstPercentage must be at least 115 and
                                // SecondPercentage at most 120, for example 130 and 110 pass. The
                                // pivot three back must have a lower low than the latest pivot.
                                if (HDEnabled)
                                    if (ContinuationfilterLong)
                                        if (!ADXFilter || (ADXFilter && ADX(5)[0] > ADXFilterMinimum && ADX(5)[0] < ADXFilterMaximum))
                                            if (MyPivotList.Last().FirstPercentage >= 115 && MyPivotList.Last().SecondPercentage <= 120)
                                                if (MyPivotList[MyPivotList.Count - 3].PivotBrickLowPrice < MyPivotList.Last().PivotBrickLowPrice && OPEntryTrendFilterPassLong) //OP Filter                
                                                {
                                                    // The marker sits BarsPeriod.Value × 2 ticks above
                                                    // the low. Example: Value 4 and tick 0.25 put it 2.0
                                                    // points above the low.
                                                    Draw.TriangleUp(this, "HD" + CurrentBar, false, 0, Low[0] + BarsPeriod.Value * 2 * TickSize, Brushes.SeaGreen);

                                                    EnterLongSniper();
                                                }

                            }

                            // The short HD mirrors the long: a green-to-red turn, the same volume
                            // test, and a latest pivot high below the pivot high three back.
                            if (Close[0] < Open[0] && Close[1] > Open[1] && TradeShort && Position.MarketPosition != MarketPosition.Short)
                            {
                                isStopAndReverseEntry = true;
                                if (HDEnabled)
                                    if (ContinuationfilterShort)
                                        if (!ADXFilter || (ADXFilter && ADX(5)[0] > ADXFilterMinimum && ADX(5)[0] < ADXFilterMaximum))
                                            if (MyPivotList.Last().FirstPercentage >= 115 && MyPivotList.Last().SecondPercentage <= 120)
                                                if (MyPivotList[MyPivotList.Count - 3].PivotBrickHighPrice > MyPivotList.Last().PivotBrickHighPrice && OPEntryTrendFilterPassShort) //OP Filter                


                                                {
                                                    // The short marker sits BarsPeriod.Value × 2 ticks
                                                    // below the bar's high.
                                                    Draw.TriangleDown(this, "HD" + CurrentBar, false, 0, High[0] - BarsPeriod.Value * 2 * TickSize, Brushes.DarkMagenta);
                                                    EnterShortSniper();
                                                }

                            }

                        }

                #endregion

                #region RD - HERE IS WHERE THE FILTER APPLY IN OUR STRATEGY
                // The RD reversal entries run in modes 2, 3 and 1000. Each side has two variants
                // that are tested one after the other on the same turn bar.
                if (FullAuto == 2 || FullAuto == 3 || FullAuto == 1000)
                    if (StopTrading == false)
                        if ((!IsNewsTime()) || (IsNewsTime() && !NewsFilterEnabled))
                        {
                            if (Close[0] > Open[0] && Close[1] < Open[1] && TradeLong && Position.MarketPosition != MarketPosition.Long)
                            {
                                // The flag is set on every long turn bar here, whether or not an
                                // RD variant enters.
                                isStopAndReverseEntry = true;

                                // The first long variant needs ADX(5) ≥ 22 and below both of its
                                // EMAs, and a latest leg volume at most 85% of the leg two pivots
                                // earlier. The latest pivot low must sit between the
                                // pivot-three-back low and half a base period below that pivot's
                                // close. Example: base value 8 and tick 0.25 give a 1.0 offset, so
                                // close 100 and low 98 need a low between 98 and 99.
                                if (ReversalDivergenceEntry && ADX(5)[0] >= 22 &&
                                    (MyPivotList.Last().FirstPercentage <= 85 &&
                                        MyPivotList.Last().PivotBrickLowPrice <= MyPivotList[MyPivotList.Count - 3].PivotBrickClosePrice - BarsPeriod.BaseBarsPeriodValue/2.0 * TickSize &&
                                        MyPivotList.Last().PivotBrickLowPrice >= MyPivotList[MyPivotList.Count - 3].PivotBrickLowPrice &&
                                        ADX(5)[0] < EMA(ADX(5), 9)[0] && ADX(5)[0] < EMA(ADX(5), 3)[0]))
                                {

                                    // With trend boost enabled, at least one of the three volume
                                    // series must exceed the volume EMA; with it off, the entry
                                    // always proceeds.
                                    if (TrendBoostFilterEnabled ?
                                     mySniperVol.Weak[0] > mySniperVol.VolumeEma[0] ||
                                     mySniperVol.Strong[0] > mySniperVol.VolumeEma[0] ||
                                     mySniperVol.StrongWeak[0] > mySniperVol.VolumeEma[0] : true)
                                    {
                                        EnterLongSniper();
                                    }
                                }


                              
                                    // The second long variant takes a lower pivot low whose close
                                    // is still at least half a base period above the older pivot's
                                    // low. It needs a falling ADX, or bullish colour or WMA with
                                    // EMA 50 > 89 > 140 > 200, and the pivot three back must be
                                    // fewer than 12 bars ago.
                                    if (ReversalDivergenceEntry && ADX(5)[0] >= 22 &&
                                    MyPivotList.Last().FirstPercentage <= 85 &&
                                    MyPivotList[MyPivotList.Count - 3].PivotBrickLowPrice >= MyPivotList.Last().PivotBrickLowPrice &&
                                    MyPivotList.Last().PivotBrickClosePrice >= MyPivotList[MyPivotList.Count - 3].PivotBrickLowPrice+ 0.5 * BarsPeriod.BaseBarsPeriodValue * TickSize &&
                                    (ADX(5)[0] < EMA(ADX(5), 9)[0] && ADX(5)[0] < EMA(ADX(5), 3)[0] ||
                                        (BarColor[0] == 1 || (BarColor[0] == 1 && CloudColor[0] == 2) || WMAdirection == 1) &&
                                        (EMA(200)[0] < EMA(140)[0] && EMA(140)[0] < EMA(89)[0] && EMA(89)[0] < EMA(50)[0]))
                                    && CurrentBar - MyPivotList[MyPivotList.Count - 3].CurrentBar < 12)

                                {

                                    if (TrendBoostFilterEnabled ?
                                     mySniperVol.Weak[0] > mySniperVol.VolumeEma[0] ||
                                     mySniperVol.Strong[0] > mySniperVol.VolumeEma[0] ||
                                     mySniperVol.StrongWeak[0] > mySniperVol.VolumeEma[0] : true)
                                    {
                                        EnterLongSniper();
                                    }
                                }
                            }

                            // The short RD side uses the same turn-bar and flag rules as the long
                            // side.
                            if (Close[0] < Open[0] && Close[1] > Open[1] && TradeShort && Position.MarketPosition != MarketPosition.Short)
                            {
                                isStopAndReverseEntry = true;

                                // The first short variant needs a lower pivot high that is still
                                // at least half a base period above the pivot-three-back low,
                                // together with the same ADX and 85% volume tests.
                                if (ReversalDivergenceEntry && ADX(5)[0] >= 22 &&
                                    MyPivotList.Last().FirstPercentage <= 85 &&
                                    MyPivotList[MyPivotList.Count - 3].PivotBrickHighPrice > MyPivotList.Last().PivotBrickHighPrice &&
                                        MyPivotList.Last().PivotBrickHighPrice >= MyPivotList[MyPivotList.Count - 3].PivotBrickLowPrice + BarsPeriod.BaseBarsPeriodValue/2.0 * TickSize &&
                                        ADX(5)[0] < EMA(ADX(5), 9)[0] &&
                                        ADX(5)[0] < EMA(ADX(5), 3)[0])
                                {

                                    if (TrendBoostFilterEnabled ?
                                     mySniperVol.Weak[0] > mySniperVol.VolumeEma[0] ||
                                     mySniperVol.Strong[0] > mySniperVol.VolumeEma[0] ||
                                     mySniperVol.StrongWeak[0] > mySniperVol.VolumeEma[0] : true)
                                    {
                                        EnterShortSniper();
                                    }
                                }
                              
                                    // The second short variant takes a higher pivot high whose
                                    // close is at least half a base period below the older pivot's
                                    // high. It needs a falling ADX, or bearish colour or WMA with
                                    // a bearish EMA stack, and the older pivot must be fewer than
                                    // 12 bars back.
                                    if (ReversalDivergenceEntry && ADX(5)[0] >= 22 &&
                                    MyPivotList.Last().FirstPercentage <= 85 &&
                                    MyPivotList[MyPivotList.Count - 3].PivotBrickHighPrice <= MyPivotList.Last().PivotBrickHighPrice &&
                                    MyPivotList.Last().PivotBrickClosePrice <= MyPivotList[MyPivotList.Count - 3].PivotBrickHighPrice - 0.5*BarsPeriod.BaseBarsPeriodValue* TickSize &&
                                    (ADX(5)[0] < EMA(ADX(5), 9)[0] && ADX(5)[0] < EMA(ADX(5), 3)[0] ||
                                        (BarColor[0] == -1 || (BarColor[0] == -1 && CloudColor[0] == -2) || WMAdirection == -1) &&
                                        (EMA(200)[0] > EMA(140)[0] && EMA(140)[0] > EMA(89)[0] && EMA(89)[0] > EMA(50)[0]))
                                    && CurrentBar - MyPivotList[MyPivotList.Count - 3].CurrentBar < 12)
                                {


                                    if (TrendBoostFilterEnabled ?
                                    mySniperVol.Weak[0] > mySniperVol.VolumeEma[0] ||
                                    mySniperVol.Strong[0] > mySniperVol.VolumeEma[0] ||
                                    mySniperVol.StrongWeak[0] > mySniperVol.VolumeEma[0] : true)
                                    {
                                        EnterShortSniper();
                                    }
                                }



                            }
                        }
                #endregion


                #region Agro
                // Mode 4 enters on every long turn bar and then sets StopTrading, so in realtime
                // the gate above blocks any further entries.
                if (FullAuto == 4)
                    if (Close[0] > Open[0] && Close[1] < Open[1] && TradeLong && Position.MarketPosition != MarketPosition.Long)
                    {
                        isStopAndReverseEntry = true;
                        EnterLongSniper();
                        StopTrading = true;
                    }

                // The short side of mode 4 works the same way on green-to-red turns.
                if (FullAuto == 4)
                    if (Close[0] < Open[0] && Close[1] > Open[1] && TradeShort && Position.MarketPosition != MarketPosition.Short)
                    {
                        isStopAndReverseEntry = true;
                        EnterShortSniper();
                        StopTrading = true;
                    }
                #endregion
                #endregion
            }
            #endregion



            #region BE and fill bar color code

            // Stop, target and daily-limit management runs on series 5, separately from the
            // primary entries.
            if (BarsInProgress == 5)
            {


                #region breakeven code
                // This consumes a pending breakeven request once price is past the average price.
                // It moves the stops of all three legs to the entry average, clears the request
                // and records the wall-clock time rather than bar time.
                if (Breakeventriggered == true)
                {
                    if (Position.AveragePrice < GetCurrentBid() && Position.MarketPosition == MarketPosition.Long)
                    {
                        // The stop-and-reverse addition attempts are set to their maximum when
                        // breakeven is applied.
                        StopandReverseAdditionAttempts = StopandReverseAdditionMaxAttempts;

                        Breakeventriggered = false;
                        BreakEvenTime = DateTime.Now;

                        SetStopLoss("LE1", CalculationMode.Price, Position.AveragePrice, false);
                        SetStopLoss("LE2", CalculationMode.Price, Position.AveragePrice, false);
                        SetStopLoss("LE3", CalculationMode.Price, Position.AveragePrice, false);

                    }


                    // The short breakeven applies once the ask is below the average price, with
                    // the same resets.
                    if (Position.AveragePrice > GetCurrentAsk() && Position.MarketPosition == MarketPosition.Short)
                    {
                        StopandReverseAdditionAttempts = StopandReverseAdditionMaxAttempts;

                        Breakeventriggered = false;
                        BreakEvenTime = DateTime.Now;

                        SetStopLoss("SE1", CalculationMode.Price, Position.AveragePrice, false);
                        SetStopLoss("SE2", CalculationMode.Price, Position.AveragePrice, false);
                        SetStopLoss("SE3", CalculationMode.Price, Position.AveragePrice, false);
                    }
                }
                #endregion

                #region SR Additions

                // Each request flag is cleared before its order call, so the stored price is
                // applied only once per request.
                if (setnewstop == true)
                {
                    setnewstop = false;
                    {
                        {SetStopLoss(fromEntrySignal, CalculationMode.Price, newstopprice, false);}
                    }
                }

                // This applies newstopprice2 to the second and third long legs only; the first leg
                // is left unchanged.
                if (setnewstop2long == true)
                {
                    setnewstop2long = false;
                    {
                        SetStopLoss("LE2", CalculationMode.Price, newstopprice2, false);
                        SetStopLoss("LE3", CalculationMode.Price, newstopprice2, false);
                    }
                }

                // This is the short counterpart, applied to SE2 and SE3.
                if (setnewstop2short == true)
                {
                    setnewstop2short = false;

                    {
                        SetStopLoss("SE2", CalculationMode.Price, newstopprice2, false);
                        SetStopLoss("SE3", CalculationMode.Price, newstopprice2, false);
                    }
                }





                // One pending target request moves the target of the entry named in
                // fromEntrySignalTarget.
                if (setnewtarget == true)
                {
                    setnewtarget = false;

                    SetProfitTarget(fromEntrySignalTarget, CalculationMode.Price, newtargetprice, false);
                }

                #endregion




                // Each breakeven stage fires only on the series-5 bar whose close crosses its
                // trigger, only if it would raise laststopprice, and only if the bid is already
                // beyond the new stop. Example: average 100, tick 0.25, trigger 8 ticks (102.00)
                // and stop 2 ticks (100.50): closes of 101.75 then 102.25 with a bid of 102 move
                // all stops to 100.50.
                if (BreakevenAdvancedEnabled == true)
                {
                    if (Position.MarketPosition == MarketPosition.Long
                        && Closes[5][0] >= Position.AveragePrice + BreakevenTrigger1Ticks * TickSize
                        && Closes[5][1] < Position.AveragePrice + BreakevenTrigger1Ticks * TickSize
                        && laststopprice < Position.AveragePrice + Breakeven1Ticks * TickSize && GetCurrentBid() > Position.AveragePrice + Breakeven1Ticks * TickSize)
                    {
                        laststopprice = Position.AveragePrice + Breakeven1Ticks * TickSize;
                        SetStopLoss("LE1", CalculationMode.Price, Position.AveragePrice + Breakeven1Ticks * TickSize, false);
                        SetStopLoss("LE2", CalculationMode.Price, Position.AveragePrice + Breakeven1Ticks * TickSize, false);
                        SetStopLoss("LE3", CalculationMode.Price, Position.AveragePrice + Breakeven1Ticks * TickSize, false);

                    }

                    // The short stage 1 mirrors the long one, with the crossing close below the
                    // trigger and a ratchet that only lowers laststopprice.
                    if (Position.MarketPosition == MarketPosition.Short
                        && Closes[5][0] <= Position.AveragePrice - BreakevenTrigger1Ticks * TickSize
                        && Closes[5][1] > Position.AveragePrice - BreakevenTrigger1Ticks * TickSize
                        && laststopprice > Position.AveragePrice - Breakeven1Ticks * TickSize && GetCurrentAsk() < Position.AveragePrice - Breakeven1Ticks * TickSize)
                    {
                        laststopprice = Position.AveragePrice - Breakeven1Ticks * TickSize;
                        SetStopLoss("SE1", CalculationMode.Price, Position.AveragePrice - Breakeven1Ticks * TickSize, false);
                        SetStopLoss("SE2", CalculationMode.Price, Position.AveragePrice - Breakeven1Ticks * TickSize, false);
                        SetStopLoss("SE3", CalculationMode.Price, Position.AveragePrice - Breakeven1Ticks * TickSize, false);
                    }



                    // Stage 2 uses its own trigger and offset. Because of the laststopprice test
                    // it only moves the stop if that stop is beyond the one stage 1 set.
                    if (Position.MarketPosition == MarketPosition.Long
                        && Closes[5][0] >= Position.AveragePrice + BreakevenTrigger2Ticks * TickSize
                        && Closes[5][1] < Position.AveragePrice + BreakevenTrigger2Ticks * TickSize
                        && laststopprice < Position.AveragePrice + Breakeven2Ticks * TickSize && GetCurrentBid() > Position.AveragePrice + Breakeven2Ticks * TickSize)
                    {
                        laststopprice = Position.AveragePrice + Breakeven2Ticks * TickSize;
                        SetStopLoss("LE1", CalculationMode.Price, Position.AveragePrice + Breakeven2Ticks * TickSize, false);
                        SetStopLoss("LE2", CalculationMode.Price, Position.AveragePrice + Breakeven2Ticks * TickSize, false);
                        SetStopLoss("LE3", CalculationMode.Price, Position.AveragePrice + Breakeven2Ticks * TickSize, false);

                    }

                    // The short stage 2 mirrors the long stage 2.
                    if (Position.MarketPosition == MarketPosition.Short
                        && Closes[5][0] <= Position.AveragePrice - BreakevenTrigger2Ticks * TickSize
                        && Closes[5][1] > Position.AveragePrice - BreakevenTrigger2Ticks * TickSize
                        && laststopprice > Position.AveragePrice - Breakeven2Ticks * TickSize && GetCurrentAsk() < Position.AveragePrice - Breakeven2Ticks * TickSize)
                    {
                        laststopprice = Position.AveragePrice - Breakeven2Ticks * TickSize;
                        SetStopLoss("SE1", CalculationMode.Price, Position.AveragePrice - Breakeven2Ticks * TickSize, false);
                        SetStopLoss("SE2", CalculationMode.Price, Position.AveragePrice - Breakeven2Ticks * TickSize, false);
                        SetStopLoss("SE3", CalculationMode.Price, Position.AveragePrice - Breakeven2Ticks * TickSize, false);
                    }


                }

                #region fill bar color code

                // At the start of a new day
                if (BarsArray[5].IsFirstBarOfSession == true)
                {
                    // At the first series-5 bar of a session the daily flags clear and the current
                    // cumulative profit becomes the baseline, so daily PnL counts only trades
                    // closed from here on. StopTrading is not cleared here.
                    dailyStopHappened = false;
                    dailyTargetReached = false;

                    priorTradesCumProfit = SystemPerformance.AllTrades.TradesPerformance.Currency.CumProfit;

                }

                // Open profit is valued at the latest series-5 close, and is 0 when flat.
                double unrealizedPnL = 0;
                if (Position.MarketPosition != MarketPosition.Flat)
                {
                    unrealizedPnL = Position.GetUnrealizedProfitLoss(Cbi.PerformanceUnit.Currency, Closes[5][0]);
                }

                // Daily PnL is realized profit since the session baseline plus open profit, so an
                // open trade can trip a limit before it closes.
                double latestTradesPnL = this.SystemPerformance.AllTrades.TradesPerformance.Currency.CumProfit - priorTradesCumProfit;
                totalPnL = latestTradesPnL + unrealizedPnL;


                // The fixed tag keeps a single label that is replaced each bar. The "#.##" format
                // drops trailing zeros, so 12.50 shows as 12.5 and 0.5 shows as .5.
                if (ShowPnLTextonChart)
                {
                    if (totalPnL > 0)
                        Draw.TextFixed(this, "MyTextFixed", "DAILY PNL $" + totalPnL.ToString("#.##"), NinjaTrader.NinjaScript.DrawingTools.TextPosition.BottomRight, Brushes.Lime, myFont, Brushes.Transparent, Brushes.Transparent, 100);
                    if (totalPnL < 0)
                        Draw.TextFixed(this, "MyTextFixed", "DAILY PNL $" + totalPnL.ToString("#.##"), NinjaTrader.NinjaScript.DrawingTools.TextPosition.BottomRight, Brushes.Brown, myFont, Brushes.Transparent, Brushes.Transparent, 100);
                    if (totalPnL == 0)
                        Draw.TextFixed(this, "MyTextFixed", "DAILY PNL $0", NinjaTrader.NinjaScript.DrawingTools.TextPosition.BottomRight, Brushes.GhostWhite, myFont, Brushes.Transparent, Brushes.Transparent, 100);
                }
                #endregion

                // Once a limit has tripped, the limit checks below are skipped until the session
                // reset clears the flags.
                if (dailyStopHappened || dailyTargetReached)
                {
                    return;
                }


                // Max Daily Loss

                if (totalPnL < -MaxDailyLoss && UseMaxDailyLoss)
                {
                    // When the loss passes MaxDailyLoss, the targets of all three legs are moved
                    // 100 ticks beyond the bid or ask, a limit price the market is already
                    // through, so the position is closed. Example: a MaxDailyLoss of 500 and a
                    // total of -520 trip it.
                    if (Position.MarketPosition == MarketPosition.Long)
                    {

                        SetProfitTarget("LE1", CalculationMode.Price, GetCurrentBid() - 100 * TickSize);

                        SetProfitTarget("LE2", CalculationMode.Price, GetCurrentBid() - 100 * TickSize);


                        SetProfitTarget("LE3", CalculationMode.Price, GetCurrentBid() - 100 * TickSize);

                    }

                    if (Position.MarketPosition == MarketPosition.Short)
                    {
                        SetProfitTarget("SE1", CalculationMode.Price, GetCurrentAsk() + 100 * TickSize);

                        SetProfitTarget("SE2", CalculationMode.Price, GetCurrentAsk() + 100 * TickSize);

                        SetProfitTarget("SE3", CalculationMode.Price, GetCurrentAsk() + 100 * TickSize);

                    }

                    // The first flag makes series 0 skip its trailing and entries, and StopTrading
                    // blocks new entries.
                    dailyStopHappened = true;
                    StopTrading = true;
                  
                        // The red line and diamond mark the series-5 bar where the loss limit
                        // tripped.
                        Draw.VerticalLine(this, "MaxLoss" + CurrentBar, Times[5][0], Brushes.Red);
                        Draw.Diamond(this, "MaxLossDiamond" + CurrentBar, false, 0, Closes[5][0], Brushes.White);
                    
                }


                //Max Daily profit

                if (totalPnL > MaxDailyProfit && UseMaxDailyProfit)
                {

                    // When VolatilityCrusherEntry is enabled, market exits are sent for both sides
                    // as well as the target moves below.
                    if (VolatilityCrusherEntry)
                    {
                        ExitLong();
                        ExitShort();
                    }
                    // These target moves close the legs the same way as the loss limit does.
                    if (Position.MarketPosition == MarketPosition.Long)
                    {

                        SetProfitTarget("LE1", CalculationMode.Price, GetCurrentBid() - 100 * TickSize);

                        SetProfitTarget("LE2", CalculationMode.Price, GetCurrentBid() - 100 * TickSize);


                        SetProfitTarget("LE3", CalculationMode.Price, GetCurrentBid() - 100 * TickSize);

                    }

                    if (Position.MarketPosition == MarketPosition.Short)
                    {
                        SetProfitTarget("SE1", CalculationMode.Price, GetCurrentAsk() + 100 * TickSize);

                        SetProfitTarget("SE2", CalculationMode.Price, GetCurrentAsk() + 100 * TickSize);

                        SetProfitTarget("SE3", CalculationMode.Price, GetCurrentAsk() + 100 * TickSize);

                    }

                    // The flags set here have the same effect as the loss flags: series 0 stops
                    // trading until the next session reset clears dailyTargetReached.
                    dailyTargetReached = true;
                    StopTrading = true;
                 
                        // The green line and diamond mark the series-5 bar where the profit limit
                        // tripped.
                        Draw.VerticalLine(this, "MaxProfit" + CurrentBar, Times[5][0], Brushes.Green);
                        Draw.Diamond(this, "MaxProfitDiamond" + CurrentBar, false, 0, Closes[5][0], Brushes.White);
                    
                }

            }

            #endregion
        }
    }
}
