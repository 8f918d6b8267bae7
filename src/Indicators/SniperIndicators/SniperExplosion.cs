/*
 * Plots a per-bar direction from the gap between a fast and a slow EMA of the input. The value is
 * 1 when the fast EMA is above the slow one and the gap grew since the prior bar, -1 when it is
 * below and the gap fell further, and 0 otherwise. OnStateChange sets the defaults 10 and 20 and
 * the single bar plot exposed as Direction. OnBarUpdate runs on each closed bar and fetches both
 * EMAs through the EMA factory in Indicator.cs.
 */
#region Using declarations
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Gui;
#endregion

//This namespace holds Indicators in this folder and is required. Do not change it.
namespace NinjaTrader.NinjaScript.Indicators.SniperIndicators
{
	public class SniperExplosion : Indicator
	{
		public SniperExplosion()
		{
			VendorLicense("ExampleVendorLLC", "SniperIndicators", "www.vendor.example", "info@vendor.example", null);
		}

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"1 while the fast EMA is above the slow one and the gap widens, -1 while below and widening, else 0.";
				Name										= "SniperExplosion";
				Calculate									= Calculate.OnBarClose;
				IsOverlay									= false;
				DisplayInDataBox							= true;
				DrawOnPricePanel							= true;
				DrawHorizontalGridLines						= true;
				DrawVerticalGridLines						= true;
				PaintPriceMarkers							= true;
				ScaleJustification							= NinjaTrader.Gui.Chart.ScaleJustification.Right;
				IsSuspendedWhileInactive					= true;
				Fastma										= 10;
				Slowma										= 20;
				AddPlot(new Stroke(Brushes.Cyan, 2), PlotStyle.Bar, "Direction");
			}
		}

		protected override void OnBarUpdate()
		{
			// Bar 0 has no previous EMA values, and the [1] lookups below need CurrentBar of at
			// least 1, so this bar is set to 0 and skipped.
			if (CurrentBar < 1)
			{
				Direction[0] = 0;
				return;
			}

			// Example: a fast EMA of 101.0 and a slow EMA of 100.0 give a gap of 1.0. With
			// priorGap 0.5 the bar gets 1, and with priorGap 1.5 it gets 0.
			double gap = EMA(Input, Fastma)[0] - EMA(Input, Slowma)[0];
			double priorGap = EMA(Input, Fastma)[1] - EMA(Input, Slowma)[1];

			// The comparisons are strict, so a gap of exactly 0 or a gap equal to priorGap falls
			// through to 0.
			if (gap > 0 && gap > priorGap)
				Direction[0] = 1;
			else if (gap < 0 && gap < priorGap)
				Direction[0] = -1;
			else
				Direction[0] = 0;
		}

		#region Properties
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> Direction
		{
			// Values[0] is the one plot added in SetDefaults.
			get { return Values[0]; }
		}

		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="Fast MA", Order=1, GroupName="Parameters")]
		public int Fastma
		{ get; set; }

		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="Slow MA", Order=2, GroupName="Parameters")]
		public int Slowma
		{ get; set; }
		#endregion
	}
}
