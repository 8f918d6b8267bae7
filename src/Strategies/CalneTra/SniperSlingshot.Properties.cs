/*
 * Holds the user-facing settings of a partial NinjaTrader strategy class, along with helpers that
 * keep its extra Chart Trader buttons on the correct chart tab. When the chart window's tab
 * selection changes, TabChangedHandler checks TabSelected to see whether this strategy's chart is
 * now the visible tab. If it is, the handler calls InsertWPFControls; if not, it calls
 * RemoveWPFControls, which detaches the button grid and its added row. The panelActive flag is
 * shared with that insert path and records whether the controls are currently attached. Brush
 * settings are excluded from XML and mirrored by hidden string properties, so colours persist as
 * text.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Core.FloatingPoint;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators;
using NinjaTrader.Code;
#endregion

namespace NinjaTrader.NinjaScript.Strategies.CalneTra
{
    public partial class SniperSlingshot : Strategy
    {


    #region Old stuff and Function declarations

        /// <summary>
        /// This removes the WPF buttons.
        /// </summary>
        protected void RemoveWPFControls()
        {
            // Returns at once unless the controls are marked as attached, so selecting several
            // foreign tabs in a row detaches only once.
            if (!panelActive)
                return;

            // If the button grid was never built, it stays null and nothing is removed, but the
            // flag is still cleared below.
            if (lowerButtonsGrid != null)
            {
                chartTraderGrid.Children.Remove(lowerButtonsGrid);
                // The row added under the bid/ask area is removed along with the grid; otherwise
                // that row would remain in Chart Trader's layout.
                chartTraderGrid.RowDefinitions.Remove(addedRowBelowBidAsk);
            }
            // Marks the controls as detached, so a repeated call returns at the first check.
            panelActive = false;
        }


        /// <summary>
        /// This tells the tabSelected function if our chart is visible.
        /// </summary>
        private bool TabSelected()
        {
            // Starts false, so a window where no tab holds this strategy's chart reports "not
            // selected".
            var selected = false;

            // Walks every tab of the chart window, not just the selected one. The result is true
            // only when one tab both hosts this strategy's ChartControl and is the window's
            // selected item.
            foreach (TabItem item in chartWindow.MainTabControl.Items)
            {
                // Expects each tab's Content to be a ChartTab, because the cast result is
                // dereferenced directly. The loop keeps going after a match, which does not change
                // the result.
                if ((item.Content as ChartTab).ChartControl == ChartControl && item == chartWindow.MainTabControl.SelectedItem)
                {
                    selected = true;
                }
            }
            // Example: if this chart sits in tab A and the user has tab B open, tab A matches the
            // ChartControl but is not SelectedItem, so false is returned.
            return selected;
        }


        /// <summary>
        /// This prevents the WPF buttons from disappearing after changing tabs. 
        /// This also calls to removeWPF buttons when we change between multiple charts of the same instrument. 
        /// This prevents lost buttons.
        /// </summary>
        private void TabChangedHandler(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged also fires when items are only removed. Because it is a routed
            // event, nested selectors inside a tab can raise it too, so an empty AddedItems list
            // means there is nothing to handle.
            if (e.AddedItems.Count <= 0)
                return;

            // Saves the newly selected tab in a shared field. The as-cast gives null when the
            // event came from a child selector whose items are not TabItems.
            tabItem = e.AddedItems[0] as TabItem;

            // Ignores selections that did not come from the window's tab control.
            if (tabItem == null)
                return;

            // Also kept in a shared field; the tab content can be something other than a chart.
            chartTab = tabItem.Content as ChartTab;

            if (chartTab == null)
                return;

            // Example: two charts of the same instrument are in tabs A (this strategy) and B.
            // Selecting B makes TabSelected false, so the buttons are removed. Selecting A again
            // makes it true, so they are inserted.
            if (TabSelected()) //We don't want to be assigning our WPF controls to EVERY chart tab, just this chart tab.
            {
                InsertWPFControls();
            }
            else //if our chart tab is not selected, we want to remove our WPF controls so they don't get misplaced.
            {
                RemoveWPFControls();
            }
        }


        /// <summary>
        /// Fixed name shown for the strategy instance in place of the default one built from the
        /// class name and parameters.
        /// </summary>
        public override string DisplayName
        {
            get { return "Sniper-Slingshot-V16"; }
        }


        /// <summary>
        /// In each setting below, Display gives the label, sort order and property-grid group, and
        /// NinjaScriptProperty marks the property as a NinjaScript parameter.
        /// </summary>
        [Display(Name = "Full Auto Trading", Order = 6, GroupName = "Parameters")]
        [NinjaScriptProperty]
        private int FullAuto { get; set; }

        /// <summary>
        /// Switch for the trend exit that trails over a number of bars; the bar count is the next
        /// setting.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name = "Trailing Bar Exit", Order = 1, GroupName = "1.1 Trend Exit Settings")]
        private bool TrailingBarExitEnabled { get; set; }


        /// <summary>
        /// The bar count for the trailing exit; no Range attribute limits it here.
        /// </summary>
        [Display(Name = "Trailing Bar Exit (# Bars)", Order = 2, GroupName = "1.1 Trend Exit Settings")]
        [NinjaScriptProperty]
        private int RunnerTradeTrailingExitBars { get; set; }


        /// <summary>
        /// Quantity, stop and target for the first entry. The stop and target are plain integers
        /// with no range limits.
        /// </summary>
        [Display(Name = "Entry 1 Qty", Order = 5, GroupName = "2.0 Entry 1 Settings")]
        [NinjaScriptProperty]
        public int Entry1Qty { get; set; }

        [NinjaScriptProperty]
        [Display(Name = "Entry 1 Stop Loss", Order = 6, GroupName = "2.0 Entry 1 Settings")]
        public int Entry1StopLoss { get; set; }

        [NinjaScriptProperty]
        [Display(Name = "Entry 1 Profit Target", Order = 7, GroupName = "2.0 Entry 1 Settings")]
        public int Entry1ProfitTarget { get; set; }


        /// <summary>
        /// The explosion-entry group reuses the "Entry 1" labels, so in the grid it is told apart
        /// from group 2.0 only by its heading.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name = "Entry 1 Qty", Order = 11, GroupName = "2.1 Entry 1 Settings (Explosion Entry)")]
        public int Entry1bQty { get; set; }

        [NinjaScriptProperty]
        [Display(Name = "Entry 1 Stop Loss", Order = 12, GroupName = "2.1 Entry 1 Settings (Explosion Entry)")]
        public int Entry1bStopLoss { get; set; }

        [Display(Name = "Entry 1 Profit Target", Order = 13, GroupName = "2.1 Entry 1 Settings (Explosion Entry)")]
        [NinjaScriptProperty]
        public int Entry1bProfitTarget { get; set; }


        /// <summary>
        /// Range(1, int.MaxValue) makes the property grid reject a runner quantity below 1.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name = "Entry 2 (Runner) Qty", Order = 21, GroupName = "2.2 Entry 2 (Runner) Settings")]
        [Range(1, int.MaxValue)]
        public int RunnerTradeQty { get; set; }

        /// <summary>
        /// The "Entry3" properties sit in the group labelled "Entry 2 (Runner)"; the labels and
        /// property names are numbered differently.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name = "Entry 2 (Runner) Stop Loss", Order = 22, GroupName = "2.2 Entry 2 (Runner) Settings")]
        public int Entry3StopLoss { get; set; }


        [NinjaScriptProperty]
        [Display(Name = "Entry 2 (Runner ) Profit Target", Order = 23, GroupName = "2.2 Entry 2 (Runner) Settings")]
        private int Entry3ProfitTarget { get; set; }


        /// <summary>
        /// The breakeven switch and tick offset for the first profit target, shown in group 3.0.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name = "Breakeven on 1stTarget", Order = 1, GroupName = "3.0 Breakeven Exit Settings (1st profit Target)")]
        public bool EnableBreakevenon1stTarget { get; set; }

        [NinjaScriptProperty]
        [Display(Name = "Breakeven Ticks", Order = 2, GroupName = "3.0 Breakeven Exit Settings (1st profit Target)")]
        public int BreakevenTicksafter1stTarget { get; set; }


        /// <summary>
        /// The advanced breakeven uses two pairs, each made of a trigger distance and a breakeven
        /// tick value, ordered 5 to 8 after this switch.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name = "Breakeven +/- Trailing Exit", Order = 4, GroupName = "3.1 Breakeven Advanced Exit Settings (all Entries)")]
        public bool BreakevenAdvancedEnabled { get; set; }

        /// <summary>
        /// First trigger; its offset is Breakeven1Ticks.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name = "Breakeven Trigger 1", Order = 5, GroupName = "3.1 Breakeven Advanced Exit Settings (all Entries)")]
        public int BreakevenTrigger1Ticks { get; set; }

        [Display(Name = "Breakeven Ticks 1", Order = 6, GroupName = "3.1 Breakeven Advanced Exit Settings (all Entries)")]
        [NinjaScriptProperty]
        public int Breakeven1Ticks { get; set; }

        /// <summary>
        /// Second trigger; its offset is Breakeven2Ticks.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name = "Breakeven Trigger 2", Order = 7, GroupName = "3.1 Breakeven Advanced Exit Settings (all Entries)")]
        public int BreakevenTrigger2Ticks { get; set; }

        [NinjaScriptProperty]
        [Display(Name = "Breakeven Ticks 2", Order = 8, GroupName = "3.1 Breakeven Advanced Exit Settings (all Entries)")]
        public int Breakeven2Ticks { get; set; }

        /// <summary>
        /// The long and short permissions are separate switches in the "Trade Direction" group.
        /// </summary>
        [Display(Name = "Trade Long", GroupName = "Trade Direction", Order = 1)]
        [NinjaScriptProperty]
        private bool TradeLong { get; set; }

        [Display(Name = "Trade Short", GroupName = "Trade Direction", Order = 2)]
        [NinjaScriptProperty]
        private bool TradeShort { get; set; }


        /// <summary>
        /// Stop-and-reverse settings fill orders 1 to 6, then jump to 17 and 18, so those two sort
        /// last in group 4.0.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name = "Use Stop and Reverse", Order = 1, GroupName = "4.0 Advance Stop & Reverse Entry risk management Settings")]
        public bool StopandReverseEnabled { get; set; }


        [Display(Name = "Dynamic Position Adjustment (Add)", Order = 2, GroupName = "4.0 Advance Stop & Reverse Entry risk management Settings")]
        [NinjaScriptProperty]
        private bool StopAndReverseAdditionEnabled { get; set; }

        [NinjaScriptProperty]
        [Display(Name = "Wait for Next Valid Trade", Order = 3, GroupName = "4.0 Advance Stop & Reverse Entry risk management Settings")]
        public bool StopAndReverseWaitForNextValidTrade { get; set; }


        /// <summary>
        /// Separate add-on contract counts for the first entry and the runner entry; the attempt
        /// cap comes next.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name = "Contracts to add on each stop/reverse First Entry", Order = 4, GroupName = "4.0 Advance Stop & Reverse Entry risk management Settings")]
        public int StopAndReverseContractstoAdd1 { get; set; }

        [NinjaScriptProperty]
        [Display(Name = "Contracts to add on each stop/reverse Runner Entry", Order = 5, GroupName = "4.0 Advance Stop & Reverse Entry risk management Settings")]
        public int StopAndReverseContractstoAdd2 { get; set; }

        /// <summary>
        /// No Range attribute is set, so zero or negative values are accepted by the grid.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name = "Max # of Attempts to Add", Order = 6, GroupName = "4.0 Advance Stop & Reverse Entry risk management Settings")]
        public int StopandReverseAdditionMaxAttempts { get; set; }

        /// <summary>
        /// The ticks to take off the first profit target after a stop/reverse, and below it how
        /// many times per sequence this repeats.
        /// </summary>
        [Display(Name = "# Of Ticks to reduce (1st profit Target) after stop/reverse", Order = 17, GroupName = "4.0 Advance Stop & Reverse Entry risk management Settings")]
        [NinjaScriptProperty]
        private int StopandReverseDynamicProfitTargetModificationTickstoreduce { get; set; }


        [NinjaScriptProperty]
        [Display(Name = "Repeat # of Times in each trading sequence", Order = 18, GroupName = "4.0 Advance Stop & Reverse Entry risk management Settings")]
        private int StopandReverseDynamicProfitTargetModificationMaxAttempts { get; set; }


        [Display(Name = "Pullback Trend", Order = 1, GroupName = "5.0 Filter settings")]
        [NinjaScriptProperty]
        public bool PullbackTrendFilter { get; set; }

        /// <summary>
        /// Range(1, int.MaxValue) keeps this per-leg limit at 1 or more.
        /// </summary>
        [NinjaScriptProperty]
        [Range(1, int.MaxValue)]
        [Display(Name = "ExplosionMaxTradesperLeg", Order = 5, GroupName = "5.0 Filter settings")]
        public int ExplosionMaxTradesperLeg { get; set; }

        [Display(Name = "Choppy MarketFilter", Order = 6, GroupName = "5.0 Filter settings")]
        [NinjaScriptProperty]
        public bool ChoppyMarketFilter { get; set; }


        /// <summary>
        /// Shown in the grid as "Volatility Filter" although the property is ADXFilter; its bounds
        /// are ADXFilterMinimum and ADXFilterMaximum.
        /// </summary>
        [Display(Name = "Volatility Filter", Order = 7, GroupName = "5.0 Filter settings")]
        [NinjaScriptProperty]
        private bool ADXFilter { get; set; }

        [NinjaScriptProperty]
        [Display(Name = "AutoTrailFilter", Order = 8, GroupName = "5.0 Filter settings")]
        public int AutoTrailFilter { get; set; }

        /// <summary>
        /// Order 0 places this switch at the top of the "5.0 Filter settings" group.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name = "Use Trend HTF Filter", Order = 0, GroupName = "5.0 Filter settings")]
        private bool UseTrendHTFFilter { get; set; }

        /// <summary>
        /// The two bounds are independent integers; no attribute here relates one to the other.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name = "ADXFilter Minimum", Order = 16, GroupName = "5.0 Filter settings")]
        private int ADXFilterMinimum { get; set; }

        [Display(Name = "ADXFilter Maximum", Order = 17, GroupName = "5.0 Filter settings")]
        [NinjaScriptProperty]
        private int ADXFilterMaximum { get; set; }

        /// <summary>
        /// Uses Order 5, the same as ExplosionMaxTradesperLeg in this group.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name = "SlingShot EMA Volume", Order = 5, GroupName = "5.0 Filter settings")]
        private int SlingShotEMAVolume { get; set; }


        [Display(Name = "MomentumFilter", Order = 22, GroupName = "5.0 Filter settings")]
        [NinjaScriptProperty]
        private bool MomentumFilterEnabled { get; set; }

        [Display(Name = "TrendBoost Filter", Order = 23, GroupName = "5.0 Filter settings")]
        [NinjaScriptProperty]
        public bool TrendBoostFilterEnabled { get; set; }

        [NinjaScriptProperty]
        [Display(Name = "VolatilityCrusherFilter", Order = 25, GroupName = "5.0 Filter settings")]
        private bool VolatilityCrusherFilter { get; set; }


        /// <summary>
        /// Trend line display: a switch, then a colour and width for each line.
        /// </summary>
        [Display(Name = "Show Trend Lines", Order = 1, GroupName = "5.1 Trend Lines")]
        [NinjaScriptProperty]
        public bool ShowTrendLines { get; set; }

        /// <summary>
        /// The Brush is excluded from XML serialization; the string property below is the persisted
        /// form.
        /// </summary>
        [Display(Name = "Upper Trendline Color", Order = 5, GroupName = "5.1 Trend Lines")]
        [XmlIgnore]
        [NinjaScriptProperty]
        public Brush UpperTrendlineColor { get; set; }

        /// <summary>
        /// Hidden from the grid. Serialize.BrushToString and StringToBrush convert the brush to and
        /// from text, so the colour survives saving and loading.
        /// </summary>
        [Browsable(false)]
        public string UpperTrendlineColorSerializable
        {
            get { return Serialize.BrushToString(UpperTrendlineColor); }
            set { UpperTrendlineColor = Serialize.StringToBrush(value); }
        }

        /// <summary>
        /// Range keeps the line width at 1 or more.
        /// </summary>
        [Range(1, int.MaxValue)]
        [NinjaScriptProperty]
        [Display(Name = "Upper Trendline Width", Order = 6, GroupName = "5.1 Trend Lines")]
        public int UpperTrendlineWidth { get; set; }

        /// <summary>
        /// The lower line uses the same pattern: an XmlIgnore brush plus a hidden string mirror.
        /// </summary>
        [NinjaScriptProperty]
        [XmlIgnore]
        [Display(Name = "Lower Trendline color", Order = 8, GroupName = "5.1 Trend Lines")]
        public Brush LowerTrendlineColor { get; set; }

        [Browsable(false)]
        public string LowerTrendlineColorSerializable
        {
            get { return Serialize.BrushToString(LowerTrendlineColor); }
            set { LowerTrendlineColor = Serialize.StringToBrush(value); }
        }

        [NinjaScriptProperty]
        [Range(1, int.MaxValue)]
        [Display(Name = "Lower Trendline Width", Order = 9, GroupName = "5.1 Trend Lines")]
        public int LowerTrendlineWidth { get; set; }


        /// <summary>
        /// The high and low values for the trend band, each required by Range to be at least 1.
        /// </summary>
        [Range(1, int.MaxValue)]
        [NinjaScriptProperty]
        [Display(Name = "High Value", Order = 1, GroupName = "5.2 Trend Band Filter Settings")]
        public int WMAHighValue { get; set; }

        [NinjaScriptProperty]
        [Range(1, int.MaxValue)]
        [Display(Name = "Low Value", Order = 2, GroupName = "5.2 Trend Band Filter Settings")]
        public int WMALowValue { get; set; }

        [NinjaScriptProperty]
        [Display(Name = "Show Trend Band", Order = 4, GroupName = "5.2 Trend Band Filter Settings")]
        public bool ShowTrendBand { get; set; }


        /// <summary>
        /// News-time highlighting: a switch, a colour and an opacity.
        /// </summary>
        [Display(Name = "News Filter Enabled", Order = 2, GroupName = "5.3 Market Open and News Event Settings")]
        [NinjaScriptProperty]
        public bool NewsFilterEnabled { get; set; }

        /// <summary>
        /// The same brush and string-mirror pattern as the trend line colours.
        /// </summary>
        [Display(Name = "News Time Color", Order = 4, GroupName = "5.3 Market Open and News Event Settings")]
        [XmlIgnore]
        [NinjaScriptProperty]
        public Brush NewsTimeColor { get; set; }

        [Browsable(false)]
        public string NewsTimeColorSerializable
        {
            get { return Serialize.BrushToString(NewsTimeColor); }
            set { NewsTimeColor = Serialize.StringToBrush(value); }
        }

        /// <summary>
        /// A double with no Range attribute, so the grid accepts any value.
        /// </summary>
        [Display(Name = "News Time Opacity", Order = 3, GroupName = "5.3 Market Open and News Event Settings")]
        [NinjaScriptProperty]
        public double NewsTimeOpacity { get; set; }


        /// <summary>
        /// Per-instrument daily limits. Each Use switch pairs with an amount that must be at least
        /// 1.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name = "UseMaxDailyProfit", Order = 13, GroupName = "6.0 Daily Maxx profit & Maxx loss Settings (Apply to single trade and one instrument)")]
        public bool UseMaxDailyProfit { get; set; }


        [Display(Name = "UseMaxDailyLoss", Order = 14, GroupName = "6.0 Daily Maxx profit & Maxx loss Settings (Apply to single trade and one instrument)")]
        [NinjaScriptProperty]
        public bool UseMaxDailyLoss { get; set; }


        [Range(1, int.MaxValue)]
        [NinjaScriptProperty]
        [Display(Name = "MaxDailyProfit", Order = 16, GroupName = "6.0 Daily Maxx profit & Maxx loss Settings (Apply to single trade and one instrument)")]
        public int MaxDailyProfit { get; set; }

        [NinjaScriptProperty]
        [Range(1, int.MaxValue)]
        [Display(Name = "MaxDailyLoss", Order = 17, GroupName = "6.0 Daily Maxx profit & Maxx loss Settings (Apply to single trade and one instrument)")]
        public int MaxDailyLoss { get; set; }


        /// <summary>
        /// The account-wide profit and loss limits use the same switch-and-amount layout as group
        /// 6.0.
        /// </summary>
        [Display(Name = "Use Max Account Profit", Order = 13, GroupName = "7.0 Master Account Daly profit/Loss Risk Settings (apply to whole Trading account with multiple trading instruments)")]
        [NinjaScriptProperty]
        public bool UseMaxAccountProfit { get; set; }

        [NinjaScriptProperty]
        [Display(Name = "Use Max Account Loss", Order = 14, GroupName = "7.0 Master Account Daly profit/Loss Risk Settings (apply to whole Trading account with multiple trading instruments)")]
        public bool UseMaxAccountLoss { get; set; }

        [Display(Name = "Max Account Profit", Order = 16, GroupName = "7.0 Master Account Daly profit/Loss Risk Settings (apply to whole Trading account with multiple trading instruments)")]
        [NinjaScriptProperty]
        [Range(1, int.MaxValue)]
        public int MaxAccountProfit { get; set; }

        [NinjaScriptProperty]
        [Range(1, int.MaxValue)]
        [Display(Name = "Max Account Loss", Order = 17, GroupName = "7.0 Master Account Daly profit/Loss Risk Settings (apply to whole Trading account with multiple trading instruments)")]
        public int MaxAccountLoss { get; set; }


        /// <summary>
        /// Turns on the trading window set by the start and end times below.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name = "UseTimeFilter", Order = 6, GroupName = "8.0 Trading Time Start & Stop Settings")]
        public bool UseTimeFilter { get; set; }

        /// <summary>
        /// TimeEditorKey shows a time picker, so only the time-of-day part of this DateTime is
        /// edited.
        /// </summary>
        [PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
        [Display(Name = "StartTradingTime", Order = 7, GroupName = "8.0 Trading Time Start & Stop Settings")]
        [NinjaScriptProperty]
        public DateTime StartTradingTime { get; set; }

        [PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
        [Display(Name = "EndTradingTime", Order = 8, GroupName = "8.0 Trading Time Start & Stop Settings")]
        [NinjaScriptProperty]
        public DateTime EndTradingTime { get; set; }


        /// <summary>
        /// Font setting for the top-left text, with Order 210 in the "PnL Display" group.
        /// </summary>
        [Display(Name = "Text Font", Order = 210, GroupName = "PnL Display", Description = "Choose the font Name, size and style for the displaying of the top left text")]
        [NinjaScriptProperty]
        private NinjaTrader.Gui.Tools.SimpleFont myFont { get; set; }

        /// <summary>
        /// A switch for the on-chart PnL text and its font size.
        /// </summary>
        [Display(Name = "Show PnL Text on Chart", Order = 1, GroupName = "PnL Display")]
        [NinjaScriptProperty]
        public bool ShowPnLTextonChart { get; set; }

        [NinjaScriptProperty]
        [Display(Name = "PnL Font Size", Order = 2, GroupName = "PnL Display")]
        public int PnLFontSize { get; set; }


        /// <summary>
        /// Four higher-timeframe switches, labelled with multipliers x2 to x5.
        /// </summary>
        [Display(Name = "UseHTF1 (x2)", Order = 21, GroupName = "Parameters")]
        [NinjaScriptProperty]
        private bool UseHTF1 { get; set; }

        [NinjaScriptProperty]
        [Display(Name = "UseHTF2 (x3)", Order = 22, GroupName = "Parameters")]
        private bool UseHTF2 { get; set; }

        [NinjaScriptProperty]
        [Display(Name = "UseHTF3 (x4)", Order = 23, GroupName = "Parameters")]
        private bool UseHTF3 { get; set; }

        [NinjaScriptProperty]
        [Display(Name = "UseHTF4 (x5)", Order = 24, GroupName = "Parameters")]
        private bool UseHTF4 { get; set; }

        /// <summary>
        /// Opacity for the trend background colours; it is a double with no Range attribute.
        /// </summary>
        [Display(Name = "Background Color Opacity", Order = 100, GroupName = "Parameters")]
        [NinjaScriptProperty]
        public double BackgroundColorOpacity { get; set; }

        /// <summary>
        /// The uptrend and downtrend background brushes each have a hidden string mirror for
        /// serialization.
        /// </summary>
        [NinjaScriptProperty]
        [XmlIgnore]
        [Display(Name = "Uptrend Background Color", Order = 101, GroupName = "Parameters")]
        public Brush UptrendBackgroundColor { get; set; }

        [Browsable(false)]
        public string UptrendBackgroundColorSerializable
        {
            get { return Serialize.BrushToString(UptrendBackgroundColor); }
            set { UptrendBackgroundColor = Serialize.StringToBrush(value); }
        }

        [Display(Name = "Downtrend Background Color", Order = 102, GroupName = "Parameters")]
        [NinjaScriptProperty]
        [XmlIgnore]
        public Brush DowntrendBackgroundColor { get; set; }

        [Browsable(false)]
        public string DowntrendBackgroundColorSerializable
        {
            get { return Serialize.BrushToString(DowntrendBackgroundColor); }
            set { DowntrendBackgroundColor = Serialize.StringToBrush(value); }
        }

        /// <summary>
        /// Labelled "Show Backtesting Data" in the grid although the property is IsBacktesting.
        /// </summary>
        [Display(Name = "Show Backtesting Data", Order = 2, GroupName = "Parameters")]
        [NinjaScriptProperty]
        private bool IsBacktesting { get; set; }

        /// <summary>
        /// Entry-type switches. Most share Order 2 in the "Entries" group.
        /// </summary>
        [Display(Name = "Reversal / Divergence Entry", Order = 2, GroupName = "Entries")]
        [NinjaScriptProperty]
        public bool ReversalDivergenceEntry { get; set; }

        [Display(Name = "HD", Order = 2, GroupName = "Entries")]
        [NinjaScriptProperty]
        private bool HDEnabled { get; set; }

        [Display(Name = "BlueandYellow Entry", Order = 2, GroupName = "Entries")]
        [NinjaScriptProperty]
        private bool BlueandYellowEntry { get; set; }

        [Display(Name = "Pullback Entry", Order = 2, GroupName = "Entries")]
        [NinjaScriptProperty]
        public bool PullbackEntry { get; set; }

        [NinjaScriptProperty]
        [Display(Name = "Volatility Crusher Entry", Order = 2, GroupName = "Entries")]
        private bool VolatilityCrusherEntry { get; set; }

        /// <summary>
        /// Labelled "Volatility Fast" and "Volatility Slow", but stored as EMAFast and EMASlow.
        /// They are integers with no Range attribute.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name = "Volatility Fast", Order = 20, GroupName = "Entries")]
        private int EMAFast { get; set; }

        [Display(Name = "Volatility Slow", Order = 21, GroupName = "Entries")]
        [NinjaScriptProperty]
        private int EMASlow { get; set; }

        [NinjaScriptProperty]
        [Display(Name = "Slingshot Entry", Order = 2, GroupName = "Entries")]
        private bool SlingshotEnabled { get; set; }


        [Display(Name = "Explosion Entry", Order = 2, GroupName = "Entries")]
        [NinjaScriptProperty]
        private bool ExplosionEntryEnabled { get; set; }


        [Display(Name = "MomentumEntry", Order = 2, GroupName = "Entries")]
        [NinjaScriptProperty]
        private bool MomentumEntryEnabled { get; set; }


        /// <summary>
        /// A thin wrapper that only calls CreateWPFControls.
        /// </summary>
        private void AddWPFControls()
        {
            CreateWPFControls();
        }

        /// <summary>
        /// Calls DisposeWPFControls; this is a separate method from RemoveWPFControls above, which
        /// detaches the grid from Chart Trader.
        /// </summary>
        private void RemoveWPFControl()
        {
            DisposeWPFControls();
        }


        /// <summary>
        /// Looks only at the current bar. Example: open 100 and close 101 gives true; when close
        /// equals open, both helpers return false.
        /// </summary>
        private bool isUpTrend() { return Close[0] > Open[0]; }

        private bool isDownTrend() { return Close[0] < Open[0]; }

        /// <summary>
        /// A plain data holder for one pivot's values; it has no logic, and every field is a
        /// settable auto-property.
        /// </summary>
        public class MyPivot
        {
            /// <summary>
            /// The close, high and low prices of the pivot bar.
            /// </summary>
            public double PivotBrickClosePrice { get; set; }
            public double PivotBrickHighPrice { get; set; }
            public double PivotBrickLowPrice { get; set; }

            /// <summary>
            /// The high-side and low-side delta values at the pivot.
            /// </summary>
            public double PivotHighDelta { get; set; }
            public double PivotLowDelta { get; set; }

            /// <summary>
            /// The pivot's volume and two percentages.
            /// </summary>
            public double PivotVolume { get; set; }
            public double FirstPercentage { get; set; }
            public double SecondPercentage { get; set; }

            /// <summary>
            /// Indicator readings stored with the pivot.
            /// </summary>
            public double RSIAvg { get; set; }
            public double ADX { get; set; }
            /// <summary>
            /// The bar index at which the pivot was recorded.
            /// </summary>
            public int CurrentBar { get; set; }
        }

    #endregion Old stuff and Function declarations

    }
}
