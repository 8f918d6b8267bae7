/*
 * Derives a trend code for the chart from four added series of a custom bar type. When one of
 * these series closes a bar, it updates two stored states. Its bar state comes from whether its
 * last two bars closed in the same direction, and its cloud state from a fast WMA crossing a slow
 * WMA of its closes. Each chart bar combines the stored states of the enabled series into a bar
 * code (1 or -1) on plot 0 and a cloud code (2 or -2) on plot 1, with matching brushes.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
#endregion

//This namespace holds Indicators in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Indicators.SniperIndicators
{
	public class SniperTrend : Indicator
	{
		/// <summary>
		/// Bar state per series: 1 after two consecutive up bars and -1 after two consecutive down
		/// bars, starting at 0. HTF1 keeps its last value when no pair forms, while HTF2-4 reset to
		/// 0.
		/// </summary>
		private int HTF1BarColor;
		private int HTF2BarColor;
		private int HTF3BarColor;
		private int HTF4BarColor;
		/// <summary>
		/// Cloud state per series: 1 after the low-period WMA crosses above the high-period WMA and
		/// -1 after it crosses below. It holds until the opposite cross and is 0 before the first
		/// one.
		/// </summary>
		private int HTF1CloudColor;
		private int HTF2CloudColor;
		private int HTF3CloudColor;
		private int HTF4CloudColor;
	
		public SniperTrend()
		{
			VendorLicense("ExampleVendorLLC", "SniperIndicators", "www.examplevendor.example", "info@examplevendor.example");
		}
	
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= "Enter the description for your new custom Indicator here.";
				Name										= "SniperTrend";
				Calculate									= Calculate.OnBarClose;
				IsOverlay									= false;
				DisplayInDataBox							= true;
				DrawOnPricePanel							= true;
				DrawHorizontalGridLines						= true;
				DrawVerticalGridLines						= true;
				PaintPriceMarkers							= true;
				ScaleJustification							= NinjaTrader.Gui.Chart.ScaleJustification.Right;
				//Disable this property if your indicator requires custom values that cumulate with each new market data event. 
				//See Help Guide for additional information.
				IsSuspendedWhileInactive					= true;
				
				// Trend Filter Settings
						
				WMAHighValue			= 80;
				// WMALowValue is the period of the line that crosses, and WMAHighValue the period
				// of the line it crosses; with the defaults, a 40-period WMA crossing an 80-period
				// WMA flips the cloud state.
				WMALowValue				= 40;
						
				// Dot Color parameter settings			
				DotColorBarandCloud			= Brushes.Yellow;		
				DotColorBarOnly				= Brushes.SteelBlue;
				

				// Hidden Plot Are for Color Based for Strategy
				AddPlot(new Stroke(Brushes.Blue, 1.0f), PlotStyle.Bar, "BarColor");
				AddPlot(new Stroke(Brushes.Blue, 1.0f), PlotStyle.Dot, "CloudColor");
				
				
				// Time Frame and Heiken Ashi Parameters
				
				UseHTF1				= true;
				UseHTF2				= true;
				UseHTF3				= true;
				UseHTF4				= true;
				

				// Each Trend/BrickSize pair sets Value and BaseBarsPeriodValue of one added
				// series: x2 feeds BarsInProgress 1 (HTF1), x3 feeds 2, x4 feeds 3 and x5 feeds 4.
				x2Trend			= 20;
				x2BrickSize			= 40;
				x3Trend				= 30;
				x3BrickSize			= 60;
				x4Trend				= 40;
				x4BrickSize			= 80;
				x5Trend				= 50;
				x5BrickSize			= 100;

			}
			else if (State == State.Configure)
			{
				// All four series are added whatever the UseHTF flags say, so indices 1-4 always
				// exist; the flags only decide which series take part in the chart-bar
				// combination.
				AddDataSeries(new BarsPeriod { BarsPeriodType = (BarsPeriodType)1596, Value = x2Trend, BaseBarsPeriodValue = x2BrickSize });
				AddDataSeries(new BarsPeriod { BarsPeriodType = (BarsPeriodType)1596, Value = x3Trend, BaseBarsPeriodValue = x3BrickSize });		
				AddDataSeries(new BarsPeriod { BarsPeriodType = (BarsPeriodType)1596, Value = x4Trend, BaseBarsPeriodValue = x4BrickSize });		
				AddDataSeries(new BarsPeriod { BarsPeriodType = (BarsPeriodType)1596, Value = x5Trend, BaseBarsPeriodValue = x5BrickSize });	
			}
		}

		protected override void OnBarUpdate()
		{

			
			if (BarsInProgress == 0) // Current Chart Time Frame
			{
				// neutralHTF is true when every enabled series has bar state 0, or when no series
				// is enabled; either way no bar code is written.
				bool neutralHTF = (!UseHTF1 || HTF1BarColor == 0) && (!UseHTF2 || HTF2BarColor == 0) && (!UseHTF3 || HTF3BarColor == 0) && (!UseHTF4 || HTF4BarColor == 0);
				// A long code needs every enabled bar state to be at least 0, and a disabled
				// series counts as agreeing. Example: HTF1 = 1, HTF2 = 0, HTF3 and HTF4 off gives
				// code 1, and the short test then fails on HTF1. Since a non-neutral result means
				// some enabled state is non-zero, both tests can't pass together.
				if (!neutralHTF && (!UseHTF1 || ((HTF1BarColor >= 0) && UseHTF1)) // HTF1
                	&& (!UseHTF2 || ((HTF2BarColor >= 0) && UseHTF2)) // HTF2
                	&& (!UseHTF3 || ((HTF3BarColor >= 0) && UseHTF3)) // HTF3
                	&& (!UseHTF4 || ((HTF4BarColor >= 0) && UseHTF4))) // HTF4
            	{
					BarColor[0] = 1;
					PlotBrushes[0][0] = Brushes.Green; 
            	}	
				
				if (!neutralHTF && (!UseHTF1 || ((HTF1BarColor <= 0) && UseHTF1)) // HTF1
                	&& (!UseHTF2 || ((HTF2BarColor <= 0) && UseHTF2)) // HTF2
                	&& (!UseHTF3 || ((HTF3BarColor <= 0) && UseHTF3)) // HTF3
                	&& (!UseHTF4 || ((HTF4BarColor <= 0) && UseHTF4))) // HTF4
            	{
					BarColor[0] = -1;
					PlotBrushes[0][0] = Brushes.Red; 
            	}
				
				// A cloud code needs every enabled series at exactly 1 (or -1), so any series at 0
				// blocks both. With all four flags off both tests pass, and the short one, written
				// last, leaves -2 and red.
				if ((!UseHTF1 || ((HTF1CloudColor == 1) && UseHTF1)) // HTF1
                	&& (!UseHTF2 || ((HTF2CloudColor == 1) && UseHTF2)) // HTF2
                	&& (!UseHTF3 || ((HTF3CloudColor == 1) && UseHTF3)) // HTF3
                	&& (!UseHTF4 || ((HTF4CloudColor == 1) && UseHTF4))) // HTF4
            	{
					CloudColor[0] = 2;
					PlotBrushes[1][0] = Brushes.Green; 
            	}	
				
				if ((!UseHTF1 || ((HTF1CloudColor == -1) && UseHTF1)) // HTF1
                	&& (!UseHTF2 || ((HTF2CloudColor == -1) && UseHTF2)) // HTF2
                	&& (!UseHTF3 || ((HTF3CloudColor == -1) && UseHTF3)) // HTF3
                	&& (!UseHTF4 || ((HTF4CloudColor == -1) && UseHTF4))) // HTF4
            	{
					CloudColor[0] = -2;
					PlotBrushes[1][0] = Brushes.Red; 
            	}
				
			}
			
			// CurrentBar here counts bars of the series now updating, so each added series is
			// skipped until its own second bar.
			if (BarsInProgress > 0 && CurrentBar < 1) // one bar back is read below
				return;

			if (BarsInProgress == 1) // UseHTF1
			{ 
				// With lookback 1 the cross is tested only on the latest bar, so the cloud state
				// changes just on the crossing bar.
				if (CrossAbove(WMA(Closes[1], WMALowValue), WMA(Closes[1], WMAHighValue),1))	
			   		HTF1CloudColor = 1;
			   	
				if (CrossBelow(WMA(Closes[1], WMALowValue), WMA(Closes[1], WMAHighValue),1))	
			   		HTF1CloudColor = -1;	
			   	
				// Close and Open follow BarsInProgress, so CountIf counts this series' last 5
				// bars. With a down cloud and five straight up bars, the update ends before either
				// bar state is set. With an up cloud and five straight down bars, it ends after
				// the up check but before the down check.
				if (HTF1CloudColor == -1)
				{
                    if (CountIf(() => Close[0] > Open[0], 5) >= 5)
					return;
				}
				
				// This series has no reset branch, so HTF1BarColor keeps its previous 1 or -1 when
				// the last two bars differ or one closes at its open.
				if ((Closes[1][0] > Opens[1][0]) 
				&& (Closes[1][1] > Opens[1][1]))
					HTF1BarColor = 1;
								
				if (HTF1CloudColor == 1)	
				{ 
                    if (CountIf(() => Close[0] < Open[0], 5) >= 5)
					return;
				}
				if ((Closes[1][0] < Opens[1][0]) 
				&& (Closes[1][1] < Opens[1][1]))
					HTF1BarColor = -1;
			}
			
			if (BarsInProgress == 2) // UseHTF2
			{ 
				// A bar that closes at its open counts as neither up nor down, so it yields state
				// 0 here.
				if (Closes[2][0] > Opens[2][0] 
				&& Closes[2][1] > Opens[2][1])
					HTF2BarColor = 1;
				else if (Closes[2][0] < Opens[2][0] 
				&& Closes[2][1] < Opens[2][1])
					HTF2BarColor = -1;
				else HTF2BarColor = 0;	
				
				if (CrossAbove(WMA(Closes[2], WMALowValue), WMA(Closes[2], WMAHighValue),1))	
			   		HTF2CloudColor = 1;
			   	
				if (CrossBelow(WMA(Closes[2], WMALowValue), WMA(Closes[2], WMAHighValue),1))	
			   		HTF2CloudColor = -1;				
			}
			
			if (BarsInProgress == 3) // UseHTF3
			{ 
				if (Closes[3][0] > Opens[3][0] 
				&& Closes[3][1] > Opens[3][1])
					HTF3BarColor = 1;
				else if (Closes[3][0] < Opens[3][0] 
				&& Closes[3][1] < Opens[3][1])
					HTF3BarColor = -1;
				else HTF3BarColor = 0;	
				
				if (CrossAbove(WMA(Closes[3], WMALowValue), WMA(Closes[3], WMAHighValue),1))	
			   		HTF3CloudColor = 1;
			   	
				if (CrossBelow(WMA(Closes[3], WMALowValue), WMA(Closes[3], WMAHighValue),1))	
			   		HTF3CloudColor = -1;
			}
			
			if (BarsInProgress == 4) // UseHTF4
			{ 
				if (Closes[4][0] > Opens[4][0] 
				&& Closes[4][1] > Opens[4][1])
					HTF4BarColor = 1;
				else if (Closes[4][0] < Opens[4][0] 
				&& Closes[4][1] < Opens[4][1])
					HTF4BarColor = -1;	
				else HTF4BarColor = 0;	
				
				if (CrossAbove(WMA(Closes[4], WMALowValue), WMA(Closes[4], WMAHighValue),1))	
			   		HTF4CloudColor = 1;
			   	
				if (CrossBelow(WMA(Closes[4], WMALowValue), WMA(Closes[4], WMAHighValue),1))	
			   		HTF4CloudColor = -1;
			}			
		}

		#region Properties
		/// <summary>
		/// Range only keeps each period at 1 or more; nothing requires the low value to be below
		/// the high value.
		/// </summary>
		[Range(1, int.MaxValue)]
		[Display(Name="High Value", Order=1, GroupName="5.2 Trend Band Filter Settings")]
		[NinjaScriptProperty]
		public int WMAHighValue
		{ get; set; }

		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="Low Value", Order=2, GroupName="5.2 Trend Band Filter Settings")]
		public int WMALowValue
		{ get; set; }		
	
		// DotColor Settings
		
		[XmlIgnore]
		[NinjaScriptProperty]
		[Display(Name="DotColor Bar and Cloud", Order=4, GroupName="Parameters")]		
		public Brush DotColorBarandCloud
		{ get; set; }
		
		/// <summary>
		/// Hidden string twin that converts the brush through Serialize so it can be saved and
		/// restored as XML.
		/// </summary>
		[Browsable(false)]
		public string DotColorBarandCloudSerializable
		{
			get { return Serialize.BrushToString(DotColorBarandCloud); }
			set { DotColorBarandCloud = Serialize.StringToBrush(value); }
		}		
		
		[XmlIgnore]
		[NinjaScriptProperty]
		[Display(Name="DotColor Bar Only", Order=4, GroupName="Parameters")]		
		public Brush DotColorBarOnly
		{ get; set; }
		
		[Browsable(false)]
		public string DotColorBarOnlySerializable
		{
			get { return Serialize.BrushToString(DotColorBarOnly); }
			set { DotColorBarOnly = Serialize.StringToBrush(value); }
		}		
		
		/// <summary>
		/// Plot 0 for strategies, holding 1 or -1 on chart bars where the bar states agree.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> BarColor
		{
			get { return Values[0]; }
		}

		/// <summary>
		/// Plot 1 for strategies, holding 2 or -2 on chart bars where the cloud states agree.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> CloudColor
		{
			get { return Values[1]; }
		}
		#region Use HTF
		/// <summary>
		/// Turning a flag off only removes that series from the chart-bar combination; its data
		/// series still loads and its states still update.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="UseHTF1 (x2)", Order=21, GroupName="Parameters")]
		public bool UseHTF1
		{ get; set; }

		[NinjaScriptProperty]		
		[Display(Name="UseHTF2 (x3)", Order=22, GroupName="Parameters")]
		public bool UseHTF2
		{ get; set; }

		[NinjaScriptProperty]		
		[Display(Name="UseHTF3 (x4)", Order=23, GroupName="Parameters")]
		public bool UseHTF3
		{ get; set; }
		
		[NinjaScriptProperty]
		[Display(Name="UseHTF4 (x5)", Order=24, GroupName="Parameters")]
		public bool UseHTF4
		{ get; set; }
		
		#endregion

		#region Higher Time Frame Chart Settings
		[NinjaScriptProperty]
		[Display(Name="x2Trend", Order=11, GroupName="Parameters")]
		[Range(1, int.MaxValue)]
		public int x2Trend
		{ get; set; }

		[Range(1, int.MaxValue)]
		[Display(Name="x2BrickSize", Order=12, GroupName="Parameters")]
		[NinjaScriptProperty]
		public int x2BrickSize
		{ get; set; }
		
		[Range(1, int.MaxValue)]
		[Display(Name="x3Trend", Order=13, GroupName="Parameters")]
		[NinjaScriptProperty]
		public int x3Trend
		{ get; set; }

		[NinjaScriptProperty]		
		[Range(1, int.MaxValue)]
		[Display(Name="x3BrickSize", Order=14, GroupName="Parameters")]
		public int x3BrickSize
		{ get; set; }
		
		[Range(1, int.MaxValue)]
		[Display(Name="x4Trend", Order=15, GroupName="Parameters")]
		[NinjaScriptProperty]
		public int x4Trend
		{ get; set; }

		[Range(1, int.MaxValue)]
		[Display(Name="x4BrickSize", Order=16, GroupName="Parameters")]
		[NinjaScriptProperty]
		public int x4BrickSize
		{ get; set; }
		
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="x5Trend", Order=17, GroupName="Parameters")]
		public int x5Trend
		{ get; set; }

		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="x5BrickSize", Order=18, GroupName="Parameters")]
		public int x5BrickSize
		{ get; set; }
		#endregion
		#endregion
	}
}
