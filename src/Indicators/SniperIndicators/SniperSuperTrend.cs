/*
 * Colors two hidden bar plots on the chart from a ribbon indicator's output, evaluated on the
 * chart series and on added 5- and 10-minute series. Updates on the secondary series only store
 * their ribbon direction. Each chart bar then compares its own ribbon output and the two stored
 * directions, and writes a long code and brush to plot 0 and a short code and brush to plot 1. A
 * strategy can read which alignment held from BarColor and BarColor2.
 */
#region Using declarations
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
	public class SniperSuperTrend : Indicator
	{
		/// <summary>
		/// Last ribbon output of the 5-minute series (index 1). It is written only when that series
		/// updates, and every chart bar reads the value from the latest 5-minute bar close.
		/// </summary>
		private double Direction5m;
		private double Direction10m;
		private double DirectionCurrentChart;
	
		public SniperSuperTrend()
		{
			VendorLicense("ExampleVendorLLC", "SniperIndicators", "www.examplevendor.example", "info@examplevendor.example");
		}
	
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= "Enter the description for your new custom Indicator here.";
				Name										= "SniperSuperTrend";
				// Each series updates once per completed bar, so the stored directions change only
				// when a 5- or 10-minute bar closes.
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
				// Hidden Plot Are for Color Based for Strategy
				AddPlot(new Stroke(Brushes.Transparent, 1.0f), PlotStyle.Bar, "BarColor"); // No Color
				// Both plots use transparent strokes, so visible colour comes only from the
				// per-bar PlotBrushes set in OnBarUpdate; plot 0 holds long codes and plot 1 short
				// codes.
				AddPlot(new Stroke(Brushes.Transparent, 1.0f), PlotStyle.Bar, "BarColor2"); // No Color
				FiveTenLong						= Brushes.Lime;
				FiveTenShort						= Brushes.Brown;
							CurrentRainbowLong						= Brushes.LightGreen;
				CurrentRainbowShort					= Brushes.IndianRed;
				AllThreeLong					= Brushes.DarkGreen;
				AllThreeShort					= Brushes.DarkRed;
			}
			else if (State == State.Configure)
			{
				// These series get BarsInProgress 1 (5 minute) and 2 (10 minute), the indices used
				// by BarsArray, CurrentBars and the branches of OnBarUpdate.
				AddDataSeries(BarsPeriodType.Minute, 5);
				AddDataSeries(BarsPeriodType.Minute, 10);
				
			}
		}

		protected override void OnBarUpdate()
		{
			// Updates on every series wait until all three series reach bar index 20, giving the
			// 20-period ribbon enough history; until then the stored directions stay at 0.
			if (CurrentBars[0] < 20 || CurrentBars[1] < 20 || CurrentBars[2] < 20)
				return;
			
			if (BarsInProgress == 0) // Current Chart Time Frame
			{
										
				#region Rainbow Only
				// The three long checks run in order, and each later match overwrites the earlier
				// brush and code. Example: ribbon output 7 with both stored directions at 7 writes
				// 100, then 101, then 102, leaving 102 and AllThreeLong. When nothing matches,
				// plot 0 gets no write on this bar.
				if (MovingAverageRibbon_Color1978(BarsArray[0], RibbonMAType1978.Exponential, 20, 10, Brushes.Transparent, Brushes.Transparent).Output[0] == 7)
				{
					PlotBrushes[0][0] = CurrentRainbowLong; 
					BarColor[0] = 100;
				}
				#endregion
				
				#region FiveTen Only
				if (Direction5m == 7 && Direction10m == 7)		
				{
					PlotBrushes[0][0] = FiveTenLong; 
					BarColor[0] = 101;
				}
				#endregion
				
				#region All Three Long Aligned
				if (MovingAverageRibbon_Color1978(BarsArray[0], RibbonMAType1978.Exponential, 20, 10, Brushes.Transparent, Brushes.Transparent).Output[0] == 7 
                    && Direction5m == 7 && Direction10m == 7)		
				{
					PlotBrushes[0][0] = AllThreeLong; 
					BarColor[0] = 102;
				}
				#endregion
				
								
				#region Rainbow Only
				// Short checks mirror the long ones on plot 1, using output -7 and codes -100,
				// -101 and -102, with the last match winning. Long and short go to separate plots,
				// so one bar can carry both.
				if (MovingAverageRibbon_Color1978(BarsArray[0], RibbonMAType1978.Exponential, 20, 10, Brushes.Transparent, Brushes.Transparent).Output[0] == -7)
				{
					PlotBrushes[1][0] = CurrentRainbowShort; 
					BarColor2[0] = -100;
				}
				#endregion
				
				#region FiveTen Only
				if (Direction5m == -7 && Direction10m == -7)		
				{
					PlotBrushes[1][0] = FiveTenShort; 
					BarColor2[0] = -101;
				}
				#endregion
				
				#region All Three Short Aligned 
				if (MovingAverageRibbon_Color1978(BarsArray[0], RibbonMAType1978.Exponential, 20, 10, Brushes.Transparent, Brushes.Transparent).Output[0] == -7 
                    && Direction5m == -7 && Direction10m == -7)		
				{
					PlotBrushes[1][0] = AllThreeShort; 
					BarColor2[0] = -102;
				}
				#endregion
				
			}
			
			// Secondary updates only store the ribbon output of their own series and draw nothing.
			if (BarsInProgress == 1) // 5 Minute Bar 
			{
				Direction5m = MovingAverageRibbon_Color1978(BarsArray[1], RibbonMAType1978.Exponential, 20, 10, Brushes.Transparent, Brushes.Transparent).Output[0];
			}
			
			if (BarsInProgress == 2) // 10 Minute Bar 
			{
				Direction10m = MovingAverageRibbon_Color1978(BarsArray[2], RibbonMAType1978.Exponential, 20, 10, Brushes.Transparent, Brushes.Transparent).Output[0];
			}
			
		}			
			
		
		#region Properties
		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> BarColor
		{
			// Exposes plot 0 so a strategy can read the long code (100, 101 or 102) for each bar.
			get { return Values[0]; }
		}		
		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> BarColor2
		{
			get { return Values[1]; }
		}		
		/// <summary>
		/// A Brush can't be XML-serialized directly, so each brush property is XmlIgnore and paired
		/// with a hidden string property that converts it through Serialize.
		/// </summary>
		[XmlIgnore]
		[NinjaScriptProperty]
		[Display(Name="FiveTenLong", Order=4, GroupName="Parameters")]
		public Brush FiveTenLong
		{ get; set; }
		
		[Browsable(false)]
		public string FiveTenLongSerializable
		{
			get { return Serialize.BrushToString(FiveTenLong); }
			set { FiveTenLong = Serialize.StringToBrush(value); }
		}		
		
		[XmlIgnore]
		[NinjaScriptProperty]
		[Display(Name="FiveTenShort", Order=4, GroupName="Parameters")]		
		public Brush FiveTenShort
		{ get; set; }
		
		[Browsable(false)]
		public string FiveTenShortSerializable
		{
			get { return Serialize.BrushToString(FiveTenShort); }
			set { FiveTenShort = Serialize.StringToBrush(value); }
		}
		
		[XmlIgnore]
		[NinjaScriptProperty]
		[Display(Name="CurrentRainbowShort", Order=4, GroupName="Parameters")]		
		public Brush CurrentRainbowShort
		{ get; set; }
		
		[Browsable(false)]
		public string CurrentRainbowShortSerializable
		{
			get { return Serialize.BrushToString(CurrentRainbowShort); }
			set { CurrentRainbowShort = Serialize.StringToBrush(value); }
		}
		
		[XmlIgnore]
		[NinjaScriptProperty]
		[Display(Name="CurrentRainbowLong", Order=4, GroupName="Parameters")]		
		public Brush CurrentRainbowLong
		{ get; set; }
		
		[Browsable(false)]
		public string CurrentRainbowLongSerializable
		{
			get { return Serialize.BrushToString(CurrentRainbowLong); }
			set { CurrentRainbowLong = Serialize.StringToBrush(value); }
		}		
		
		[XmlIgnore]
		[NinjaScriptProperty]
		[Display(Name="AllThreeLong", Order=4, GroupName="Parameters")]		
		public Brush AllThreeLong
		{ get; set; }
		
		[Browsable(false)]
		public string AllThreeLongSerializable
		{
			get { return Serialize.BrushToString(AllThreeLong); }
			set { AllThreeLong = Serialize.StringToBrush(value); }
		}
		
		[XmlIgnore]
		[NinjaScriptProperty]
		[Display(Name="AllThreeShort", Order=4, GroupName="Parameters")]		
		public Brush AllThreeShort
		{ get; set; }
		
		[Browsable(false)]
		public string AllThreeShortSerializable
		{
			get { return Serialize.BrushToString(AllThreeShort); }
			set { AllThreeShort = Serialize.StringToBrush(value); }
		}
		#endregion
	}
}
