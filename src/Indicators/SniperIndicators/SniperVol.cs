/*
 * Sorts each bar's volume into one of three histogram plots and draws a volume EMA next to them.
 * OnBarUpdate compares the bar's range with the average range over up to VolumeEmaAve bars,
 * locates the close within that range, and compares the volume with its EMA. Those tests mark the
 * bar Strong or Weak, and a bar that is neither goes to StrongWeak. Exactly one of the three bar
 * plots carries the volume and the other two hold 0. The Brush setting is saved through a string
 * property, because the Brush itself is excluded from XML.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Gui;
#endregion

//This namespace holds Indicators in this folder and is required. Do not change it.
namespace NinjaTrader.NinjaScript.Indicators.SniperIndicators
{
	public class SniperVol : Indicator
	{
		public SniperVol()
		{
			VendorLicense("ExampleVendorLLC", "SniperIndicators", "www.vendor.example", "info@vendor.example", null);
		}

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"Volume histogram: each bar's volume is Strong, Weak or StrongWeak, with the EMA of volume.";
				Name										= "SniperVol";
				Calculate									= Calculate.OnBarClose;
				IsOverlay									= false;
				DisplayInDataBox							= true;
				DrawOnPricePanel							= true;
				DrawHorizontalGridLines						= true;
				DrawVerticalGridLines						= true;
				PaintPriceMarkers							= true;
				ScaleJustification							= NinjaTrader.Gui.Chart.ScaleJustification.Right;
				IsSuspendedWhileInactive					= true;
				VolumeEmaAve								= 35;
				DwWideSpread								= 1.5;
				DwNarrowSpread								= 0.7;
				DwHighClose									= 0.7;
				DwLowClose									= 0.25;
				DwUltraHighVol								= 2.0;
				DwAboveAvgVol								= 1.5;
				BandAreaColor								= Brushes.Transparent;
				BandAreaColorOpacity						= 1.0;
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Bar, "StrongWeak");
				AddPlot(new Stroke(Brushes.Lime, 2), PlotStyle.Bar, "Strong");
				AddPlot(new Stroke(Brushes.Red, 2), PlotStyle.Bar, "Weak");
				AddPlot(new Stroke(Brushes.Goldenrod, 1), PlotStyle.Line, "VolumeEma");
			}
		}

		protected override void OnBarUpdate()
		{
			// The EMA comes from the cached EMA factory in Indicator.cs. It is written to the plot
			// first because the volume tests below read VolumeEma[0].
			VolumeEma[0] = EMA(Volume, VolumeEmaAve)[0];

			// Early bars average fewer bars: at CurrentBar 4 with VolumeEmaAve 35, bars is 5, so
			// the loop never reads before bar 0. bars is at least 1, so the division cannot be by
			// zero.
			int bars = Math.Min(VolumeEmaAve, CurrentBar + 1);
			double averageSpread = 0;
			for (int barsAgo = 0; barsAgo < bars; barsAgo++)
				averageSpread += High[barsAgo] - Low[barsAgo];
			averageSpread /= bars;

			double spread = High[0] - Low[0];
			// closePosition is 0 at the low and 1 at the high. For example, low 100, high 102 and
			// close 101.5 give 0.75. When high equals low, both operands are 0, closePosition is
			// NaN, closesHigh and closesLow are both false, and the bar can only be StrongWeak.
			double closePosition = (Close[0] - Low[0]) / spread;
			// Example: with averageSpread 2.0 and the defaults 1.5 and 0.7, a spread of 3.0 or
			// more is wide and a spread of 1.4 or less is narrow.
			bool wideSpread = spread >= DwWideSpread * averageSpread;
			bool narrowSpread = spread <= DwNarrowSpread * averageSpread;
			// Example: with VolumeEma 1000 and the defaults, a volume of 1500 is above average,
			// and a volume of 2000 is also ultra high.
			bool aboveAverageVolume = Volume[0] >= DwAboveAvgVol * VolumeEma[0];
			bool ultraHighVolume = Volume[0] >= DwUltraHighVol * VolumeEma[0];
			bool closesHigh = closePosition >= DwHighClose;
			bool closesLow = closePosition <= DwLowClose;

			// Strong means an up bar that closes high on a wide range or heavy volume, or
			// ultra-high volume on a narrow range that closes high whatever the bar's direction.
			bool strong = (Close[0] > Open[0] && closesHigh && (wideSpread || aboveAverageVolume))
				|| (ultraHighVolume && narrowSpread && closesHigh);
			// !strong lets Strong win when both patterns match. The weak tests mirror the strong
			// ones, with a down bar and closesLow.
			bool weak = !strong && ((Close[0] < Open[0] && closesLow && (wideSpread || aboveAverageVolume))
				|| (ultraHighVolume && narrowSpread && closesLow));

			// Strong and weak exclude each other, so one plot gets the volume and the others get
			// 0. A bar with zero volume leaves all three at 0.
			Strong[0] = strong ? Volume[0] : 0;
			Weak[0] = weak ? Volume[0] : 0;
			StrongWeak[0] = strong || weak ? 0 : Volume[0];
		}

		#region Properties
		/// <summary>
		/// StrongWeak, Strong, Weak and VolumeEma map to Values[0] through Values[3] in the order
		/// AddPlot is called in SetDefaults, so reordering those calls would change what each
		/// property returns.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> StrongWeak
		{
			get { return Values[0]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> Strong
		{
			get { return Values[1]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> Weak
		{
			get { return Values[2]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> VolumeEma
		{
			get { return Values[3]; }
		}

		/// <summary>
		/// Serves both as the EMA period and as the number of bars averaged for the spread, capped
		/// at CurrentBar + 1.
		/// </summary>
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="Volume EMA Average", Order=1, GroupName="Parameters")]
		public int VolumeEmaAve
		{ get; set; }

		[NinjaScriptProperty]
		[Range(0, double.MaxValue)]
		[Display(Name="Wide Spread", Order=2, GroupName="Parameters")]
		public double DwWideSpread
		{ get; set; }

		[NinjaScriptProperty]
		[Range(0, double.MaxValue)]
		[Display(Name="Narrow Spread", Order=3, GroupName="Parameters")]
		public double DwNarrowSpread
		{ get; set; }

		/// <summary>
		/// Compared with closePosition, which runs from 0 at the bar's low to 1 at its high, hence
		/// the 0 to 1 range.
		/// </summary>
		[NinjaScriptProperty]
		[Range(0, 1)]
		[Display(Name="High Close", Order=4, GroupName="Parameters")]
		public double DwHighClose
		{ get; set; }

		[NinjaScriptProperty]
		[Range(0, 1)]
		[Display(Name="Low Close", Order=5, GroupName="Parameters")]
		public double DwLowClose
		{ get; set; }

		[NinjaScriptProperty]
		[Range(0, double.MaxValue)]
		[Display(Name="Ultra High Volume", Order=6, GroupName="Parameters")]
		public double DwUltraHighVol
		{ get; set; }

		[NinjaScriptProperty]
		[Range(0, double.MaxValue)]
		[Display(Name="Above Average Volume", Order=7, GroupName="Parameters")]
		public double DwAboveAvgVol
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="Banners", Order=8, GroupName="Display")]
		public bool Banners
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="Alerts", Order=9, GroupName="Display")]
		public bool Alertss
		{ get; set; }

		/// <summary>
		/// XmlIgnore keeps the Brush out of XML, and BandAreaColorSerializable below carries it
		/// instead.
		/// </summary>
		[XmlIgnore]
		[NinjaScriptProperty]
		[Display(Name="Band Area Color", Order=10, GroupName="Display")]
		public Brush BandAreaColor
		{ get; set; }

		/// <summary>
		/// Hidden from the property grid. It converts the brush to and from a string with
		/// Serialize.BrushToString and Serialize.StringToBrush, so the color survives saving.
		/// </summary>
		[Browsable(false)]
		public string BandAreaColorSerializable
		{
			get { return Serialize.BrushToString(BandAreaColor); }
			set { BandAreaColor = Serialize.StringToBrush(value); }
		}

		[NinjaScriptProperty]
		[Display(Name="Color Bar To Trend", Order=11, GroupName="Display")]
		public bool ColorBarToTrend
		{ get; set; }

		/// <summary>
		/// The 0 to 1 Range is attribute metadata. SetDefaults sets the opacity to 1.0.
		/// </summary>
		[NinjaScriptProperty]
		[Range(0, 1)]
		[Display(Name="Band Area Color Opacity", Order=12, GroupName="Display")]
		public double BandAreaColorOpacity
		{ get; set; }
		#endregion
	}
}
