// Stand-in for NinjaTrader 8, used only to build this project on a machine without NinjaTrader.
// Accounts, orders, positions and trades as the scripts read them; there is no broker connection and no fills.
#region Using declarations
using System.Collections.Generic;
using NinjaTrader.NinjaScript;
#endregion

namespace NinjaTrader.Cbi
{
	public enum AccountItem { RealizedProfitLoss, UnrealizedProfitLoss }

	public enum Currency { UsDollar }

	public enum ErrorCode { NoError, InvalidStopPrice }

	public enum LogLevel { Alert }

	public enum MarketPosition { Flat, Long, Short }

	public enum OrderState { Accepted, Filled, PartFilled }

	public enum PerformanceUnit { Currency }

	public enum TimeInForce { Gtc }

	public class Instrument
	{
		public string FullName { get; set; }
		public double TickSize { get; set; }
		public double PointValue { get; set; }

		public override string ToString()
		{
			return FullName;
		}
	}

	public class Account
	{
		public List<StrategyBase> Strategies { get; } = new List<StrategyBase>();

		// With no broker connection nothing has been realised or is open: every account item is 0.
		public double Get(AccountItem accountItem, Currency currency)
		{
			return 0;
		}
	}

	public class Order
	{
		public string Name { get; set; }
		public string FromEntrySignal { get; set; }
		public bool IsLong { get; set; }
		public bool IsShort { get { return !IsLong; } }
		public int Quantity { get; set; }
		public double LimitPrice { get; set; }
		public double StopPrice { get; set; }
		public double StopPriceChanged { get; set; }
		public OrderState OrderState { get; set; }
	}

	public class Execution
	{
		public string Name { get; set; }
		public Order Order { get; set; }
	}

	public class Position
	{
		public Position(Instrument instrument)
		{
			Instrument = instrument;
		}

		public Instrument Instrument { get; private set; }
		public MarketPosition MarketPosition { get; set; }
		public int Quantity { get; set; }
		public double AveragePrice { get; set; }

		/// <summary>
		/// The unit argument is ignored in this stub, which always returns currency (price
		/// difference × quantity × point value, e.g. long 2 at 100 with price 101 and point value
		/// 50 gives 100), unlike NinjaTrader, which reports in the unit asked for.
		/// </summary>
		public double GetUnrealizedProfitLoss(PerformanceUnit unit, double price)
		{
			if (MarketPosition == MarketPosition.Flat)
				return 0;
			return (MarketPosition == MarketPosition.Long ? price - AveragePrice : AveragePrice - price) * Quantity * Instrument.PointValue;
		}
	}

	public class Trade
	{
		public double ProfitCurrency { get; set; }
	}

	public class TradeCollection : List<Trade>
	{
		public TradesPerformance TradesPerformance { get { return new TradesPerformance(this); } }
	}

	public class TradesPerformance
	{
		public TradesPerformance(IEnumerable<Trade> trades)
		{
			Currency = new TradesPerformanceValues();
			foreach (Trade trade in trades)
				Currency.CumProfit += trade.ProfitCurrency;
		}

		public TradesPerformanceValues Currency { get; private set; }
	}

	public class TradesPerformanceValues
	{
		public double CumProfit { get; internal set; }
	}
}
