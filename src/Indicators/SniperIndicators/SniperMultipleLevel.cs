/*
 * Draws session reference levels on a price chart: current- and prior-day open, high and low
 * values, a VWAP line with six deviation bands taken from a VWAP81978 instance, and boxed
 * premarket and initial-balance ranges. OnStateChange declares the plots and defaults, adds a
 * 1-minute series and creates the VWAP81978 instance. OnBarUpdate then splits work by series.
 * Minute bars detect when configured times of day are crossed, record where each window starts,
 * and at its end store the window's high and low and draw a rectangle and a midline. Chart bars
 * copy the day and VWAP values into plots and repeat the stored window levels, so those plots show
 * whatever the minute series last computed.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Windows.Media;
using System.Windows.Threading;
using NinjaTrader.Cbi;
using NinjaTrader.Core;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

//This namespace holds Indicators in this folder and is required. Do not change it.
namespace NinjaTrader.NinjaScript.Indicators.SniperIndicators
{
	/// <summary>
	/// The plot order in SetDefaults fixes each plot's Values index. Plots[n], PlotBrushes[13] and
	/// every Series getter below rely on that order, so inserting or moving an AddPlot call means
	/// renumbering all of them together.
	/// </summary>
	public class SniperMultipleLevel : Indicator
	{
        /// <summary>
        /// Created in DataLoaded and read on every chart bar; its PlotVWAP and band series feed the
        /// VWAP and Dev plots.
        /// </summary>
        private VWAP81978 myVWAP8; 
        /// <summary>
        /// Minute-series bar index at which the premarket window started. It stays 0 until the
        /// first start crossing, and the end handler treats 0 as "no window yet".
        /// </summary>
        private int lastclosebar;
        private DateTime lastclosebartime;
        private bool validtradinghours;
        private DateTime LastRegionTime;
        private double midlineprice;
        /// <summary>
        /// Same role as lastclosebar, but for the initial-balance window.
        /// </summary>
        private int InitialBalancelastclosebar;
        private DateTime InitialBalancelastclosebartime;
        private bool InitialBalancevalidtradinghours;
        private DateTime InitialBalanceLastRegionTime;
        private double InitialBalancemidlineprice;
        /// <summary>
        /// Premarket high and low written by the minute series at the end crossing and replotted on
        /// every chart bar. They stay 0 until the first window completes.
        /// </summary>
        private double Premarketovernighthigh;
        private double Premarketovernightlow;
        /// <summary>
        /// Initial-balance high and low from the latest completed window. IBMid and both extensions
        /// are derived from them, so all five plots read 0 until the first window ends.
        /// </summary>
        private double InitialBalancehigh;
        private double InitialBalancelow;

        public SniperMultipleLevel()
        {
            // Registers a vendor license requirement for this indicator with the platform when an
            // instance is constructed.
            VendorLicense("ExampleVendor", "SniperIndicators", "www.vendor.example", "info@vendor.example", null);
        }

		protected override void OnStateChange()
		{
			// SetDefaults runs before any data exists, so only defaults, plots and property values
			// are set here. The data series is added in Configure and the VWAP81978 instance is
			// created in DataLoaded, when bars are available.
			if (State == State.SetDefaults)
			{
				Description											= @"Enter the description for your new custom Indicator here.";
				Name												= "SniperMultipleLevel";
				Calculate											= Calculate.OnBarClose;
				IsOverlay											= true;
				DisplayInDataBox									= true;
				DrawOnPricePanel									= true;
				DrawHorizontalGridLines								= true;
				DrawVerticalGridLines								= true;
				PaintPriceMarkers									= true;
				ScaleJustification									= NinjaTrader.Gui.Chart.ScaleJustification.Right;
				IsAutoScale											= false;
				//Disable this property if your indicator requires custom values that cumulate with each new market data event. 
				//See Help Guide for additional information.
				IsSuspendedWhileInactive							= true;
                // Only TimeOfDay of these DateTime values is ever compared, so the date part that
                // Parse fills in has no effect. PremarketEnd and InitialBalanceStart both default
                // to 09:30, so the premarket box ends on the bar where the initial-balance window
                // begins.
                PremarketStart = DateTime.Parse("00:20", System.Globalization.CultureInfo.InvariantCulture);
                PremarketEnd = DateTime.Parse("9:30", System.Globalization.CultureInfo.InvariantCulture);
                InitialBalanceStart = DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture);
                InitialBalanceEnd = DateTime.Parse("10:30", System.Globalization.CultureInfo.InvariantCulture);
                PremarketRegionColor = Brushes.Cyan;
                InitialBalanceRegionColor = Brushes.Yellow;
                // Passed to Draw.Rectangle as the fill opacity on its 0–100 scale, so 10 gives a
                // faint tint.
                PremarketRegionOpacity = 10;
                InitialBalanceRegionOpacity = 10;
                // Plot index follows call order: CDHigh is 0, through IBExtLow at 23.
                AddPlot(new Stroke(Brushes.Brown, 3), PlotStyle.Dot, "CDHigh");
                Plots[0].DashStyleHelper = DashStyleHelper.Dash;
                AddPlot(new Stroke(Brushes.MediumSeaGreen, 3), PlotStyle.Dot, "CDLow");
                Plots[1].DashStyleHelper = DashStyleHelper.Dash;
                AddPlot(new Stroke(Brushes.Orange, 3), PlotStyle.Cross, "CDOpen");
                AddPlot(new Stroke(Brushes.DarkRed, 3), PlotStyle.Cross, "PDHigh");
                Plots[3].DashStyleHelper = DashStyleHelper.DashDot;
                AddPlot(new Stroke(Brushes.DarkOliveGreen, 3), PlotStyle.Cross, "PDLow");
                Plots[4].DashStyleHelper = DashStyleHelper.DashDot;
                AddPlot(new Stroke(Brushes.Yellow, 3), PlotStyle.Cross, "PDOpen");
                Plots[5].DashStyleHelper = DashStyleHelper.DashDot;
                AddPlot(new Stroke(Brushes.IndianRed, 3), PlotStyle.Cross, "PDClose");
                Plots[6].DashStyleHelper = DashStyleHelper.DashDot;
                AddPlot(new Stroke(Brushes.SteelBlue, 1), PlotStyle.Cross, "DevU3");
                AddPlot(new Stroke(Brushes.SteelBlue, 1), PlotStyle.Cross, "DevU2");
                AddPlot(new Stroke(Brushes.SteelBlue, 1), PlotStyle.Cross, "DevU1");
                AddPlot(new Stroke(Brushes.SteelBlue, 1), PlotStyle.Cross, "DevL1");
                AddPlot(new Stroke(Brushes.SteelBlue, 1), PlotStyle.Cross, "DevL2");
                AddPlot(new Stroke(Brushes.SteelBlue, 1), PlotStyle.Cross, "DevL3");
                AddPlot(new Stroke(Brushes.MediumSeaGreen, 4), PlotStyle.Line, "VWAP");
                AddPlot(new Stroke(Brushes.White, 1), PlotStyle.Cross, "OFPOC");
                AddPlot(new Stroke(Brushes.White, 1), PlotStyle.Cross, "OFVAH");
                AddPlot(new Stroke(Brushes.White, 1), PlotStyle.Cross, "OFVAL");
                AddPlot(new Stroke(Brushes.Green, 5), PlotStyle.Cross, "PremarketHigh");
                AddPlot(new Stroke(Brushes.Maroon, 5), PlotStyle.Cross, "PremarketLow");
                AddPlot(new Stroke(Brushes.Cyan, 5), PlotStyle.Cross, "IBHigh");
                AddPlot(new Stroke(Brushes.Cyan, 5), PlotStyle.Cross, "IBLow");
                AddPlot(new Stroke(Brushes.White, 3), PlotStyle.Cross, "IBMid");
                // Index 21 is IBMid, the 22nd AddPlot call above.
                Plots[21].DashStyleHelper = DashStyleHelper.DashDot;
      
                AddPlot(new Stroke(Brushes.DarkMagenta, 4), PlotStyle.Cross, "IBExtHigh");
                Plots[22].DashStyleHelper = DashStyleHelper.DashDot;
                AddPlot(new Stroke(Brushes.DarkMagenta, 4), PlotStyle.Cross, "IBExtLow");
                Plots[23].DashStyleHelper = DashStyleHelper.DashDot;
	        }
			else if (State == State.Configure)
			{
                // This 1-minute series becomes BarsInProgress 1 and Times[1]/Highs[1]/Lows[1].
                // Window boundaries are found at minute resolution whatever the chart's own bar
                // period is.
                AddDataSeries(BarsPeriodType.Minute, 1);
			}
			else if (State == State.DataLoaded)
			{				
                // Built on the primary input, so its values line up with chart bars when read with
                // [0] in OnBarUpdate.
                this.myVWAP8 = VWAP81978();
			}
		}

		protected override void OnBarUpdate()
		{
            // Both series need at least two bars, because the crossing tests below read
            // Times[1][1], the previous minute bar.
            if (CurrentBars[0] < 1 || CurrentBars[1] < 1)
			{ return; } 
            
            if (BarsInProgress == 0)
            {
                // CurrentDayOHL and PriorDayOHLC are built-in day-level indicators, and their
                // current values are copied into this indicator's plots on each chart bar.
                CDHigh[0] = CurrentDayOHL().CurrentHigh[0];
                CDLow[0] = CurrentDayOHL().CurrentLow[0];
                CDOpen[0] = CurrentDayOHL().CurrentOpen[0];
                
                PDHigh[0] = PriorDayOHLC().PriorHigh[0];
                PDLow[0] = PriorDayOHLC().PriorLow[0];
                PDOpen[0] = PriorDayOHLC().PriorOpen[0];
                PDClose[0] = PriorDayOHLC().PriorClose[0];

                DevU3[0] = myVWAP8.PlotVWAP3U[0];
                DevU2[0] = myVWAP8.PlotVWAP2U[0];
                DevU1[0] = myVWAP8.PlotVWAP1U[0];
                DevL1[0] = myVWAP8.PlotVWAP1L[0];
                DevL2[0] = myVWAP8.PlotVWAP2L[0];
                DevL3[0] = myVWAP8.PlotVWAP3L[0];
                VWAP[0] = myVWAP8.PlotVWAP[0];

                // These fields are set only in the BarsInProgress 1 branch, so each chart bar
                // repeats the most recent window levels until the next window ends.
                PremarketHigh[0] = Premarketovernighthigh;
                PremarketLow[0] = Premarketovernightlow;
                IBHigh[0] = InitialBalancehigh;
                IBLow[0] = InitialBalancelow;
                // Worked example: with an IB high of 4520 and low of 4500, the range is 20, the
                // midpoint is 4510 and the extensions are 4540 and 4480.
                IBMid[0] = InitialBalancelow + ((InitialBalancehigh - InitialBalancelow) / 2);
                // Each extension projects one full IB range beyond the high or the low.
                IBExtHigh[0] = InitialBalancehigh + (InitialBalancehigh - InitialBalancelow);
                IBExtLow[0] = InitialBalancelow - (InitialBalancehigh - InitialBalancelow);

                // Colors the VWAP plot (index 13) bar by bar: SeaGreen when the close is above
                // VWAP, Brown when it is at or below it.
                if (Close[0] > myVWAP8.PlotVWAP[0])
                { PlotBrushes[13][0] = Brushes.SeaGreen; }
                else
                { PlotBrushes[13][0] = Brushes.Brown; } 
                        
                    
            }

            // Minute-series work: detecting time-of-day crossings for both windows and drawing
            // their boxes.
            if (BarsInProgress == 1)
            {
                // Fires only on the first minute bar at or after the start time whose previous bar
                // was earlier in the day. For example, a 09:29 then 09:30 pair triggers a 09:30
                // start, and the next bar does not. For a start of 00:20, the previous bar must
                // fall between 00:00 and 00:19; if the prior bar is 23:59 from the day before, its
                // time of day is later and nothing fires.
                if (Times[1][0].TimeOfDay >= PremarketStart.TimeOfDay && !(Times[1][1].TimeOfDay >= PremarketStart.TimeOfDay))
				{
                    // Marks the window start. The end handler measures its lookback from this bar
                    // index, and the drawing tags and left edges use lastclosebartime.
                    lastclosebar = CurrentBars[1];
                    lastclosebartime = Times[1][0];
                    validtradinghours = false;
				}

                // Same crossing test applied to the end time. It closes the window that was opened
                // at the last start crossing.
                if (Times[1][0].TimeOfDay >= PremarketEnd.TimeOfDay && !(Times[1][1].TimeOfDay >= PremarketEnd.TimeOfDay))
                { 
                    // Skips an end crossing that comes before any start has been recorded since
                    // loading, because lastclosebar is still 0 then.
                    if ((lastclosebar > 0))
                    {
                        // While BarsInProgress is 1, CurrentBar, High and Low refer to the minute
                        // series. The lookback is the count of minute bars since the start bar.
                        // For example, a start at index 1000 and an end at 1550 give 550 bars,
                        // which is bars-ago 0 to 549, or indexes 1001 to 1550.
                        Premarketovernighthigh = Highs[1][HighestBar(High, CurrentBar - lastclosebar)];
                        Premarketovernightlow = Lows[1][LowestBar(Low, CurrentBar - lastclosebar)];
                        // The tag includes the start time, so each day gets its own rectangle and
                        // earlier days' boxes stay on the chart. A premarket and an IB window with
                        // identical start times would share a tag, and the later draw would
                        // replace the earlier one.
                        Draw.Rectangle(this, "MyRectangle" + lastclosebartime, false, lastclosebartime, High[HighestBar(Highs[1], (CurrentBars[1] - lastclosebar))], Times[1][0], Low[LowestBar(Lows[1], (CurrentBars[1] - lastclosebar))], Brushes.Transparent, PremarketRegionColor, PremarketRegionOpacity);
                        validtradinghours = true;
                        // Midline is low plus half the range. For example, a high of 4510 and a
                        // low of 4490 give 4500. The midlineprice field is shared with the IB
                        // block and is overwritten there.
                        midlineprice = Low[LowestBar(Lows[1], (CurrentBars[1] - lastclosebar))];
                        midlineprice += (High[HighestBar(Highs[1], (CurrentBars[1] - lastclosebar))] - Low[LowestBar(Lows[1], (CurrentBars[1] - lastclosebar))]) / 2;
                        // A horizontal line at the midpoint spans from the start time to the end
                        // bar, tagged per day like the rectangle.
                        Draw.Line(this, "MyLine" + lastclosebartime, false, lastclosebartime, midlineprice,Times[1][0], midlineprice, PremarketRegionColor, DashStyleHelper.Solid, 1);
                        LastRegionTime = Times[1][0];
                    }
                }                    

                // Initial-balance start crossing, using the same first-bar-at-or-after test as the
                // premarket start.
                if (Times[1][0].TimeOfDay >= InitialBalanceStart.TimeOfDay && !(Times[1][1].TimeOfDay >= InitialBalanceStart.TimeOfDay))
                {
                    InitialBalancelastclosebar = CurrentBars[1];
                    InitialBalancelastclosebartime = Times[1][0];
                    InitialBalancevalidtradinghours = false;
                }

                // Initial-balance end crossing. It stores the IB high and low that the chart-bar
                // branch turns into the five IB plots.
                if (Times[1][0].TimeOfDay >= InitialBalanceEnd.TimeOfDay && !(Times[1][1].TimeOfDay >= InitialBalanceEnd.TimeOfDay))
                {
                    if ((InitialBalancelastclosebar > 0))
                    {
                        // The lookback is computed the same way as for premarket, counted from
                        // InitialBalancelastclosebar on the minute series.
                        InitialBalancehigh = Highs[1][HighestBar(High, CurrentBar - InitialBalancelastclosebar)];
                        InitialBalancelow = Lows[1][LowestBar(Low, CurrentBar - InitialBalancelastclosebar)];
                        // Uses the same "MyRectangle" tag prefix as the premarket box. The two
                        // tags differ only through their start times.
                        Draw.Rectangle(this, "MyRectangle" + InitialBalancelastclosebartime, false, InitialBalancelastclosebartime, High[HighestBar(Highs[1], (CurrentBars[1] - InitialBalancelastclosebar))], Times[1][0], Low[LowestBar(Lows[1], (CurrentBars[1] - InitialBalancelastclosebar))], Brushes.Transparent, InitialBalanceRegionColor, InitialBalanceRegionOpacity);
                        InitialBalancevalidtradinghours = true;
                        // Midpoint of the IB range for the drawn line. It is computed the same way
                        // as IBMid in the chart-bar branch, but from the minute-series lookback.
                        midlineprice = Low[LowestBar(Lows[1], (CurrentBars[1] - InitialBalancelastclosebar))];
                        midlineprice += (High[HighestBar(Highs[1], (CurrentBars[1] - InitialBalancelastclosebar))] - Low[LowestBar(Lows[1], (CurrentBars[1] - InitialBalancelastclosebar))]) / 2;
                        Draw.Line(this, "MyLine" + InitialBalancelastclosebartime, false, InitialBalancelastclosebartime, midlineprice, Times[1][0], midlineprice, InitialBalanceRegionColor, DashStyleHelper.Solid, 1);
                        InitialBalanceLastRegionTime = Times[1][0];
                    }
                } 
            }
            
		}

        #region Properties

        /// <summary>
        /// The Series getters expose plots by name for other scripts. They are hidden from the
        /// property grid and from XML serialization, and each one returns the Values entry matching
        /// its AddPlot position.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public Series<double> CDHigh
        {
            get { return Values[0]; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public Series<double> CDLow
        {
            get { return Values[1]; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public Series<double> CDOpen
        {
            get { return Values[2]; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public Series<double> PDHigh
        {
            get { return Values[3]; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public Series<double> PDLow
        {
            get { return Values[4]; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public Series<double> PDOpen
        {
            get { return Values[5]; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public Series<double> PDClose
        {
            get { return Values[6]; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public Series<double> DevU3
        {
            get { return Values[7]; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public Series<double> DevU2
        {
            get { return Values[8]; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public Series<double> DevU1
        {
            get { return Values[9]; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public Series<double> DevL1
        {
            get { return Values[10]; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public Series<double> DevL2
        {
            get { return Values[11]; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public Series<double> DevL3
        {
            get { return Values[12]; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public Series<double> VWAP
        {
            get { return Values[13]; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public Series<double> OFPOC
        {
            get { return Values[14]; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public Series<double> OFVAH
        {
            get { return Values[15]; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public Series<double> OFVAL
        {
            get { return Values[16]; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public Series<double> PremarketHigh
        {
            get { return Values[17]; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public Series<double> PremarketLow
        {
            get { return Values[18]; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public Series<double> IBHigh
        {
            get { return Values[19]; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public Series<double> IBLow
        {
            get { return Values[20]; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public Series<double> IBMid
        {
            get { return Values[21]; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public Series<double> IBExtHigh
        {
            get { return Values[22]; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public Series<double> IBExtLow
        {
            get { return Values[23]; }
        }
        
        /// <summary>
        /// The time editor lets users enter a time of day, and these values are saved with the
        /// workspace as indicator parameters.
        /// </summary>
        [NinjaScriptProperty]
        [PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
        [Display(Name = "Premarket Start Trigger Time", Order = 1, GroupName = "Parameters")]
        public DateTime  PremarketStart
        { get; set; }

        [NinjaScriptProperty]
        [PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
        [Display(Name = "Premarket End Trigger Time", Order = 2, GroupName = "Parameters")]
        public DateTime PremarketEnd
        { get; set; }

        [NinjaScriptProperty]
        [PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
        [Display(Name = "Initial Balance Start Trigger Time", Order = 1, GroupName = "Parameters")]
        public DateTime InitialBalanceStart
        { get; set; }

        [NinjaScriptProperty]
        [PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
        [Display(Name = "Initial Balance End Trigger Time", Order = 2, GroupName = "Parameters")]
        public DateTime InitialBalanceEnd
        { get; set; }

        /// <summary>
        /// A Brush cannot be XML-serialized directly, so it is marked XmlIgnore and persisted
        /// through the string property below.
        /// </summary>
        [NinjaScriptProperty]
        [XmlIgnore()]
        [Display(Name = "Premarket Region Color", Order = 3, GroupName = "Parameters")]
        public Brush PremarketRegionColor
        { get; set; }
        /// <summary>
        /// Converts the brush to and from a string for workspace saving. It is hidden from the grid
        /// so only the brush editor shows.
        /// </summary>
        [Browsable(false)]
        public string PremarketRegionColorSerializable
        {
            get { return Serialize.BrushToString(PremarketRegionColor); }
            set { PremarketRegionColor = Serialize.StringToBrush(value); }
        }

        /// <summary>
        /// Forwarded as the rectangle fill opacity. The code does not clamp it to 0–100.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name = "Premarket Region Opacity", Order = 4, GroupName = "Parameters")]
        public int PremarketRegionOpacity
        { get; set; }

        [NinjaScriptProperty]
        [XmlIgnore()]
        [Display(Name = "InitialBalance Region Color", Order = 3, GroupName = "Parameters")]
        public Brush InitialBalanceRegionColor
        { get; set; }
        /// <summary>
        /// String form of the IB region brush for saving, mirroring the premarket pair above.
        /// </summary>
        [Browsable(false)]
        public string InitialBalanceRegionColorSerializable
        {
            get { return Serialize.BrushToString(InitialBalanceRegionColor); }
            set { InitialBalanceRegionColor = Serialize.StringToBrush(value); }
        }

        [NinjaScriptProperty]
        [Display(Name = "InitialBalance Region Opacity", Order = 4, GroupName = "Parameters")]
        public int InitialBalanceRegionOpacity
        { get; set; }

        #endregion
    }
}
