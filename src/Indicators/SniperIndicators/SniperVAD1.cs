/*
 * Tracks volume legs of same-colored bars, where a turn needs two closed bars of the new color
 * after one of the old. Until the second bar closes, the first one is summed into the old leg. At
 * the turn, OnBarUpdate moves that bar's volume out of the old leg and into the new one, labels
 * the finished leg two bars back and saves it as the last leg of its color. OnMarketData uses the
 * same fields for a realtime label that adds the forming bar.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

//This namespace holds Indicators in this folder and is required. Do not change it.
namespace NinjaTrader.NinjaScript.Indicators.SniperIndicators
{
	public class SniperVAD1 : Indicator
	{
		
		
		
		 /// <summary>
		 /// Red and Green hold each color's running or latest leg total; the LastDown and LastUp
		 /// fields keep the previous leg of that color for the first percentage.
		 /// </summary>
		 private double RedLegVolume,GreenLegVolume,LastDownPivotVolume,LastUpPivotVolume,HighestVolume;
		 /// <summary>
		 /// 1 in a green leg and -1 in a red one; it is 0 at start, so nothing is summed before the
		 /// first turn.
		 /// </summary>
		 private int direction;
		 
		 
		 
		 //Bid
		 private double BidRedLegVolume,BidGreenLegVolume,BidLastDownPivotVolume,BidLastUpPivotVolume;
		 private int Biddirection;

		//Ask
		 private double AskRedLegVolume,AskGreenLegVolume,AskLastDownPivotVolume,AskLastUpPivotVolume;
		 private int Askdirection;
		
		public SniperVAD1()
		{
			VendorLicense("ExampleVendorLLC", "SniperIndicators", "www.vendor.example", "info@vendor.example", null);
		}
		
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"Enter the description for your new custom Indicator here.";
				Name										= "SniperVAD1";
				Calculate									= Calculate.OnBarClose;
				IsOverlay									= true;
				DisplayInDataBox							= true;
				DrawOnPricePanel							= true;
				DrawHorizontalGridLines						= true;
				DrawVerticalGridLines						= true;
				PaintPriceMarkers							= true;
				ScaleJustification							= NinjaTrader.Gui.Chart.ScaleJustification.Right;
				//Disable this property if your indicator requires custom values that cumulate with each new market data event.
				//See Help Guide for additional information.
				IsSuspendedWhileInactive					= true;
				KLabelTrigger									= 10;
				TextPixelShift									= 10;
				myFont = new SimpleFont("Arial", 14);
			}
		}

		protected override void OnBarUpdate()
		{
			// Three bars of history keep the Close[2] and Volume[1] lookbacks valid.
			if (CurrentBars[0]<3)
				return;
			
			if (BarsInProgress!=0) // We only care about the main series
				return;
			
	
			if (Volume[1]>HighestVolume)
				HighestVolume=Volume[1];
			
			// Needs red, green, green. A lone green bar between red ones stays in the red leg, and
			// a flat bar in any of the three places blocks the turn.
			if (Close[0]>Open[0] && Close[1]>Open[1] && Close[2]<Open[2] && direction!=1)
			{
			
				// E.g. a red leg at 300, then a green bar of 80 closes without a turn and raises
				// it to 380. A green bar of 120 then turns it: the red leg drops back to 300 and
				// the green leg starts at 200. With direction 0 the first green bar was never
				// summed, so nothing is taken off.
				if (direction==-1) RedLegVolume=RedLegVolume-Volume[1]; // the first green bar opened the green leg
				direction=1;
				// The label goes two bars back, under the last red bar's low; over KLabelTrigger
				// thousand it shows in yellow in thousands, otherwise in full in silver.
				if (RedLegVolume/1000>KLabelTrigger)
				Draw.Text(this, "Pivot High"+CurrentBar,true, (RedLegVolume/1000).ToString("#.#k")+ "  ("+VolumeRatio(RedLegVolume, LastDownPivotVolume)+")  "+VolumeRatio(RedLegVolume, GreenLegVolume), 2, Low[2], -TextPixelShift, Brushes.Yellow, myFont, System.Windows.TextAlignment.Center,Brushes.Transparent , Brushes.Transparent, 10);
				else
					Draw.Text(this, "Pivot High"+CurrentBar,true, (RedLegVolume).ToString("#,#")+ "  ("+VolumeRatio(RedLegVolume, LastDownPivotVolume)+")  "+VolumeRatio(RedLegVolume, GreenLegVolume), 2, Low[2], -TextPixelShift, Brushes.Silver, myFont, System.Windows.TextAlignment.Center,Brushes.Transparent , Brushes.Transparent, 10);
					
					// Saved only after serving as the label's second comparison and before the new
					// leg replaces it.
					LastUpPivotVolume=GreenLegVolume;
					
					GreenLegVolume=Volume[0]+Volume[1];
					
					HighestVolume=Volume[0];
					
				return;
			}

			// Mirror for green, red, red; the finished green leg is labeled at the last green
			// bar's high, offset the other way.
			if (Close[0]<Open[0] && Close[1]<Open[1] && Close[2]>Open[2] && direction!=-1) 
			{
				
				if (direction==1) GreenLegVolume=GreenLegVolume-Volume[1]; // the first red bar opened the red leg
				direction=-1;
				
				if (GreenLegVolume/1000>KLabelTrigger)
				 Draw.Text(this, "Pivot Low"+CurrentBar,true, (GreenLegVolume/1000).ToString("#.#k") + "  ("+VolumeRatio(GreenLegVolume, LastUpPivotVolume)+")  "+VolumeRatio(GreenLegVolume, RedLegVolume), 2, High[2], TextPixelShift, Brushes.Yellow, myFont, System.Windows.TextAlignment.Center,Brushes.Transparent , Brushes.Transparent, 10);
				else
					Draw.Text(this, "Pivot Low"+CurrentBar,true, (GreenLegVolume).ToString("#,#") + "  ("+VolumeRatio(GreenLegVolume, LastUpPivotVolume)+")  "+VolumeRatio(GreenLegVolume, RedLegVolume), 2, High[2], TextPixelShift, Brushes.Silver, myFont, System.Windows.TextAlignment.Center,Brushes.Transparent , Brushes.Transparent, 10);

				LastDownPivotVolume=RedLegVolume;
				
				RedLegVolume=Volume[0]+Volume[1];
				
				HighestVolume=Volume[0];
				
				return;
			}
		
			
			// Other bars, including a first bar of the new color, add to the running leg.
			if (direction==1) GreenLegVolume=GreenLegVolume+Volume[0];
			
			if (direction==-1) RedLegVolume=RedLegVolume+Volume[0];
			
		}
		
		
			
		

		protected override void OnMarketData(MarketDataEventArgs marketDataUpdate)
		{
			
			
			// The single "Current" tag makes each tick replace the label, placed at the ask for a
			// green leg or the bid for a red one. The last bar's volume is added because the leg
			// totals hold only closed bars.
			if (State == State.Realtime && ChartBars != null) // off a chart there are no ChartBars
			{

				if (direction==1)
				 Draw.Text(this, "Current",true, (GreenLegVolume+Bars.GetVolume(Bars.Count - 1)).ToString("#,#") + "  "+VolumeRatio(GreenLegVolume+Bars.GetVolume(Bars.Count - 1), LastUpPivotVolume)+ "  "+VolumeRatio(GreenLegVolume+Bars.GetVolume(Bars.Count - 1), RedLegVolume),DateTime.Now,  GetCurrentAsk(),TextPixelShift, Brushes.White, myFont,TextAlignment.Center,Brushes.Transparent ,Brushes.Red , 100);
				
				if (direction==-1)
				 Draw.Text(this, "Current", true, (RedLegVolume+Bars.GetVolume(Bars.Count - 1)).ToString("#,#") +  "  "+VolumeRatio(RedLegVolume+Bars.GetVolume(Bars.Count - 1), LastDownPivotVolume)+ "  "+VolumeRatio(RedLegVolume+Bars.GetVolume(Bars.Count - 1), GreenLegVolume),DateTime.Now,  GetCurrentBid(),-TextPixelShift , Brushes.White, myFont,TextAlignment.Center,Brushes.Transparent ,Brushes.Green , 100);
			}
			
			
			
			
		}
		
		// A leg's volume as a share of another volume; "-" while that one is still zero, as at the first pivots.
		private string VolumeRatio(double volume, double otherVolume)
		{
			// E.g. 300 against 200 gives "150%".
			return otherVolume > 0 ? (volume/otherVolume).ToString("#.%") : "-";
		}
		
		
		
		
		
		
		
		
		
		

		


		#region Properties
		
		/// <summary>
		/// Threshold, in thousands of volume, above which turn labels use the yellow k form.
		/// </summary>
		[Range(1, int.MaxValue)]
		[NinjaScriptProperty]
		[Display(Name="K Label Trigger", Order=1, GroupName="Parameters")]
		public int KLabelTrigger
		{get; set;}
		
		[Range(1, int.MaxValue)]
		[NinjaScriptProperty]
		[Display(Name="TextPixelShift", Order=2, GroupName="Parameters")]
		public int TextPixelShift
		{get; set;}
		
		[NinjaScriptProperty]
		[Display(Name="Text Font", Order=3, GroupName="Parameters", Description="Choose the font Name, size and style for the displaying of the top left text")]
		public SimpleFont myFont { get; set; }

		#endregion
		}
	
	
	
}
