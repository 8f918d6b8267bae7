// Stand-in for NinjaTrader 8, used only to build this project on a machine without NinjaTrader.
// A strategy's order methods record the orders it submits; nothing is sent to a broker and nothing fills.
#region Using declarations
using System;
using System.Collections.Generic;
using NinjaTrader.Cbi;
using NinjaTrader.Gui.NinjaScript;
#endregion

namespace NinjaTrader.NinjaScript
{
	public enum CalculationMode { Price, Ticks }

	public enum EntryHandling { AllEntries }

	public enum OrderFillResolution { High }

	public enum RealtimeErrorHandling { StopCancelCloseIgnoreRejects }

	public enum StartBehavior { WaitUntilFlat }

	public enum StopTargetHandling { ByStrategyPosition }

	public class SystemPerformance
	{
		public TradeCollection AllTrades { get; } = new TradeCollection();
	}

	public abstract class StrategyBase : NinjaScriptBase
	{
		private Position position;
		private readonly List<Order> orders = new List<Order>();
		private readonly Dictionary<string, Tuple<CalculationMode, double>> stopLosses = new Dictionary<string, Tuple<CalculationMode, double>>();
		private readonly Dictionary<string, Tuple<CalculationMode, double>> profitTargets = new Dictionary<string, Tuple<CalculationMode, double>>();

		public int EntriesPerDirection { get; set; }
		public EntryHandling EntryHandling { get; set; }
		public bool IsExitOnSessionCloseStrategy { get; set; }
		public int ExitOnSessionCloseSeconds { get; set; }
		public bool IsFillLimitOnTouch { get; set; }
		public OrderFillResolution OrderFillResolution { get; set; }
		public int Slippage { get; set; }
		public StartBehavior StartBehavior { get; set; }
		public TimeInForce TimeInForce { get; set; }
		public bool TraceOrders { get; set; }
		public RealtimeErrorHandling RealtimeErrorHandling { get; set; }
		public StopTargetHandling StopTargetHandling { get; set; }
		public int BarsRequiredToTrade { get; set; }
		public bool IsInstantiatedOnEachOptimizationIteration { get; set; }
		public Account Account { get; set; } = new Account();
		public Position Position { get { return position ?? (position = new Position(Instrument)); } }
		public SystemPerformance SystemPerformance { get; } = new SystemPerformance();
		public List<IndicatorRenderBase> ChartIndicators { get; } = new List<IndicatorRenderBase>();

		public void AddChartIndicator(IndicatorRenderBase indicator)
		{
			ChartIndicators.Add(indicator);
		}

		#region Orders
		private Order Submit(string name, string fromEntrySignal, bool isLong, int quantity, double limitPrice, double stopPrice)
		{
			Order order = new Order { Name = name, FromEntrySignal = fromEntrySignal, IsLong = isLong, Quantity = quantity, LimitPrice = limitPrice, StopPrice = stopPrice };
			orders.Add(order);
			return order;
		}

		public Order EnterLong(int quantity, string signalName)
		{
			return Submit(signalName, string.Empty, true, quantity, 0, 0);
		}

		public Order EnterShort(int quantity, string signalName)
		{
			return Submit(signalName, string.Empty, false, quantity, 0, 0);
		}

		public Order EnterLongLimit(int quantity, double limitPrice, string signalName)
		{
			return Submit(signalName, string.Empty, true, quantity, limitPrice, 0);
		}

		public Order EnterShortLimit(int quantity, double limitPrice, string signalName)
		{
			return Submit(signalName, string.Empty, false, quantity, limitPrice, 0);
		}

		public Order ExitLong()
		{
			// This submits even when the position is flat or short, whereas NinjaTrader ignores an
			// exit that has no matching position.
			return Submit("Exit", string.Empty, false, Position.Quantity, 0, 0);
		}

		public Order ExitShort()
		{
			return Submit("Exit", string.Empty, true, Position.Quantity, 0, 0);
		}

		/// <summary>
		/// The bars index and isLiveUntilCancelled are ignored here, whereas NinjaTrader uses them
		/// to pick the bars series and to keep the order working past the bar.
		/// </summary>
		public Order ExitLongStopMarket(int barsInProgressIndex, bool isLiveUntilCancelled, int quantity, double stopPrice, string signalName, string fromEntrySignal)
		{
			return Submit(signalName, fromEntrySignal, false, quantity, 0, stopPrice);
		}

		public Order ExitShortStopMarket(int barsInProgressIndex, bool isLiveUntilCancelled, int quantity, double stopPrice, string signalName, string fromEntrySignal)
		{
			return Submit(signalName, fromEntrySignal, true, quantity, 0, stopPrice);
		}

		// The stop and target of an entry signal, placed once that entry fills; a later call replaces the earlier one.
		public void SetStopLoss(string fromEntrySignal, CalculationMode mode, double value, bool isSimulatedStop)
		{
			// isSimulatedStop is ignored here; in NinjaTrader a true value holds the stop locally
			// until the price touches it.
			stopLosses[fromEntrySignal] = Tuple.Create(mode, value);
		}

		public void SetProfitTarget(string fromEntrySignal, CalculationMode mode, double value)
		{
			profitTargets[fromEntrySignal] = Tuple.Create(mode, value);
		}

		public void SetProfitTarget(string fromEntrySignal, CalculationMode mode, double value, bool isMIT)
		{
			// isMIT is dropped here, whereas NinjaTrader uses it to send the target as a
			// market-if-touched order.
			SetProfitTarget(fromEntrySignal, mode, value);
		}
		#endregion

		#region Events
		protected virtual void OnAccountItemUpdate(Account account, AccountItem accountItem, double value)
		{
		}

		protected virtual void OnOrderUpdate(Order order, double limitPrice, double stopPrice, int quantity, int filled, double averageFillPrice, OrderState orderState, DateTime time, ErrorCode error, string nativeError)
		{
		}

		protected virtual void OnExecutionUpdate(Execution execution, string executionId, double price, int quantity, MarketPosition marketPosition, string orderId, DateTime time)
		{
		}
		#endregion
	}
}
