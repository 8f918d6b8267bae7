/*
 * Defines an automated futures strategy: it sets defaults and configuration, loads the supporting
 * indicators and extra bar series, and guards the whole trading account with profit and loss
 * limits. The platform drives OnStateChange through its lifecycle: SetDefaults fills every input,
 * Configure builds indicators, brushes and eight secondary series, Historical and Terminated build
 * and dispose the chart panel on the UI thread, and DataLoaded records the starting realized PnL
 * and attaches chart indicators. OnAccountItemUpdate measures account PnL against that startup
 * baseline and can halt every same-named strategy on the account.
 * checkRoomforTargetPullbackEntryLong rejects a long entry when a key price level sits inside the
 * first profit target.
 */
#region Using declarations
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Media;
using System.Windows;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using System.Windows.Controls;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators;
using NinjaTrader.NinjaScript.Indicators.SniperIndicators;

#endregion

namespace NinjaTrader.NinjaScript.Strategies.CalneTra
{
	[CategoryOrder("8.0 Trading Time Start & Stop Settings", 15)]
    [CategoryOrder("1.0 SniperSlingshot Fully Auto Trend Entry Settings", 1)]
    [CategoryOrder("1.1 Trend Exit Settings", 2)]
    [CategoryOrder("2.0 Entry 1 Settings", 3)]
    [CategoryOrder("2.1 Entry 1 Settings (Explosion Entry)", 4)]
    [CategoryOrder("2.2 Entry 2 (Runner) Settings", 5)]
    [CategoryOrder("3.0 Breakeven Exit Settings (1st profit Target)", 6)]
    [CategoryOrder("3.1 Breakeven Advanced Exit Settings (all Entries)", 7)]
    [CategoryOrder("4.0 Advance Stop & Reverse Entry risk management Settings", 8)]
    [CategoryOrder("5.0 Filter settings", 9)]
    [CategoryOrder("5.1 Trend Lines", 10)]
    [CategoryOrder("5.2 Trend Band Filter Settings", 11)]
    [CategoryOrder("5.3 Market Open and News Event Settings", 12)]
    [CategoryOrder("6.0 Daily Maxx profit & Maxx loss Settings (Apply to single trade and one instrument)", 13)]
    [CategoryOrder("7.0 Master Account Daly profit/Loss Risk Settings (apply to whole Trading account with multiple trading instruments)", 14)]
    public partial class SniperSlingshot : Strategy
	{
		#region Variables
		/// <summary>
		/// Flags and prices for a pending stop, target or second stop change, together with the
		/// entry signal names they apply to.
		/// </summary>
		private bool setnewstop2long;
		private bool setnewstop2short;
		private double newstopprice2;
		private bool setnewtarget;
		private double newtargetprice;
		private string fromEntrySignalTarget;
		private bool setnewstop;
		private double newstopprice;
		private string fromEntrySignal;
		/// <summary>
		/// Breakeven state: whether breakeven has already been moved and the time it happened.
		/// </summary>
		private bool Breakeventriggered;
		private DateTime BreakEvenTime;
		private bool BouncefromHighActive;
		private bool BouncefromLowActive;
		/// <summary>
		/// Reset to false in DataLoaded so each run starts with the runner entry off.
		/// </summary>
		private bool RunnerTradeEnabled;
		private int ExplosionMaxTradesperLegCurrent;
		/// <summary>
		/// Volume indicator created in DataLoaded from SlingShotEMAVolume and also drawn on the
		/// chart.
		/// </summary>
		private SniperVol mySniperVol;
		#region Entry Traffic System
		// SniperSlingshot Trend Variables
		private bool OPEntryTrendFilterPassLong;
		private bool OPEntryTrendFilterPassShort;
		//Slingshot Flashes Long
		private int VwapTrendCounterLong;
		//Slingshot Flashes Short
		private int VwapTrendCounterShort;
		//Stage 1 Number of Flashes Long
		private int SlingshotCounter1Long;
		//Stage 1 Number of Flashes Short
		private int SlingshotCounter1Short;
		//Stage 2 Number of Flashes Long
		private int SlingshotCounter2Long;
		//Stage 2 Number of Flashes Short
		private int SlingshotCounter2Short;
		//Stage 3 Number of Flashes Long
		private int SlingshotCounter3Long;
		//Stage 3 Number of Flashes Short
		private int SlingshotCounter3Short;
		//Explosion Number of Flashes Long
		private int ExplosionCounterLong;
		//Explosion Number of Flashes Short
		private int ExplosionCounterShort;
		/// <summary>
		/// Per-direction state flags used by the entry conditions.
		/// </summary>
		private bool lookingforVwapReversalShort;
		private bool lookingforVwapReversalLong;
		private bool IsChoppyZoneLong;
		private bool IsChoppyZoneShort;
		private bool IsExtremeDeltaLong;
		private bool IsExtremeDeltaShort;
		private bool ExplosionOnlyOnePerLeg;
		#endregion
		#region High Time Frame Uzi Variables
		/// <summary>
		/// Per-series colour codes, one pair for each of the four higher-time-frame series added in
		/// Configure.
		/// </summary>
		private int HTF1BarColor;
		private int HTF2BarColor;
		private int HTF3BarColor;
		private int HTF4BarColor;
		private int HTF1CloudColor;
		private int HTF2CloudColor;
		private int HTF3CloudColor;
		private int HTF4CloudColor;
		#endregion
		#region Legs
		/// <summary>
		/// Pivot and volume of the leg currently being tracked.
		/// </summary>
		private MyPivot MyCurrentPivot;
		private double CurrentLegVolume;
		#endregion
		#region Normal Indicators
		/// <summary>
		/// RSI(14, 3) and ADX(14) are built once in Configure and reused on every bar.
		/// </summary>
		private RSI myRSI;
		private ADX myADX;
		/// <summary>
		/// Per-bar colour codes; created in DataLoaded with unlimited lookback so old values stay
		/// readable.
		/// </summary>
		private Series<double> BarColor;
		private Series<double> CloudColor;
		#endregion
		#region New Indicators CrossOver HTF Trend Filter / Renko
		/// <summary>
		/// Bar index of the last crossover, used for bar painting.
		/// </summary>
		private int lastcrossbar; //Variables for Bar Painting for CrossOver Indicator and HTF Filters
		private bool CrossOverEnabled;
		private bool HTFSyncEnabled;
		#endregion
		#region Trade Management / PNL
		/// <summary>
		/// accountPnL holds account PnL since startup, refreshed in OnAccountItemUpdate.
		/// </summary>
		private double totalPnL; //PNL
		private double laststopprice; //last stop price
		private double accountPnL; //PNL
		#endregion
		#region Trend Filters
		/// <summary>
		/// Brushes are built and frozen in Configure so they can be shared across threads.
		/// </summary>
		private System.Windows.Media.Brush FrozenBrushNews;
		private System.Windows.Media.Brush FrozenBrushUp;
		private System.Windows.Media.Brush FrozenBrushDown;
		/// <summary>
		/// upperline starts at a very high value and direction at 1, so that the first bar compares
		/// against a line no price reaches.
		/// </summary>
		private double upperline = 1000000;
		private int direction = 1;
		private double lowerline;
		#endregion
		#region SniperTrend Trendlines
		/// <summary>
		/// The last two high and low pivots with their bar numbers and ranges, used to draw trend
		/// lines.
		/// </summary>
		private double lasthighpivot;
		private double lastlowpivot;
		private double lasthighpivot2;
		private double lastlowpivot2;
		private int lasthighpivotBar;
		private int lastlowpivotBar;
		private int lasthighpivot2Bar;
		private int lastlowpivot2Bar;
		private double lasthighpivotrange;
		private double lastlowpivotrange;
		private double lasthighpivot2range;
		private double lastlowpivot2range;
		private int lastdirection;
		private int pivotnumber;
		/// <summary>
		/// Higher-time-frame pivot lines, with the same very high starting value for the upper
		/// line.
		/// </summary>
		private double HTFlowerline;
		private double HTFupperline = 1000000;
		private double HTFlasthighpivot;
		private double HTFlastlowpivot;
		private double HTFlasthighpivot2;
		private double HTFlastlowpivot2;
		private int HTFBrickColor;
		private int HTFBackgroundColor;
		#endregion
		#region PnL Daily Max Risk Management
		/// <summary>
		/// Trade history state; MyPivotList starts empty and collects pivots.
		/// </summary>
		private bool FirstTargetHit;
		private bool StopAndReverseHit;
		private Trade lastTrade;
		private List<MyPivot> MyPivotList = new List<MyPivot>();
		/// <summary>
		/// Account realized PnL captured in DataLoaded; account limits subtract it, so only PnL
		/// made after loading counts.
		/// </summary>
		private double RealizedPnLOnStartup;
		#endregion
		#region Indicator and Strategy Exit Release
		/// <summary>
		/// Starts true; OnAccountItemUpdate does nothing while it stays true.
		/// </summary>
		private bool StopTrading = true;
		#endregion
		#region Control Panel
		/// <summary>
		/// WPF elements of the chart panel, created by CreateWPFControls and released by
		/// DisposeWPFControls.
		/// </summary>
		private System.Windows.Controls.RowDefinition addedRowBelowBidAsk;
		private ChartTab chartTab;
		private Chart chartWindow;
		private Grid chartTraderGrid;
		private Grid chartTraderButtonsGrid;
		private Grid lowerButtonsGrid;
		private Grid upperButtonsGrid;
		private Button[] buttonsArray;
		private bool panelActive;
		private TabItem tabItem;
		private Label myLabel;
		private Button myLogoButton;
		private double priorTradesCumProfit;
		#endregion
		#region Auto Close on Daily target and Stop Loss
		/// <summary>
		/// Set once the daily profit target or daily loss stop has been hit.
		/// </summary>
		private bool dailyTargetReached;
		private bool dailyStopHappened;
		#endregion
		#region Stop & Reverse Logic
		/// <summary>
		/// Counters for stop-and-reverse additions and for profit-target reductions, each capped by
		/// its MaxAttempts input.
		/// </summary>
		private int StopandReverseAdditionAttempts;
		private int StopandReverseDynamicAttempts;
		private int StopandReverseProfitTargetReductions;
		private bool isStopAndReverseEntry;
		private Series<double> RenkoSpeed;
		private int WMAdirection;
		#endregion
		#region Slingshotv14 Conditions Risk Management
		/// <summary>
		/// myText holds the text prefix for the chart PnL label; the two orders are separate long
		/// and short emergency stops.
		/// </summary>
		private string myText;
		private Order EmergencyLongStop;
		private Order EmergencyShortStop;
		private int AutoTrailType;
		#endregion
		#endregion
		/// <summary>
		/// Registers vendor licensing through the platform's VendorLicense call when the strategy
		/// object is constructed.
		/// </summary>
		public SniperSlingshot() { VendorLicense("CalneTraLLC", "SniperSlingshot", "www.vendor.example", "info@vendor.example"); }
		/// <summary>
		/// Reacts to each lifecycle state; only one branch runs per call because the states are
		/// mutually exclusive.
		/// </summary>
		protected override void OnStateChange()
		{
			#region SetDefaults
			if (State == State.SetDefaults)
			{
				Description = @"Enter the description for your new custom Strategy here.";
				Name = "SniperSlingshot";
				// Logic runs once per completed bar, not on each tick.
				Calculate = Calculate.OnBarClose;
				// Up to three open entries per direction, counted across all entry signal names
				// together.
				EntriesPerDirection = 3;
				EntryHandling = EntryHandling.AllEntries;
				// Positions are flattened 120 seconds before the session closes.
				IsExitOnSessionCloseStrategy = true;
				ExitOnSessionCloseSeconds = 120;
				IsFillLimitOnTouch = false;
				// Default series keep 256 bars; the two custom series below override this with
				// Infinite.
				MaximumBarsLookBack = MaximumBarsLookBack.TwoHundredFiftySix;
				OrderFillResolution = OrderFillResolution.High;
				Slippage = 0;
				// When enabled with an open account position, the strategy waits until it is flat
				// before it places live orders.
				StartBehavior = StartBehavior.WaitUntilFlat;
				TimeInForce = TimeInForce.Gtc;
				TraceOrders = false;
				// On a live order error the strategy stops, cancels and closes, but rejected
				// orders are ignored instead of stopping it.
				RealtimeErrorHandling = RealtimeErrorHandling.StopCancelCloseIgnoreRejects;
				// Stops and targets are sized to the whole strategy position rather than to each
				// entry separately.
				StopTargetHandling = StopTargetHandling.ByStrategyPosition;
				BarsRequiredToTrade = 0;
				// Disable this property for performance gains in Strategy Analyzer optimizations
				// See the Help Guide for additional information
				ArePlotsConfigurable = false;
				// A fresh instance is created for each optimization pass, so field values never
				// leak from one pass into the next.
				IsInstantiatedOnEachOptimizationIteration = true;
				#region Defaults
				//Background Indicator Default Settings
				BackgroundColorOpacity = 0.2;
				UptrendBackgroundColor = Brushes.DarkGray;
				DowntrendBackgroundColor = Brushes.DimGray;
				//Trailing Bar Exit Settings
				TrailingBarExitEnabled = true;
				//Number of bars used from the indicator SniperTrend to calculate trailing stop
				RunnerTradeTrailingExitBars = 1;
				// Stop and target inputs below are in ticks; for example 40 ticks at a 0.25 tick
				// size is 10 points.
				AutoTrailFilter = 1;
				Entry1Qty = 1;
				Entry1StopLoss = 40;
				Entry1ProfitTarget = 40;
				Entry1bQty = 1;
				Entry1bStopLoss = 25;
				Entry1bProfitTarget = 9;
				Entry3StopLoss = 80;
				Entry3ProfitTarget = 1500;
				//Normal Breakeven Default Settings
				EnableBreakevenon1stTarget = true;
				// Stop moves to entry plus one tick after the first target fills.
				BreakevenTicksafter1stTarget = 1;
				//Advanced Breakeven Default Settings
				BreakevenAdvancedEnabled = false;
				// Advanced breakeven: once price is 10 ticks in profit the stop goes to +1 tick,
				// and at 20 ticks it goes to +10.
				BreakevenTrigger1Ticks = 10;
				Breakeven1Ticks = 1;
				BreakevenTrigger2Ticks = 20;
				Breakeven2Ticks = 10;
				//Trend Line Default Settings
				ShowTrendLines = true;
				UpperTrendlineColor = Brushes.Silver;
				UpperTrendlineWidth = 3;
				LowerTrendlineColor = Brushes.Silver;
				LowerTrendlineWidth = 3;
				//HTF Filter Default Setting
				UseTrendHTFFilter = true;
				//ADX Filter Setting
				ChoppyMarketFilter = true;
				ADXFilter = true;
				TradeLong = true;
				TradeShort = true;
				// FullAuto 0 and stop-and-reverse off are the starting mode.
				FullAuto = 0;
				StopandReverseEnabled = false;
				StopAndReverseAdditionEnabled = true;
				StopAndReverseContractstoAdd1 = 1;
				StopAndReverseContractstoAdd2 =1;
				RunnerTradeQty = 1;
				StopandReverseAdditionMaxAttempts = 2;
				StopandReverseDynamicProfitTargetModificationTickstoreduce = 1;
				StopandReverseDynamicProfitTargetModificationMaxAttempts =1;
				UseMaxDailyProfit = false;
				UseMaxDailyLoss = false;
				// Daily limits apply to this instrument; account limits (2500) apply to the whole
				// account and are checked in OnAccountItemUpdate.
				MaxDailyLoss = 500;
				MaxDailyProfit = 500;
				UseMaxAccountProfit = false;
				UseMaxAccountLoss = false;
				MaxAccountLoss = 2500;
				MaxAccountProfit = 2500;
				UseTimeFilter = false;
				// Parsing with the invariant culture gives today's date at 09:30 and 14:00,
				// whatever the machine's locale.
				StartTradingTime = DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture);
				EndTradingTime = DateTime.Parse("14:00", System.Globalization.CultureInfo.InvariantCulture);
				ShowPnLTextonChart = true;
				// Placeholder font; DataLoaded rebuilds it with the user's PnLFontSize.
				myFont = new SimpleFont("Arial", 30);
                PnLFontSize = 30;
				//News related settings
				NewsTimeColor = Brushes.Yellow;
				#region Trend Band Default Settings
				// WMA band values are set here and again in the Slingshot block with the same
				// numbers.
				WMAHighValue = 80;
				WMALowValue = 40;
				NewsFilterEnabled = true;
				ShowTrendBand = true;
				#endregion
				#region ADX Default Min/Max Settings
				// ADX filter accepts readings only between 32 and 90.
				ADXFilterMinimum = 32;
				ADXFilterMaximum = 90;
				#endregion
				#region Slingshot Entry Default Settings
				SlingShotEMAVolume = 35;
				WMAHighValue = 80;
				WMALowValue = 40;
				#region High Time Frame Filters
				UseHTF1 = true;
				UseHTF2 = true;
				UseHTF3 = true;
				UseHTF4 = true;
				#endregion
				#endregion
				#region Template ENTRIES
				//Hidden Divergence Entry
				HDEnabled = false;
				//Bottom Up Entry
				PullbackEntry = false;
				//Blue and Yellow Entry
				BlueandYellowEntry = false;
				//GC_PreformerGCaa3 (Reversal with Divergence)
				ReversalDivergenceEntry = true;
				// Explosion entries are capped at one trade per leg.
				ExplosionMaxTradesperLeg = 1;
				#endregion
				// RunnerTradeQty is set a second time with the same value as above.
				RunnerTradeQty = 1;
				#endregion
			}
			#endregion
			#region Configure
			else if (State == State.Configure)
			{
					// Forces explosion entries off in Configure, overriding whatever value the
					// user entered.
					ExplosionEntryEnabled = false;
					//GC_Performer
					myRSI = RSI(14, 3);
					myADX = ADX(14); //Get ADX
					// WMA Trend Fill Indicator GCWMA
					FrozenBrushUp = new SolidColorBrush(((SolidColorBrush)UptrendBackgroundColor).Color) { Opacity = BackgroundColorOpacity };
					// Freezing makes the brush read-only, so render and data threads can share it.
					FrozenBrushUp.Freeze();
					FrozenBrushDown = new SolidColorBrush(((SolidColorBrush)DowntrendBackgroundColor).Color) { Opacity = BackgroundColorOpacity };
					FrozenBrushDown.Freeze();
					FrozenBrushNews = new SolidColorBrush(((SolidColorBrush)NewsTimeColor).Color) { Opacity = NewsTimeOpacity };
					FrozenBrushNews.Freeze();
					// Secondary series get BarsInProgress indices in the order they are added: 1
					// to 4 are the custom type at two to five times the primary period, 5 is
					// one-tick Last, and 6 to 8 are 1, 5 and 10 minute bars.
					AddDataSeries(new BarsPeriod
					{ 
						BarsPeriodType = (BarsPeriodType)1596, 
						Value = BarsPeriod.Value*2, 
						BaseBarsPeriodValue = BarsPeriod.BaseBarsPeriodValue*2 });
					AddDataSeries(new BarsPeriod
					{ 
						BarsPeriodType = (BarsPeriodType)1596,
						Value = BarsPeriod.Value*3,
						BaseBarsPeriodValue = BarsPeriod.BaseBarsPeriodValue*3 });
					AddDataSeries(new BarsPeriod
					{ 
						BarsPeriodType = (BarsPeriodType)1596,
						Value = BarsPeriod.Value*4,
						BaseBarsPeriodValue = BarsPeriod.BaseBarsPeriodValue*4 });
					AddDataSeries(new BarsPeriod
					{ 
						BarsPeriodType = (BarsPeriodType)1596,
						Value = BarsPeriod.Value*5,
						BaseBarsPeriodValue = BarsPeriod.BaseBarsPeriodValue*5 });
					// The instrument name comes from interpolating Instrument, so the tick series
					// follows the chart's instrument.
					AddDataSeries($"{Instrument}", BarsPeriodType.Tick, 1, MarketDataType.Last);
					AddDataSeries(BarsPeriodType.Minute, 1);
					AddDataSeries(BarsPeriodType.Minute, 5);
					AddDataSeries(BarsPeriodType.Minute, 10);
			}
			#endregion
			#region Control Panel UI TOP
			else if (State == State.Historical)
			{
					// ChartControl is null when the strategy runs without a chart, so the panel is
					// built only on charts; InvokeAsync puts the work on the UI thread that owns
					// the controls.
					if (ChartControl != null)
						ChartControl.Dispatcher.InvokeAsync((() => CreateWPFControls()));
			}
			#endregion
			#region Control Panel UI Bottom
			else if (State == State.Terminated)
			{
					// Panel teardown also runs on the UI thread, and only when a chart exists.
					if (ChartControl != null)
						ChartControl.Dispatcher.InvokeAsync((() => DisposeWPFControls()));
			}
			#endregion
			#region DataLoaded
			else if (State == State.DataLoaded)
			{
				RunnerTradeEnabled = false;
				// Baseline taken once per load; OnAccountItemUpdate subtracts it so earlier
				// realized PnL is left out.
				RealizedPnLOnStartup = Account.Get(AccountItem.RealizedProfitLoss, Currency.UsDollar);
				//INDICATORS
				#region Chart Text charting Font etc.
				
				myFont = new SimpleFont("Arial", PnLFontSize);
				#endregion
				// Custom series follow the primary bars and keep every value instead of the
				// 256-bar default.
				BarColor = new Series<double>(this, MaximumBarsLookBack.Infinite);
				CloudColor = new Series<double>(this, MaximumBarsLookBack.Infinite);
				#region SniperVol
				mySniperVol = SniperVol(SlingShotEMAVolume, 1.5, .7, .7 ,.25, 2.0, 1.5, false, false, Brushes.Transparent, false, 1.0);
				AddChartIndicator(mySniperVol);
				// ChartIndicators[0] is the SniperVol just added, the first chart indicator here;
				// plots 0 and 3 are recoloured silver, so it must have at least four plots.
				ChartIndicators[0].Plots[0].Brush = Brushes.Silver;
				ChartIndicators[0].Plots[3].Brush = Brushes.Silver;
				#endregion
				#region GC WMA Trend Fill
				// The trend indicator receives the same two- to five-times period multiples as the
				// secondary series added in Configure.
				AddChartIndicator(SniperTrend(WMAHighValue,WMALowValue,Brushes.Green,Brushes.Red,true ,true,true, true,BarsPeriod.Value*2, BarsPeriod.BaseBarsPeriodValue*2, 
				BarsPeriod.Value*3, BarsPeriod.BaseBarsPeriodValue*3, BarsPeriod.Value*4, BarsPeriod.BaseBarsPeriodValue*4, BarsPeriod.Value*5, BarsPeriod.BaseBarsPeriodValue*5));
				#endregion
				#region GC SuperTrend
				AddChartIndicator(SniperSuperTrend(Brushes.Lime,Brushes.Brown,Brushes.IndianRed,Brushes.LightGreen,Brushes.DarkGreen,Brushes.DarkRed));
				#endregion
			}
			#endregion
		}
		/// <summary>
		/// Recomputes account PnL on every unrealized PnL update and enforces account-wide limits;
		/// other item types are ignored.
		/// </summary>
		protected override void OnAccountItemUpdate(Account account, AccountItem accountItem, double value)
		{
			if (accountItem == AccountItem.UnrealizedProfitLoss && !StopTrading)
			{
				// Example: unrealized -150, realized now 1200, startup realized 1000 gives -150 +
				// 1200 - 1000 = 50.
				accountPnL = value + account.Get(AccountItem.RealizedProfitLoss, Currency.UsDollar) - RealizedPnLOnStartup;
				#region Show Text Chart PNL
				if (ShowPnLTextonChart)
				{
					try
					{
						// The label is drawn only when an account limit is in use, in lime for
						// profit, brown for loss and white at zero.
						if (UseMaxAccountLoss == true || UseMaxAccountProfit == true)
						{
							myText = $"MASTER ACCOUNT PNL $";
							if (accountPnL > 0)
							{
								// The "#.##" format drops trailing zeros and a leading zero, so
								// 0.5 shows as ".5" and 12.30 as "12.3".
								Draw.TextFixed(this, "AccountPnL", myText + accountPnL.ToString("#.##"),
									TextPosition.BottomLeft, Brushes.Lime, myFont, Brushes.Transparent, Brushes.Transparent, 100);
							}
							if (accountPnL < 0)
							{
								Draw.TextFixed(this, "AccountPnL", myText + accountPnL.ToString("#.##"),
									TextPosition.BottomLeft, Brushes.Brown, myFont, Brushes.Transparent, Brushes.Transparent, 100);
							}
							if (accountPnL == 0)
							{
								Draw.TextFixed(this, "AccountPnL", myText + "$0",
									TextPosition.BottomLeft, Brushes.GhostWhite, myFont, Brushes.Transparent, Brushes.Transparent, 100);
							}
						}
					}
					catch (System.Exception ex)
					{
						// Drawing errors are printed so that the risk checks below still run.
						Print(ex);
					}
				}
				#endregion Show Text Chart PNL
				#region PNL Risk Management
				// The limit is strict: with MaxAccountLoss 2500, PnL of -2500 does not trigger,
				// but -2500.01 does.
				if (UseMaxAccountLoss && (value +
					account.Get(AccountItem.RealizedProfitLoss, Currency.UsDollar) - RealizedPnLOnStartup)
					< (-1 * MaxAccountLoss))
				{
					// Every strategy on the same account whose Name is "SniperSlingshot", this one
					// included, is told to stop trading.
					foreach (StrategyBase strat in Account.Strategies)
					{
						//If there are any strategies attached to the same account, handle them			
						if (strat != null && strat.Name == "SniperSlingshot")
						{
							(strat as SniperSlingshot).StopTradingMethod();
						}
					}
					// Logged at Alert level each time an update finds PnL beyond the limit.
					Log("Maximum Account Loss reached. Exiting all positions",NinjaTrader.Cbi.LogLevel.Alert);
				}
				//Check for Customer Risk Management Max Trade Profit Target
				if (UseMaxAccountProfit && (value +
					account.Get(AccountItem.RealizedProfitLoss, Currency.UsDollar) - RealizedPnLOnStartup)
					> MaxAccountProfit)
				{
					foreach (StrategyBase strat in Account.Strategies)
					{
						//If there are any strategies attached to the same account, handle them			
						if (strat != null && strat.Name == "SniperSlingshot")
						{
							(strat as SniperSlingshot).StopTradingMethod();
						}
					}
					Log("Maximum Account Profit reached. Exiting all positions",NinjaTrader.Cbi.LogLevel.Alert);
				}
			#endregion Max Account Risk Management
			} 				
		}
		/// <summary>
		/// Returns false when a nearby level sits above the close but within Entry1ProfitTarget
		/// ticks of it, so a long target would have to pass it; returns true when no level blocks.
		/// </summary>
		private bool checkRoomforTargetPullbackEntryLong()
		{
			// Example: close 4500, tick 0.25 and target 40 give 4510; a day high of 4505 is at or
			// above the close and below 4510, so the check fails. Day high and low checks apply
			// only while PullbackTrendFilter is false.
			if (CurrentDayOHL().CurrentHigh[0] >= Close[0] && (Close[0] + (Entry1ProfitTarget*TickSize)) > CurrentDayOHL().CurrentHigh[0] && PullbackTrendFilter == false)
			{
				return false;
			}
			if (CurrentDayOHL().CurrentLow[0] >= Close[0] && (Close[0] + (Entry1ProfitTarget*TickSize)) > CurrentDayOHL().CurrentLow[0] && PullbackTrendFilter == false)
			{
				return false;
			}
			// VWAP
			if (VWAP81978().PlotVWAP[0] >= Close[0] && (Close[0] + (Entry1ProfitTarget*TickSize)) > VWAP81978().PlotVWAP[0])
			{
				return false;
			}
			// NYSE IB Extension Low
			if (SniperMultipleLevel(DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture),Brushes.Tan,0,Brushes.Tan,0).IBExtLow[0] >= Close[0] && (Close[0] + (Entry1ProfitTarget*TickSize)) > SniperMultipleLevel(DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture),Brushes.Tan,0,Brushes.Tan,0).IBExtLow[0])
			{
				return false;
			}
			// NYSE IB Extension High
			if (SniperMultipleLevel(DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture),Brushes.Tan,0,Brushes.Tan,0).IBExtHigh[0] >= Close[0] && (Close[0] + (Entry1ProfitTarget*TickSize)) > SniperMultipleLevel(DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture),Brushes.Tan,0,Brushes.Tan,0).IBExtHigh[0])
			{
				return false;
			}
			// NYSE IB High
			if (SniperMultipleLevel(DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture),Brushes.Tan,0,Brushes.Tan,0).IBHigh[0] >= Close[0] && (Close[0] + (Entry1ProfitTarget*TickSize)) > SniperMultipleLevel(DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture),Brushes.Tan,0,Brushes.Tan,0).IBHigh[0])
			{
				return false;
			}
			// NYSE IB Low
			if (SniperMultipleLevel(DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture),Brushes.Tan,0,Brushes.Tan,0).IBLow[0] >= Close[0] && (Close[0] + (Entry1ProfitTarget*TickSize)) > SniperMultipleLevel(DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture), DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture),Brushes.Tan,0,Brushes.Tan,0).IBLow[0])
			{
				return false;
			}
			// EMA 200
			if (EMA(200)[0] >= Close[0] && (Close[0] + (Entry1ProfitTarget*TickSize)) > EMA(200)[0])
			{
				return false;
			}
			// No tested level lies between the close and the target price.
			return true;
		}		
    }
}
