/*
 * Holds the order-side logic of the SniperSlingshot strategy: a check that a short's profit target
 * has clear space, a kill switch that flattens open legs, a clock of blocked time windows, chart
 * button colouring, and the order and execution callbacks. OnOrderUpdate corrects stops that sit
 * on the wrong side of the market at once. When a stop or target is moved, it only records the new
 * price and signal in shared fields (setnewstop, setnewtarget, setnewstop2long/short and their
 * prices), while laststopprice tracks the stop believed to be in force. OnExecutionUpdate turns a
 * filled stop on the LE1 or SE1 leg into a reversed, larger entry through the addition methods.
 * Those methods set stop and target before entering.
 */
#region Using declarations
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

namespace NinjaTrader.NinjaScript.Strategies.CalneTra 
{
    public partial class SniperSlingshot : Strategy
    {
        #region Check explosion entry capacity
        /// <summary>
        /// Returns false when any reference level lies in the band a short would travel to its
        /// Entry1bProfitTarget, and true when the band is clear. The levels are prior-day high and
        /// low, VWAP, the four SniperMultipleLevel opening-range values, and the 200 and 140 EMAs.
        /// </summary>
        private bool checkRoomforTargetExplosionEntryShort()
		{
		// The band is (Close - target ticks, Close], inclusive at the close and exclusive at the
		// target. Example: Close 100, target 8 ticks, tick 0.25 gives 98. A level at 99 or 100
		// blocks the entry; a level at exactly 98 or at 100.25 does not. Each SniperMultipleLevel
		// call repeats the same arguments, so every level is read from the same indicator setup.
		if ( (PriorDayOHLC().PriorHigh[0] <= Close[0] && Close[0] - Entry1bProfitTarget * TickSize < PriorDayOHLC().PriorHigh[0]) ||  
		     (PriorDayOHLC().PriorLow[0] <= Close[0] && Close[0] - Entry1bProfitTarget * TickSize < PriorDayOHLC().PriorLow[0]) ||  
		     (VWAP81978().PlotVWAP[0] <= Close[0] && Close[0] - Entry1bProfitTarget * TickSize < VWAP81978().PlotVWAP[0]) ||  
		     (SniperMultipleLevel(System.DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture),
		                                       System.DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture),
		                                       System.DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture),
		                                       System.DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture),
		                         Brushes.Tan, 0, Brushes.Tan, 0).IBExtLow[0] <= Close[0] && Close[0] - Entry1bProfitTarget * TickSize < SniperMultipleLevel(System.DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture),
		                                       System.DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture),
		                                       System.DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture),
		                                       System.DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture),
		                         Brushes.Tan, 0, Brushes.Tan, 0).IBExtLow[0])  ||
		     (SniperMultipleLevel(System.DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture),
		                                       System.DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture),
		                                       System.DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture),
		                                       System.DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture),
		                         Brushes.Tan, 0, Brushes.Tan, 0).IBExtHigh[0] <= Close[0] && Close[0] - Entry1bProfitTarget * TickSize < SniperMultipleLevel(System.DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture),
		                                       System.DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture),
		                                       System.DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture),
		                                       System.DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture),
		                         Brushes.Tan, 0, Brushes.Tan, 0).IBExtHigh[0]) ||
		     (SniperMultipleLevel(System.DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture),
		                                       System.DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture),
		                                       System.DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture),
		                                       System.DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture),
		                         Brushes.Tan, 0, Brushes.Tan, 0).IBHigh[0] <= Close[0] && Close[0] - Entry1bProfitTarget * TickSize < SniperMultipleLevel(System.DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture),
		                                       System.DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture),
		                                       System.DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture),
		                                       System.DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture),
		                         Brushes.Tan, 0, Brushes.Tan, 0).IBHigh[0]) || 	
              (SniperMultipleLevel(System.DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture),
		                                       System.DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture),
		                                       System.DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture),
		                                       System.DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture),
		                         Brushes.Tan, 0, Brushes.Tan, 0).IBLow[0] <= Close[0] && Close[0] - Entry1bProfitTarget * TickSize < SniperMultipleLevel(System.DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture),
		                                       System.DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture),
		                                       System.DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture),
		                                       System.DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture),
		                         Brushes.Tan, 0, Brushes.Tan, 0).IBLow[0]) || 	
          	 (EMA(200)[0] <= Close[0] && Close[0] - Entry1bProfitTarget * TickSize < EMA(200)[0]) ||	 
		     (EMA(140)[0] <= Close[0] && Close[0] - Entry1bProfitTarget * TickSize < EMA(140)[0]) ) 	     
			{
			return false;  
            }
		return true; 
		}
		#endregion
		
		
        #region Stop Trading 
		private void StopTradingMethod()
		{
		// Sets StopTrading, which OnRender uses to switch button 0 to OFF, and shows a fixed
		// banner on the chart.
		Print("Stopped Trading");
		StopTrading = true; 
		Draw.TextFixed(this, "AccountPnL", "ACCOUNT PNL LIMITS HIT" , TextPosition.BottomLeft, Brushes.Green,
				myFont, Brushes.Transparent, Brushes.Transparent, 100); 
	    // Each leg's profit target is moved 100 ticks through the current bid or ask. That makes
	    // the limit order marketable, so it closes the leg instead of waiting for the original
	    // target.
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
        }
		#endregion
		
		
		
		#region Is within timeframe 
		/// <summary>
		/// Returns true when the bar's time of day falls in one of the listed windows. Both ends
		/// are inclusive, and the time is taken from Time[0], the bar timestamp, not the wall
		/// clock.
		/// </summary>
		private bool IsNewsTime()
		{ 
		// Only the time of day is compared, so each window repeats every day. Example: a bar at
		// 09:30 falls in the 09:28–09:32 window and returns true.
		if (Time[0].TimeOfDay >= DateTime.Parse("18:00", System.Globalization.CultureInfo.InvariantCulture).TimeOfDay 
		&& Time[0].TimeOfDay <= DateTime.Parse("18:02", System.Globalization.CultureInfo.InvariantCulture).TimeOfDay) 
		return true;					
		if (Time[0].TimeOfDay >= DateTime.Parse("18:58", System.Globalization.CultureInfo.InvariantCulture).TimeOfDay
		&& Time[0].TimeOfDay <= DateTime.Parse("19:02", System.Globalization.CultureInfo.InvariantCulture).TimeOfDay) 
		return true; 
		if (Time[0].TimeOfDay >= DateTime.Parse("01:58", System.Globalization.CultureInfo.InvariantCulture).TimeOfDay
		&& Time[0].TimeOfDay <= DateTime.Parse("02:02", System.Globalization.CultureInfo.InvariantCulture).TimeOfDay) 
		return true;	
        if (Time[0].TimeOfDay >= DateTime.Parse("02:58", System.Globalization.CultureInfo.InvariantCulture).TimeOfDay  
		&& Time[0].TimeOfDay <= DateTime.Parse("03:02", System.Globalization.CultureInfo.InvariantCulture).TimeOfDay) 
		return true; 
		if (Time[0].TimeOfDay >= DateTime.Parse("09:28", System.Globalization.CultureInfo.InvariantCulture).TimeOfDay 
		&& Time[0].TimeOfDay <= DateTime.Parse("09:32", System.Globalization.CultureInfo.InvariantCulture).TimeOfDay) 
		return true;	
		if (Time[0].TimeOfDay >= DateTime.Parse("08:14", System.Globalization.CultureInfo.InvariantCulture).TimeOfDay 
		&& Time[0].TimeOfDay <= DateTime.Parse("08:16", System.Globalization.CultureInfo.InvariantCulture).TimeOfDay) 
		return true;	
		if (Time[0].TimeOfDay >= DateTime.Parse("08:28", System.Globalization.CultureInfo.InvariantCulture).TimeOfDay 
		&& Time[0].TimeOfDay <= DateTime.Parse("08:32", System.Globalization.CultureInfo.InvariantCulture).TimeOfDay) 
		return true;	
		if (Time[0].TimeOfDay >= DateTime.Parse("09:58", System.Globalization.CultureInfo.InvariantCulture).TimeOfDay 
		&& Time[0].TimeOfDay <= DateTime.Parse("10:02", System.Globalization.CultureInfo.InvariantCulture).TimeOfDay) 
		return true;
		// This window alone is also restricted by weekday. It applies only to Wednesday bars.
		if (Time[0].TimeOfDay >= DateTime.Parse("10:28", System.Globalization.CultureInfo.InvariantCulture).TimeOfDay 
		&& Time[0].TimeOfDay <= DateTime.Parse("10:32", System.Globalization.CultureInfo.InvariantCulture).TimeOfDay
		&& Time[0].DayOfWeek == DayOfWeek.Wednesday)
		return true;				
		if (Time[0].TimeOfDay >= DateTime.Parse("13:58", System.Globalization.CultureInfo.InvariantCulture).TimeOfDay 
		&& Time[0].TimeOfDay <= DateTime.Parse("14:02", System.Globalization.CultureInfo.InvariantCulture).TimeOfDay) 
		return true;	
		if (Time[0].TimeOfDay >= DateTime.Parse("14:28", System.Globalization.CultureInfo.InvariantCulture).TimeOfDay 
		&& Time[0].TimeOfDay <= DateTime.Parse("14:32", System.Globalization.CultureInfo.InvariantCulture).TimeOfDay) 
		return true;			
		return false;
        }			
		#endregion	
		
		/// <summary>
		/// Runs on each chart render, so the button colours follow the live position and
		/// StopTrading without needing an order event.
		/// </summary>
		protected override void OnRender(ChartControl chartControl, ChartScale chartScale)
        {
		// Colours the position buttons only when button 3 is SlateGray and button 0 reads ON.
		// Button 4 turns green for long and button 5 red for short, and both are dimmed when flat.
		if (buttonsArray != null && buttonsArray[3].Background == Brushes.SlateGray && buttonsArray[0].Content == (object)"ON")
		{
	    if (Position.MarketPosition == NinjaTrader.Cbi.MarketPosition.Flat)
		{
		buttonsArray[4].Background = Brushes.DimGray;
        buttonsArray[5].Background = Brushes.DimGray;
		}
	    if (Position.MarketPosition == NinjaTrader.Cbi.MarketPosition.Long)
		{
		buttonsArray[4].Background = Brushes.DarkGreen;
        buttonsArray[5].Background = Brushes.DimGray;
		}
	    if (Position.MarketPosition == NinjaTrader.Cbi.MarketPosition.Short)
		{
		buttonsArray[4].Background = Brushes.DimGray;
        buttonsArray[5].Background = Brushes.DarkRed;
		}				
		}
		// Once StopTrading is set, every render forces button 0 to a brown OFF state.
		if (buttonsArray != null && StopTrading == true)
		{
		buttonsArray[0].Background = Brushes.Brown;
		buttonsArray[0].Content = "OFF";	
		}
        }
		
		protected override void OnOrderUpdate(NinjaTrader.Cbi.Order order, double limitPrice, double stopPrice,
                int quantity, int filled, double averageFillPrice,
                NinjaTrader.Cbi.OrderState orderState, DateTime time, 
				NinjaTrader.Cbi.ErrorCode error, string nativeError)
	    {
		// Any order error is printed before it is handled.
		if (error != NinjaTrader.Cbi.ErrorCode.NoError)
		Print("Error" + error);
		// After an invalid stop price, the stop for the order's entry signal is resubmitted 5
		// ticks beyond the bid (when long) or the ask (when short), so it sits on the valid side
		// of the market.
		if (error == NinjaTrader.Cbi.ErrorCode.InvalidStopPrice) 
		{	
		if (Position.MarketPosition == MarketPosition.Long)
    	SetStopLoss(order.FromEntrySignal, CalculationMode.Price, GetCurrentBid() - 5 * TickSize, false);	
		else if (Position.MarketPosition == MarketPosition.Short) 
    	SetStopLoss(order.FromEntrySignal, CalculationMode.Price, GetCurrentAsk() + 5 * TickSize, false);	
		}		
		
        // A sell stop ("IsShort") must sit below the bid, and a buy stop below the ask is invalid.
        // Either case is pulled to 5 ticks beyond the market and the callback ends. Otherwise the
        // order falls through to the checks below.
        if (order.Name == "Stop loss") 
		{
		if (order.IsShort) 
		{
	    if (stopPrice > GetCurrentBid())
		{				         
        order.StopPrice = GetCurrentBid() - 5 * TickSize; 
        SetStopLoss(order.FromEntrySignal, CalculationMode.Price, GetCurrentBid() - 5 * TickSize, false);						
		return;
    	}
		}
	    if (order.IsLong) 
		{
		if (stopPrice < GetCurrentAsk())
		{		
		order.StopPrice = GetCurrentAsk() + 5 * TickSize; 
    	SetStopLoss(order.FromEntrySignal, CalculationMode.Price, GetCurrentAsk() + 5 * TickSize, false);						
		return;
		}						
		} 
        }
		// Uses DateTime.Now, the wall clock, measured against BreakEvenTime. Accepted stops that
		// carry a StopPriceChanged value are not moved here.
		if (DateTime.Now > BreakEvenTime.AddSeconds(10) // Don't do anything silly in the first ten seconds from breakven being applied
		&& order.Name == "Stop loss" && order.OrderState == OrderState.Accepted && order.StopPriceChanged != 0) 
		{
		// When the new price is valid (sell stop under the bid, buy stop over the ask), the
		// request is only recorded. setnewstop, newstopprice and fromEntrySignal hold it, and
		// laststopprice becomes the new price.
		if (order.IsShort 
		&& order.StopPriceChanged < GetCurrentBid())  
		{
		Print("Stop Price changing, sending a new order" + order.FromEntrySignal); 
    	laststopprice = order.StopPriceChanged; 
 		setnewstop = true;
		newstopprice = order.StopPriceChanged; 
		fromEntrySignal = order.FromEntrySignal; 
		return;
		}
		if (order.IsLong 
		&& order.StopPriceChanged > GetCurrentAsk()) 
		{			
		Print("Stop Price changing, sending a new order" + order.FromEntrySignal); 
		laststopprice = order.StopPriceChanged; 
		setnewstop = true; 
		newstopprice = order.StopPriceChanged; 
		fromEntrySignal = order.FromEntrySignal; 
		return;
		}						
		}
		// An accepted target's limit price and signal are stored, and setnewtarget is raised, so
		// the target can be re-sent at that price.
		if (order.Name == "Profit target" && order.OrderState == OrderState.Accepted)
		{			
		setnewtarget = true; 
		newtargetprice = limitPrice; 
		fromEntrySignalTarget = order.FromEntrySignal; 
		return;
		}				
        // A partial fill counts too. FirstTargetHit is set as soon as any target executes.
        if (order.Name == "Profit target" && (order.OrderState == OrderState.Filled || order.OrderState == OrderState.PartFilled)) 
		{	
		FirstTargetHit = true;
        if (EnableBreakevenon1stTarget) 
		{
		// Breakeven moves only after LE1's target fills, and only if the recorded stop is below
		// breakeven and the bid is already above it. Example: average 100, 2 ticks of 0.25 gives
		// 100.5. With laststopprice 99 and bid 101, the stop request becomes 100.5.
		if (order.FromEntrySignal == "LE1" && laststopprice < Position.AveragePrice + (BreakevenTicksafter1stTarget*TickSize)
		&& GetCurrentBid() >  Position.AveragePrice + (BreakevenTicksafter1stTarget*TickSize)) 	
		{
		laststopprice = Position.AveragePrice + (BreakevenTicksafter1stTarget*TickSize); 
		setnewstop2long = true; 
		newstopprice2 = Position.AveragePrice + (BreakevenTicksafter1stTarget*TickSize); 
		return;
		}	
		// Mirror for SE1: the stop must be above breakeven and the ask already below it, so the
		// new buy stop stays above the market.
		if (order.FromEntrySignal == "SE1" && laststopprice > Position.AveragePrice - (BreakevenTicksafter1stTarget*TickSize)
		&& GetCurrentAsk() <  Position.AveragePrice - (BreakevenTicksafter1stTarget*TickSize)) 	
		{
		laststopprice = Position.AveragePrice - (BreakevenTicksafter1stTarget*TickSize);
		setnewstop2short = true; 		
		newstopprice2 = Position.AveragePrice - (BreakevenTicksafter1stTarget*TickSize);	
		return;
		}			
		}		
    	}	
		// Keeps references to the emergency exit orders by name for use elsewhere in the strategy.
		if (order.Name == "Emergency Exit Long")
		{
		EmergencyLongStop = order;
		}
		if (order.Name == "Emergency Exit Short")
		{
		EmergencyShortStop = order;
		}			
        }
		/* Executions go here, starts the new stop and reverse addition trades if enabled */
        protected override void OnExecutionUpdate(Execution execution, string executionId,
                double price, int quantity, MarketPosition marketPosition, 
                string orderId, DateTime time)
        {	
		// Fires only when the stop's order is fully Filled, reversal with additions is on, and
		// StopAndReverseWaitForNextValidTrade is false. A stopped LE1 reverses into a short, and a
		// stopped SE1 reverses into a long.
		if (StopandReverseEnabled
		&& StopAndReverseWaitForNextValidTrade == false
		&& execution.Name == "Stop loss" && execution.Order.OrderState == OrderState.Filled 
    	&& StopandReverseEnabled && StopAndReverseAdditionEnabled)
    	{
    	if (execution.Order.FromEntrySignal == "LE1")
    	{
		// The counter rises on every stop-out, even past the limit. Example: with a maximum of 2,
		// the first two stop-outs reverse (attempts 1 and 2), and the third (attempts 3) does
		// nothing.
		StopandReverseAdditionAttempts ++; 
		if (StopandReverseAdditionAttempts <= StopandReverseAdditionMaxAttempts) 
		{
    	StopAndReverseShortAddition();	
		}
    	}
    	if (execution.Order.FromEntrySignal == "SE1")
    	{
		StopandReverseAdditionAttempts ++;
		if (StopandReverseAdditionAttempts <= StopandReverseAdditionMaxAttempts)
		{		
    	StopAndReverseLongAddition();	
		}
    	}
        }			
        }	
		
		#region Stop and Reverse options
		
		/// <summary>
		/// laststopprice is set to a very high value so that, for a short, the breakeven test
		/// "laststopprice &gt; average - ticks" passes on the first target fill.
		/// </summary>
		private void StopAndReverseShortSimple()
		{
		laststopprice = 1000000000;  	
		if (Entry1Qty != 0)
		{
		// The stop and target are set for the signal name before EnterShort, so they attach to
		// this entry. An Entry1Qty of 0 skips the first leg, and the runner leg depends only on
		// RunnerTradeEnabled.
		SetStopLoss("SE1", CalculationMode.Ticks, Entry1StopLoss, false);	  	
		SetProfitTarget("SE1", CalculationMode.Ticks, Entry1ProfitTarget, false);
		EnterShort(Entry1Qty, "SE1");	
		}	
		if (RunnerTradeEnabled)
		{	
		SetStopLoss("SE3", CalculationMode.Ticks, Entry3StopLoss, false);	  	
		SetProfitTarget("SE3", CalculationMode.Ticks, Entry3ProfitTarget, false);	
		EnterShort(RunnerTradeQty, "SE3");		
		}
		}
		
		/// <summary>
		/// Long mirror: laststopprice starts at 0 so the long breakeven test "laststopprice &lt;
		/// average + ticks" can pass.
		/// </summary>
		private void StopAndReverseLongSimple()
		{
		laststopprice = 0; 
		if (Entry1Qty != 0)
		{
		SetStopLoss("LE1", CalculationMode.Ticks, Entry1StopLoss, false);	  	
		SetProfitTarget("LE1", CalculationMode.Ticks, Entry1ProfitTarget, false);
		EnterLong(Entry1Qty, "LE1");	
		}
		if (RunnerTradeEnabled)
		{	
		SetStopLoss("LE3", CalculationMode.Ticks, Entry3StopLoss, false);	  	
		SetProfitTarget("LE3", CalculationMode.Ticks, Entry3ProfitTarget, false);	
		EnterLong(RunnerTradeQty, "LE3");		
		}
		}
		
		/// <summary>
		/// Like the simple reversal, but FirstTargetHit is cleared and the first leg is enlarged
		/// and its target shortened.
		/// </summary>
		private void StopAndReverseShortAddition()
		{
		laststopprice = 1000000000;  	
		FirstTargetHit = false; 
		if (Entry1Qty != 0)
		{
		SetStopLoss("SE1", CalculationMode.Ticks, Entry1StopLoss, false);	  	
		// The target shrinks by StopandReverseProfitTargetReductions times the tick step. Example:
		// 20 ticks, 2 reductions of 3 ticks gives 14.
		SetProfitTarget("SE1", CalculationMode.Ticks, 
		Entry1ProfitTarget - (StopandReverseProfitTargetReductions * StopandReverseDynamicProfitTargetModificationTickstoreduce), false);
		// Size grows with each attempt. Example: Entry1Qty 2, attempts 1, one contract added gives
		// 3. The runner leg grows the same way using StopAndReverseContractstoAdd2.
		EnterShort(Entry1Qty + (StopandReverseAdditionAttempts * StopAndReverseContractstoAdd1), "SE1");	
		}	
		if (RunnerTradeEnabled)
		{	
		SetStopLoss("SE3", CalculationMode.Ticks, Entry3StopLoss, false);	  	
		SetProfitTarget("SE3", CalculationMode.Ticks, Entry3ProfitTarget, false);	
		EnterShort(RunnerTradeQty + (StopandReverseAdditionAttempts * StopAndReverseContractstoAdd2), "SE3");		
		}
		}
		
		/// <summary>
		/// Long mirror of the short addition. It resets laststopprice to 0 and FirstTargetHit, then
		/// sizes and shortens the LE1 target the same way.
		/// </summary>
		private void StopAndReverseLongAddition()
		{
		laststopprice = 0; 
		FirstTargetHit = false; 
		if (Entry1Qty != 0)
		{
		SetStopLoss("LE1", CalculationMode.Ticks, Entry1StopLoss, false);	  	
		SetProfitTarget("LE1", CalculationMode.Ticks, 
		Entry1ProfitTarget - (StopandReverseProfitTargetReductions * StopandReverseDynamicProfitTargetModificationTickstoreduce), false);
		EnterLong(Entry1Qty + (StopandReverseAdditionAttempts * StopAndReverseContractstoAdd1), "LE1");	
		}
		if (RunnerTradeEnabled)
		{	
		SetStopLoss("LE3", CalculationMode.Ticks, Entry3StopLoss, false);	  	
		SetProfitTarget("LE3", CalculationMode.Ticks, Entry3ProfitTarget, false);	
		EnterLong(RunnerTradeQty + (StopandReverseAdditionAttempts * StopAndReverseContractstoAdd2), "LE3");		
		}
		}		
		
		#endregion
		
        }
}
