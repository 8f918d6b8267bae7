/*
 * Decides whether a trade's profit target has room before price meets a reference level. Each of
 * the four private predicates takes the current bar's Close and moves it by a tick-based target in
 * the trade's direction: Entry1ProfitTarget for the pullback short, Entry1bProfitTarget for the
 * others. A predicate returns false as soon as any reference level sits between Close and that
 * target price, and returns true only when every level it tests is clear. The levels come from
 * CurrentDayOHL or PriorDayOHLC, VWAP81978, the IB series of SniperMultipleLevel and EMAs, all
 * read at bar index 0. The methods only read these values and keep no state of their own, so they
 * can be called in any order on a bar.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Core.FloatingPoint;
using NinjaTrader.NinjaScript.AddOns;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Strategies.CalneTra;

namespace NinjaTrader.NinjaScript.Strategies.CalneTra
{
	public partial class SniperSlingshot: Strategy
	{
		#region Profit Room Check

		/// <summary>
		/// Room check for a pullback short. The target price is Close minus Entry1ProfitTarget
		/// ticks, and a level blocks when it lies at or below Close but strictly above that target.
		/// Example: Close 100, Entry1ProfitTarget 8 and TickSize 0.25 give a target of 98. A level
		/// at 99 or 100 returns false, while a level at 98 or 97.5 does not. With a target of zero
		/// ticks no level can meet both conditions, so the method returns true.
		/// </summary>
		private bool checkRoomforTargetPullbackEntryShort()
		{
		// The two day-extreme checks apply only when PullbackTrendFilter is false. With the filter
		// on, a current day high or low inside the target range is ignored, and only the VWAP,
		// SniperMultipleLevel and EMA(200) checks can reject the entry.
		if (CurrentDayOHL().CurrentHigh[0] <= Close[0] 
		                     && Close[0] - Entry1ProfitTarget * TickSize < CurrentDayOHL().CurrentHigh[0] && PullbackTrendFilter == false)
		{
			return false;	
		}
		
		if (CurrentDayOHL().CurrentLow[0] <= Close[0] 
  						     && Close[0] - Entry1ProfitTarget * TickSize < CurrentDayOHL().CurrentLow[0] && PullbackTrendFilter == false)
		{
			return false;	
		}
		
		// Unlike the day-extreme checks above, the VWAP test is not gated by PullbackTrendFilter.
		if (VWAP81978().PlotVWAP[0] <= Close[0]
						     && Close[0] - Entry1ProfitTarget * TickSize < VWAP81978().PlotVWAP[0])
		{
			return false;	
		}
		
		 // Both SniperMultipleLevel calls in each check pass identical arguments, so the level
		 // comparison and the range test read the same IBExtLow series. A change to the times,
		 // brushes or numbers must be made in every call, here and in the other methods, or the
		 // two sides of a check may read different series. DateTime.Parse of a bare time string
		 // yields that time on the current date.
		 if (SniperMultipleLevel(DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", 
			System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, Brushes.Tan, 0).IBExtLow[0] <= Close[0] 
						     && Close[0] - Entry1ProfitTarget * TickSize < SniperMultipleLevel(DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, 
			Brushes.Tan, 0).IBExtLow[0])
		{
			return false;	
		}
		
		 if (SniperMultipleLevel(DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", 
			System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, Brushes.Tan, 0).IBExtHigh[0] <= Close[0]
						     && Close[0] - Entry1ProfitTarget * TickSize < SniperMultipleLevel(DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, 
			Brushes.Tan, 0).IBExtHigh[0])
		{
			return false;	
		}
		
		// IBHigh and IBLow follow the same pattern as the IBExt pair above. The level must be at
		// or below Close and strictly above Close minus the target.
		if (SniperMultipleLevel(DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", 
			System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, Brushes.Tan, 0).IBHigh[0] <= Close[0]
						     && Close[0] - Entry1ProfitTarget * TickSize < SniperMultipleLevel(DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, 
			Brushes.Tan, 0).IBHigh[0])
		{
			return false;	
		}
		
		if (SniperMultipleLevel(DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", 
			System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, Brushes.Tan, 0).IBLow[0] <= Close[0] 
						     && Close[0] - Entry1ProfitTarget * TickSize < SniperMultipleLevel(DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, 
			Brushes.Tan, 0).IBLow[0])
		{
			return false;	
		}
		
		// EMA(200) is the last level tested. Each check returns false on its own, so the order of
		// the checks changes which indicators get evaluated on a bar but not the result.
		if (EMA(200)[0] <= Close[0]
						     && Close[0] - Entry1ProfitTarget * TickSize < EMA(200)[0])
		{
			return false;	
		}
		
		
		
		// Reached only when no tested level lies above the target price and at or below Close.
		return true;
		
		}
		
		/// <summary>
		/// Mirror of the short check, for a long explosion-extreme entry. The target is Close plus
		/// Entry1bProfitTarget ticks, and a level blocks when it is at or above Close and strictly
		/// below that target. Example: Close 100, Entry1bProfitTarget 12 and TickSize 0.25 give
		/// 103. A level at 102 returns false, while one at exactly 103 or higher passes. The day
		/// high and low checks here have no PullbackTrendFilter gate.
		/// </summary>
		private bool checkRoomforTargetExplosionExtremeEntryLong()
		{
		// A day high equal to Close blocks any positive target, because Close plus the target then
		// exceeds it.
		if (CurrentDayOHL().CurrentHigh[0] >= Close[0] 
		                     && Close[0] + Entry1bProfitTarget * TickSize > CurrentDayOHL().CurrentHigh[0])
		{
			return false;	
		}
		
		if (CurrentDayOHL().CurrentLow[0] >= Close[0] 
  						     && Close[0] + Entry1bProfitTarget * TickSize > CurrentDayOHL().CurrentLow[0])
		{
			return false;	
		}
		
		if (VWAP81978().PlotVWAP[0] >= Close[0] 
						     && Close[0] + Entry1bProfitTarget * TickSize > VWAP81978().PlotVWAP[0])
		{
			return false;	
		}
		
		 // IBExtLow and IBExtHigh are tested alongside IBHigh and IBLow. Any of them sitting at or
		 // above Close and inside the target distance ends the check with false.
		 if (SniperMultipleLevel(DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", 
			System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, Brushes.Tan, 0).IBExtLow[0] >= Close[0] 
						     && Close[0] + Entry1bProfitTarget * TickSize > SniperMultipleLevel(DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, 
			Brushes.Tan, 0).IBExtLow[0])
		{
			return false;	
		}
		
		 if (SniperMultipleLevel(DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", 
			System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, Brushes.Tan, 0).IBExtHigh[0] >= Close[0]
						     && Close[0] + Entry1bProfitTarget * TickSize > SniperMultipleLevel(DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, 
			Brushes.Tan, 0).IBExtHigh[0])
		{
			return false;	
		}
		
		if (SniperMultipleLevel(DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", 
			System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, Brushes.Tan, 0).IBHigh[0] >= Close[0]
						     && Close[0] + Entry1bProfitTarget * TickSize > SniperMultipleLevel(DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, 
			Brushes.Tan, 0).IBHigh[0])
		{
			return false;	
		}
		
		if (SniperMultipleLevel(DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", 
			System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, Brushes.Tan, 0).IBLow[0] >= Close[0] 
						     && Close[0] + Entry1bProfitTarget * TickSize > SniperMultipleLevel(DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, 
			Brushes.Tan, 0).IBLow[0])
		{
			return false;	
		}
		
		// Only EMA(200) is tested in this method. The explosion long check further down adds
		// EMA(140).
		if (EMA(200)[0] >= Close[0]
						     && Close[0] + Entry1bProfitTarget * TickSize > EMA(200)[0])
		{
			return false;	
		}
		
		
		
		// True means no current-day, VWAP, IB or EMA(200) level lies between Close and the long
		// target.
		return true;
		
		}
		
		/// <summary>
		/// Short counterpart of the explosion-extreme long check, testing the same levels. The
		/// target is Close minus Entry1bProfitTarget ticks, and a level blocks when it lies at or
		/// below Close and strictly above that target. It differs from the pullback short in two
		/// ways: it uses Entry1bProfitTarget, and it tests the day high and low without any
		/// PullbackTrendFilter gate.
		/// </summary>
		private bool checkRoomforTargetExplosionExtremeEntryShort()
		{
		if (CurrentDayOHL().CurrentHigh[0] <= Close[0] 
		                     && Close[0] - Entry1bProfitTarget * TickSize < CurrentDayOHL().CurrentHigh[0])
		{
			return false;	
		}
		
		// Example: Close 100, Entry1bProfitTarget 12 and TickSize 0.25 give a target of 97. A
		// current day low of 98 is at or below Close and above 97, so it returns false here, while
		// a low of 96 passes.
		if (CurrentDayOHL().CurrentLow[0] <= Close[0] 
  						     && Close[0] - Entry1bProfitTarget * TickSize < CurrentDayOHL().CurrentLow[0])
		{
			return false;	
		}
		
		if (VWAP81978().PlotVWAP[0] <= Close[0]
						     && Close[0] - Entry1bProfitTarget * TickSize < VWAP81978().PlotVWAP[0])
		{
			return false;	
		}
		
		 if (SniperMultipleLevel(DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", 
			System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, Brushes.Tan, 0).IBExtLow[0] <= Close[0] 
						     && Close[0] - Entry1bProfitTarget * TickSize < SniperMultipleLevel(DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, 
			Brushes.Tan, 0).IBExtLow[0])
		{
			return false;	
		}
		
		 if (SniperMultipleLevel(DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", 
			System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, Brushes.Tan, 0).IBExtHigh[0] <= Close[0]
						     && Close[0] - Entry1bProfitTarget * TickSize < SniperMultipleLevel(DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, 
			Brushes.Tan, 0).IBExtHigh[0])
		{
			return false;	
		}
		
		if (SniperMultipleLevel(DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", 
			System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, Brushes.Tan, 0).IBHigh[0] <= Close[0]
						     && Close[0] - Entry1bProfitTarget * TickSize < SniperMultipleLevel(DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, 
			Brushes.Tan, 0).IBHigh[0])
		{
			return false;	
		}
		
		if (SniperMultipleLevel(DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", 
			System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, Brushes.Tan, 0).IBLow[0] <= Close[0] 
						     && Close[0] - Entry1bProfitTarget * TickSize < SniperMultipleLevel(DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, 
			Brushes.Tan, 0).IBLow[0])
		{
			return false;	
		}
		
		if (EMA(200)[0] <= Close[0]
						     && Close[0] - Entry1bProfitTarget * TickSize < EMA(200)[0])
		{
			return false;	
		}
		
		// True means none of the current-day, VWAP, IB or EMA(200) levels lies between Close and
		// the short target.
		return true;
		
		}
		
		/// <summary>
		/// Long explosion entry check that swaps the current day's high and low for PriorHigh and
		/// PriorLow from PriorDayOHLC, and adds EMA(140) after EMA(200). Otherwise the comparisons
		/// match the explosion-extreme long check, using Entry1bProfitTarget ticks above Close.
		/// </summary>
		private bool checkRoomforTargetExplosionEntryLong()
		{
		// Example: Close 100, Entry1bProfitTarget 12 and TickSize 0.25 give a target of 103. A
		// PriorHigh of 101.5 is at or above Close and below 103, so the method returns false.
		if (PriorDayOHLC().PriorHigh[0] >= Close[0] 
		                     && Close[0] + Entry1bProfitTarget * TickSize > PriorDayOHLC().PriorHigh[0])
		{
			return false;	
		}
		
		if (PriorDayOHLC().PriorLow[0] >= Close[0] 
  						     && Close[0] + Entry1bProfitTarget * TickSize > PriorDayOHLC().PriorLow[0])
		{
			return false;	
		}
		
		// The VWAP, SniperMultipleLevel and EMA(200) checks below repeat those in
		// checkRoomforTargetExplosionExtremeEntryLong. A change to one method's levels may need
		// the same change here to keep the two long checks consistent.
		if (VWAP81978().PlotVWAP[0] >= Close[0] 
						     && Close[0] + Entry1bProfitTarget * TickSize > VWAP81978().PlotVWAP[0])
		{
			return false;	
		}
		
		 if (SniperMultipleLevel(DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", 
			System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, Brushes.Tan, 0).IBExtLow[0] >= Close[0] 
						     && Close[0] + Entry1bProfitTarget * TickSize > SniperMultipleLevel(DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, 
			Brushes.Tan, 0).IBExtLow[0])
		{
			return false;	
		}
		
		 if (SniperMultipleLevel(DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", 
			System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, Brushes.Tan, 0).IBExtHigh[0] >= Close[0]
						     && Close[0] + Entry1bProfitTarget * TickSize > SniperMultipleLevel(DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, 
			Brushes.Tan, 0).IBExtHigh[0])
		{
			return false;	
		}
		
		if (SniperMultipleLevel(DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", 
			System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, Brushes.Tan, 0).IBHigh[0] >= Close[0]
						     && Close[0] + Entry1bProfitTarget * TickSize > SniperMultipleLevel(DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, 
			Brushes.Tan, 0).IBHigh[0])
		{
			return false;	
		}
		
		if (SniperMultipleLevel(DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", 
			System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, Brushes.Tan, 0).IBLow[0] >= Close[0] 
						     && Close[0] + Entry1bProfitTarget * TickSize > SniperMultipleLevel(DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", 
			System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture), Brushes.Tan, 0, 
			Brushes.Tan, 0).IBLow[0])
		{
			return false;	
		}
		
		if (EMA(200)[0] >= Close[0]
						     && Close[0] + Entry1bProfitTarget * TickSize > EMA(200)[0])
		{
			return false;	
		}
		
		// EMA(140) is tested only by this method, and it blocks the entry under the same rule as
		// EMA(200).
		if (EMA(140)[0] >= Close[0]
						     && Close[0] + Entry1bProfitTarget * TickSize > EMA(140)[0])
		{
			return false;	
		}
		
		// True only after all nine levels clear the long target range.
		return true;
		
		}
		#endregion		
	}
}
